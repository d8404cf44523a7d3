/*
 * Walks the InnerException chain recursively and returns the innermost message, or an empty string
 * for a null exception.
 */
using System;

namespace Reptil.utils
{
    public static class ExceptionUtil
    {
		internal static string GetMessage(Exception ex)
		{
			if (ex == null)
			{
				return "";
			}
			if (ex.InnerException != null)
			{
				return GetMessage(ex.InnerException);
			}
			return ex.Message;
		}
	}
}
