/*
 * Parses "true" or "false" text and returns defValue, which is true unless given, for unparseable
 * text such as "yes".
 */
namespace Ralnetro.util
{
    public class MyConvert
    {
        public static bool toBool(string str,bool defValue=true)
        {
            try
            {
                return System.Convert.ToBoolean(str);
            }
            catch
            {
                return defValue;
            }
        }
    }
}
