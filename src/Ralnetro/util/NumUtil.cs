/*
 * Number parsers that report a failure instead of throwing.
 */
namespace Ralnetro.util
{
    public class NumUtil
    {
        public static bool strToDouble(string str, out double val)
        {
            // val stays 0 when parsing fails.
            val = 0;
            try
            {
                val = System.Double.Parse(str);
                return true;
            }
            catch
            {              
                return false;
            }
        }

        public static int getInt(string str,int def=0) {

            try
            {               
                // On bad or out-of-range text def is returned unchanged, so "12a" gives 0 by
                // default.
                def = int.Parse(str);

            }
            catch 
            {

            }


            return def;

        }

    }
}
