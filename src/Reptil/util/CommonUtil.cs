/*
 * Converts text and numbers between hex, binary, decimal, ASCII, UTF-16 and Base64, and builds and
 * checks hex frames by reversing byte pairs, inserting a length field and taking an XOR checksum.
 * It also formats dates and Unix timestamps, cuts text between markers, opens pages and ends the
 * session. All members are static and stateless apart from a shared logger and epoch constant.
 * Several format strings, encodings and markers come from
 * LatinCharachersNoAccents.NormalizeLatinCharacters, so the exact output text depends on what
 * those calls return. The hex helpers feed each other: ConvertS and Convert10To16 serve setLength,
 * and ConvertStringToCharArray serves getYiHuo.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace Reptil.util
{
    public class CommonUtil
    {

        /// <summary>
        /// Shared by openNetPage and closeingBack to record failures; the logger name comes from
        /// NormalizeLatinCharacters.
        /// </summary>
        private static ILog log = LogManager.GetLogger(LatinCharachersNoAccents.NormalizeLatinCharacters(1850445131 << 5 ^ -915296174));
        public static string convertAsciiToUncode(string asc)
        {
            if (string.IsNullOrEmpty(asc))
            {
                return asc;
            }
            // ASCII bytes are converted to UTF-16, one character for each: "AB" stays "AB".
            // Non-ASCII characters become '?'.
            byte[] bytes = Encoding.ASCII.GetBytes(asc);
            return Encoding.Unicode.GetString(Encoding.Convert(Encoding.ASCII, Encoding.Unicode, bytes));
        }
        public static int GetStringLength(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return 0;
            }
            // Counts bytes, not characters, under the encoding named by NormalizeLatinCharacters;
            // null or empty gives 0.
            return Encoding.GetEncoding(LatinCharachersNoAccents.NormalizeLatinCharacters(-2102968156 << 6 ^ -1445970314)).GetBytes(s).Length;
        }
        public static string processIp(string ip)
        {
            string res = "";
            if (string.IsNullOrEmpty(ip))
            {
                return res;
            }
            ip = ip.Replace('．', '.');
            ip = ip.Replace('．', '.');
            ip = ip.Replace('.', '.');
            string[] ips = ip.Split('.');
            for (int i = 0; i < ips.Length; i++)
            {
                res += ips[i].PadLeft(3, '0');
                res += LatinCharachersNoAccents.NormalizeLatinCharacters(~798177859 ^ -798174662);
            }
            // When the built text ends with the checked marker, everything from the last '.'
            // onward is cut off.
            if (res.EndsWith(LatinCharachersNoAccents.NormalizeLatinCharacters(~2029319633 ^ -2029314648)))
            {
                res = res.Remove(res.LastIndexOf('.'));
            }
            // The padded address is returned as the per-character codes produced by StringToASCII,
            // not as readable text.
            res = StringToASCII(res);
            return res;
        }
        public static string StringToASCII(string s)
        {
            string r = "";
            if (string.IsNullOrEmpty(s))
            {
                return r;
            }
            char[] chars = s.ToCharArray();
            ASCIIEncoding ascii = new ASCIIEncoding();
            for (int i = 0; i < chars.Length; i++)
            {
                // Each character is encoded alone, so any non-ASCII character yields the code of
                // '?' (63) and is then formatted with the NormalizeLatinCharacters format.
                int asciiCode = ascii.GetBytes(chars[i].ToString())[0];
                r += asciiCode.ToString(LatinCharachersNoAccents.NormalizeLatinCharacters(unchecked(-(435933904)) ^ -435930212));
            }
            return r;
        }
        public static string Convert16ToChinase(string hexstring)
        {
            Encoding encode = Encoding.GetEncoding(LatinCharachersNoAccents.NormalizeLatinCharacters(-1552154381 ^ -1552148603));
            // Length is halved with integer division, so a trailing odd hex digit is ignored.
            byte[] b = new byte[hexstring.Length / 2];
            for (int i = 0; i < hexstring.Length / 2; i++)
            {
                // Each two-digit slice gets a prefix from NormalizeLatinCharacters and is parsed
                // in base 16; a non-hex slice makes Convert.ToByte throw.
                b[i] = Convert.ToByte(LatinCharachersNoAccents.NormalizeLatinCharacters(-1280134147 ^ -1280138127) + hexstring.Substring(i * 2, 2), 16);
            }
            return encode.GetString(b);
        }
        public static long Convert16To10(string s)
        {
            // Accepts an optional "0x" prefix; invalid digits throw FormatException.
            return Convert.ToInt64(s, 16);
        }
        public static string Convert10To16(int s)
        {
            return Convert.ToInt64(s).ToString(LatinCharachersNoAccents.NormalizeLatinCharacters(1193854711 ^ 1193857379));
        }
        public static string Convert10To16(string s)
        {
            return Convert.ToInt64(s).ToString(LatinCharachersNoAccents.NormalizeLatinCharacters(1076233390 ^ 1076237114));
        }
        public static string Convert10To2(int d)
        {
            return Convert.ToString(d, 2);
        }
        public static string Convert16To2(string s)
        {
            // Goes through Convert16To10, so the binary text reflects the full 64-bit value.
            return Convert.ToString(Convert16To10(s), 2);
        }
        public static int Convert2To10(string bin)
        {
            // Parses into 32 bits, so a 32-digit string starting with 1 comes back negative in
            // two's complement.
            return Convert.ToInt32(bin, 2);
        }
        public static string GetLocalIP()
        {
            try
            {
                System.Net.IPAddress[] addressList = System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList;
                for (int i = 0; i < addressList.Length; i++)
                {
                    // Returns the first IPv4 address of the local host entry; no IPv4 address or
                    // any lookup error gives "".
                    if (addressList[i].AddressFamily == AddressFamily.InterNetwork)
                    {
                        return addressList[i].ToString();
                    }
                }
                return "";
            }
            catch
            {
                return "";
            }
        }
        public static string UnBase64String(string value)
        {
            if (value == null || value == "")
            {
                return "";
            }
            // Invalid Base64 throws FormatException to the caller; only null and "" are caught
            // above.
            byte[] bytes = Convert.FromBase64String(value);
            return Encoding.UTF8.GetString(bytes);
        }
        public static string ToBase64String(string value)
        {
            if (value == null || value == "")
            {
                return "";
            }
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(value));
        }
        public static string getDateTime()
        {
            return getDateToStr(DateTime.Now);
        }
        public static string getDateToStr(DateTime dt)
        {
            return dt.ToString(LatinCharachersNoAccents.NormalizeLatinCharacters(unchecked(-(-413904987)) ^ 413902791));
        }
        public static DateTime StrToDate(string dtStr)
        {
            // Falls back to the current time when the text is empty or DateTime.Parse rejects it,
            // so callers cannot tell a parse failure from a real value.
            DateTime dt = DateTime.Now;
            try
            {
                if (!string.IsNullOrEmpty(dtStr))
                {
                    dt = DateTime.Parse(dtStr);
                }
            }
            catch
            {
            }
            return dt;
        }
        public static string ConvertS(string str)
        {
            string s = "";
            // Steps two characters at a time and prepends each pair, reversing pair order: "0A1B"
            // becomes "1B0A". The input needs an even length.
            for (int i = 0; i < str.Length; i++, i++)
            {
                s = str.Substring(i, 2) + s;
            }
            return s;
        }
        public static byte[] ConvertStringToCharArray(string strBusAllData)
        {
            byte[] newBytes = null;
            try
            {
                char[] publicArray = strBusAllData.ToArray();
                int publicLength = strBusAllData.Length;
                int a = 0;
                newBytes = new byte[publicLength / 2];
                // Reads two characters per byte, high nibble first: "1F" gives 1 and 15, so (1 <<
                // 4) + 15 = 31. A trailing odd character is ignored.
                for (int i = 0; i < publicLength / 2; i++)
                {
                    newBytes[i] = 0;
                    char H = convertCharToInt(publicArray[a++]);
                    char L = convertCharToInt(publicArray[a++]);
                    newBytes[i] = (byte)((H << 4) + L);
                }
            }
            catch
            {
            }
            // Any exception, for example on null input, is swallowed and the result is null.
            return newBytes;
        }
        private static char convertCharToInt(char ch)
        {
            // Returns the nibble value 0 to 15 in a char; any character that is not a hex digit
            // maps to 0.
            ushort returnch = 0;
            try
            {
                if (ch >= '0' && ch <= '9')
                {
                    returnch = (ushort)(ch - '0');
                    return (char)returnch;
                }
                if (ch >= 'A' && ch <= 'F')
                {
                    returnch = (ushort)(ch - 65 + 10);
                    return (char)returnch;
                }
                if (ch >= 'a' && ch <= 'f')
                {
                    returnch = (ushort)(ch - 97 + 10);
                    return (char)returnch;
                }
            }
            catch
            {
            }
            return (char)returnch;
        }
        public static void setLength(StringBuilder bf)
        {
            // Hex text length over 2 gives the byte count, and the first five bytes are excluded
            // from the length. For example, 40 characters give 20 bytes, so the length is 15.
            int len = bf.ToString().Length / 2 - 5;
            string leng = CommonUtil.Convert10To16(len.ToString());
            leng = leng.PadLeft(4, '0');
            // After padding to four digits, ConvertS swaps the two byte pairs so the low byte
            // comes first: "ABCD" becomes "CDAB".
            leng = CommonUtil.ConvertS(leng);
            // The length field goes in at character 10, right after the first five bytes; the
            // builder must already hold at least ten characters.
            bf.Insert(10, leng);
        }
        public static string getYiHuo(string str)
        {
            byte[] b = CommonUtil.ConvertStringToCharArray(str);
            byte sum = 0;
            for (int i = 0; i < b.Length; i++)
            {
                // XORs every byte of the decoded hex into one byte; empty input yields 0.
                sum = Convert.ToByte(sum ^ b[i]);
            }
            return sum.ToString(LatinCharachersNoAccents.NormalizeLatinCharacters(~1605995715 ^ -1605999448));
        }
        public static DateTime getDateByTimeStr(string time)
        {
            // A null string returns DateTime.MinValue, while unparseable text throws
            // FormatException.
            return Convert.ToDateTime(time);
        }
        public static byte[] strToToHexByte(string hexString)
        {
            // Removes every occurrence of one marker, then pads an odd length with a second string
            // so the last pair is complete.
            hexString = hexString.Replace(LatinCharachersNoAccents.NormalizeLatinCharacters(1224683209 ^ 1224685839), "");
            if (hexString.Length % 2 != 0)
            {
                hexString += LatinCharachersNoAccents.NormalizeLatinCharacters(817606693 ^ 817604579);
            }
            byte[] returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
            {
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            }
            return returnBytes;
        }
        public static string getHexStr(byte[] buffer)
        {
            // BitConverter.ToString gives uppercase pairs joined by hyphens; an empty array gives
            // "", which is returned unchanged.
            string str = BitConverter.ToString(buffer);
            if (string.IsNullOrEmpty(str))
            {
                return str;
            }
            str = str.Replace(LatinCharachersNoAccents.NormalizeLatinCharacters(unchecked(-(1654527309)) ^ -1654522497), "");
            return str;
        }
        /// <summary>
        /// UTC epoch, so subtracting it from DateTime.UtcNow gives true Unix time.
        /// </summary>
        private static readonly DateTime Jan1st1970 = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        public static long CurrentUnixTimeMillis()
        {
            // The cast truncates any fractional millisecond.
            return (long)(DateTime.UtcNow - Jan1st1970).TotalMilliseconds;
        }
        public static DateTime GetDateTime(long timestamp)
        {
            // The epoch is taken as local time, and 8 hours are added at the end.
            DateTime dateTimeStart = TimeZoneInfo.ConvertTime(new DateTime(1970, 1, 1), TimeZoneInfo.Local);
            // The decimal digits of timestamp get a NormalizeLatinCharacters suffix, and the
            // result is parsed as a tick count, so the suffix sets the scale.
            long lTime = long.Parse(timestamp.ToString() + LatinCharachersNoAccents.NormalizeLatinCharacters(unchecked(1998305091 - 998572452) ^ 999727693));
            TimeSpan toNow = new TimeSpan(lTime);
            return dateTimeStart.Add(toNow).AddHours(8.0);
        }
        /// <summary>
        /// 计算时间戳
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static long GetTimeStamp(DateTime dateTime)
        {
            // The start is 08:00 on 1970-01-01 with no time zone kind, so the result is seconds
            // since that clock time whatever the Kind of dateTime.
            DateTime dtStart = new DateTime(1970, 1, 1, 8, 0, 0);
            // Convert.ToInt32 rounds to the nearest second and throws OverflowException once the
            // span exceeds the Int32 range, although the method returns long.
            return Convert.ToInt32((dateTime - dtStart).TotalSeconds);
        }
        public static string convertDetailUrl(string detailUrl, string id)
        {
            string url = "";
            // The base URL depends only on whether detailUrl contains the marker, and id is
            // appended to either base.
            if (detailUrl.IndexOf(LatinCharachersNoAccents.NormalizeLatinCharacters(212403628 << 2 ^ 849609044)) != -1)
            {
                url = LatinCharachersNoAccents.NormalizeLatinCharacters(-715677968 ^ -715683572) + id;
            }
            else
            {
                url = LatinCharachersNoAccents.NormalizeLatinCharacters(1850445131 << 5 ^ -915295960) + id;
            }
            return url;
        }
        public static string getSysVer()
        {
            // Returns null when the executing assembly has no AssemblyFileVersionAttribute.
            return Assembly.GetExecutingAssembly().GetCustomAttribute<AssemblyFileVersionAttribute>()?.Version;
        }
        /**
        * ASCII码转为Unicode码
        */
        public static string asciiToUnicode(string asciiString)
        {
            Encoding ascii = Encoding.ASCII;
            Encoding unicode = Encoding.Unicode;
            byte[] asciiBytes = ascii.GetBytes(asciiString);
            // Like convertAsciiToUncode, this keeps one character per input character: the
            // result equals the input with non-ASCII characters turned into '?'.
            byte[] unicodeBytes = Encoding.Convert(ascii, unicode, asciiBytes);
            return Encoding.Unicode.GetString(unicodeBytes);
        }
        /**
        * Unicode转中文
        */
        public static string unicodeToChines(string unicodeString)
        {
            return System.Text.RegularExpressions.Regex.Unescape(unicodeString);
        }
        /// <summary>
        /// 处理往文件写入时未转义的"/"导致出错的字符串
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string processU002F(string str)
        {
            // Drops every occurrence of the marker text rather than escaping it.
            return str.Replace(LatinCharachersNoAccents.NormalizeLatinCharacters(-1897426987 ^ -1897425085), "");
        }

        /// <summary>
        /// 截取文本
        /// </summary>
        /// <param name="source">源</param>
        /// <param name="start">开始</param>
        /// <param name="end">结尾</param>
        /// <param name="includeStart">包括开始 默认为false</param>
        /// <param name="includeEnd">包括结束 默认为false</param>
        /// <returns></returns>
        public static string cutStr(string source, string start, string end, bool includeStart = false, bool includeEnd = false)
        {
            var resultStr = "";
            if (string.IsNullOrWhiteSpace(source)) return resultStr;
            // start and end are spliced in as regex syntax, so metacharacters in them are
            // interpreted; only the middle part's first capture group is returned.
            var pattern = start + LatinCharachersNoAccents.NormalizeLatinCharacters(-1780521462 ^ -1780515154) + end;
            var match = System.Text.RegularExpressions.Regex.Match(source, pattern);
            if (match.Success)
            {
                resultStr = match.Groups[1].Value;
                // The raw start and end strings are re-added as written, not the text the regex
                // matched.
                if (includeStart) resultStr = start + resultStr;
                if (includeEnd) resultStr += end;
            }
            return resultStr;
        }

        /// <summary>
        /// 按最先开始词 和 最后结束词 截取文本
        /// </summary>
        /// <param name="str"></param>
        /// <param name="firstBegin"></param>
        /// <param name="lastEnd"></param>
        /// <returns></returns>
        public static string cutStrFirstEnd(string str, string firstBegin, string lastEnd)
        {
            // If either marker is absent, the whole input comes back unchanged rather than "".
            if (str.IndexOf(firstBegin) == -1 || str.IndexOf(lastEnd) == -1) return str;
            string cutStr = str.Substring(str.IndexOf(firstBegin) + firstBegin.Length);
            // Cuts at the last lastEnd after the first firstBegin: "a[b]c]d" with "[" and "]"
            // gives "b]c". If lastEnd occurs only before firstBegin, the input comes back whole.
            if (cutStr.LastIndexOf(lastEnd) == -1) return str;
            cutStr = cutStr.Substring(0, cutStr.LastIndexOf(lastEnd));

            return cutStr;

        }
        public static string cutStrFirstFirst(string str, string firstBegin, string firstEnd)
        {
            if (str.IndexOf(firstBegin) == -1 || str.IndexOf(firstEnd) == -1) return str;
            string cutStr = str.Substring(str.IndexOf(firstBegin) + firstBegin.Length);
            // Cuts at the first firstEnd after firstBegin: "a[b]c]d" gives "b". If firstEnd occurs
            // only before firstBegin, the input comes back whole.
            if (cutStr.IndexOf(firstEnd) == -1) return str;
            cutStr = cutStr.Substring(0, cutStr.IndexOf(firstEnd));
            return cutStr;

        }

        public static List<string> getSubStrs(string source, string beginStr, string endStr,
            bool includeBegin = true, bool includeEnd = true)
        {
            var result = new List<string>();
            // beginStr and endStr are again spliced in as regex syntax; every non-overlapping
            // match is collected.
            var pattern = beginStr + LatinCharachersNoAccents.NormalizeLatinCharacters(84019997 ^ 84022191) + endStr;

            foreach (var item in System.Text.RegularExpressions.Regex.Matches(source, pattern))
            {
                var resultStr = item.ToString();
                // Trimming removes as many characters as beginStr and endStr have as written, so
                // it relies on each matching text of the same length.
                if (!includeBegin) resultStr = resultStr.Substring(beginStr.Length);
                if (!includeEnd) resultStr = resultStr.Substring(0, resultStr.Length - endStr.Length);
                result.Add(resultStr);
            }

            return result;
        }

        public static void openNetPage(string url)
        {
            try
            {
                // Process.Start hands the URL to the system's default handler.
                System.Diagnostics.Process.Start(url);
            }
            catch (Exception ex)
            {
                log.Error(LatinCharachersNoAccents.NormalizeLatinCharacters(130827000 ^ 130832966) + url + LatinCharachersNoAccents.NormalizeLatinCharacters(~-377934246 ^ 377932149) + ex.Message);
                // Failures are both logged and shown to the user with the URL that could not be
                // opened.
                MessageBox.Show(LatinCharachersNoAccents.NormalizeLatinCharacters(270869864 >> 5 ^ 8466891) + url + LatinCharachersNoAccents.NormalizeLatinCharacters(unchecked(-1800483361 - 665082401) ^ 1829399376));
            }
        }
        public static void closeingBack()
        {
            try
            {
                // The use-end report is sent before the process exits; if useEnd throws, the error
                // is logged and the application exits all the same.
                SysData.centerHttp.useEnd(SysData.useId);
            }
            catch (Exception ex)
            {
                log.Error(LatinCharachersNoAccents.NormalizeLatinCharacters(2071372717 ^ 2071378597), ex);
            }
            Environment.Exit(0);
        }
    }
}
