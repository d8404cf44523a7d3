/*
 * Reads one query parameter's value from a URL string.
 */
using System;
using System.Net;
namespace Ralnetro.util
{
    public class HttpClientHelper
    {

        static WebClient client = new WebClient();

        public static string getParamFromUrl(string url, string param)
        {
            string val = "";
            if (string.IsNullOrEmpty(url))
            {
                return val;
            }


            // The text after the first '?' is split on '&' and '=', and each name and value is
            // unescaped after the split, so an escaped '&', '=' or '?' stays in its value. Names
            // match case-insensitively and the last match wins, so "a?Id=5&id=7" with "ID" gives "7".
            var token_param = url.Split(new char[] { '?' });

           
            if (token_param.Length > 1)
            {
               

                foreach (var v in token_param[1].Split(new char[] { '&' }))
                {
                    var p = v.Split(new char[] { '=' });
                    // Pairs without exactly one '=' are skipped, and a URL with no match or no '?'
                    // returns empty.
                    if (p.Length == 2)
                    {
                        if (p[0] != null && Uri.UnescapeDataString(p[0]).ToLower() == param.ToLower())
                        {
                            val = Uri.UnescapeDataString(p[1]);
                        }
                    }
                }


            }

            return val;
        }

    }
}
