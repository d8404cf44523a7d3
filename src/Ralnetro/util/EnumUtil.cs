/*
 * Reads the [Description] text of an enum value.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace Ralnetro.util
{
    /// <summary>
    /// Returns an enum value's Description attribute text by finding the field named by the value,
    /// or the value's own name when that field has no such attribute.
    /// </summary>
    public static class EnumUtil
    {
        public static string GetDescription(this Enum value)
        {
            DescriptionAttribute attr = value.GetType().GetField(value.ToString()).GetCustomAttribute<DescriptionAttribute>();
            return attr == null ? value.ToString() : attr.Description;
        }
    }
}
