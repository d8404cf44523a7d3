/*
 * Reads and writes single values of an INI file: [section] headers followed by key=value lines.
 * A missing file, section or key reads as an empty string; a write creates what is missing.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DelegateCom.form
{
    public class IniOperate
    {
        public static string IniValue(string file, string section, string key)
        {
            if (!File.Exists(file))
            {
                return "";
            }
            List<string> lines = new List<string>(File.ReadAllLines(file, Encoding.UTF8));
            int at = findKey(lines, section, key, out _);
            return at < 0 ? "" : lines[at].Substring(lines[at].IndexOf('=') + 1).Trim();
        }

        public static void IniWriteValue(string file, string section, string key, string value)
        {
            List<string> lines = File.Exists(file) ? new List<string>(File.ReadAllLines(file, Encoding.UTF8)) : new List<string>();
            int sectionEnd;
            int at = findKey(lines, section, key, out sectionEnd);
            if (at >= 0)
            {
                lines[at] = key + "=" + value;
            }
            else
            {
                if (sectionEnd < 0)
                {
                    lines.Add("[" + section + "]");
                    sectionEnd = lines.Count;
                }
                lines.Insert(sectionEnd, key + "=" + value);
            }
            File.WriteAllLines(file, lines, Encoding.UTF8);
        }

        /// <summary>
        /// Gives the line of the key inside the section, or -1; sectionEnd is the line after the
        /// section's last line, or -1 when the section is absent.
        /// </summary>
        private static int findKey(List<string> lines, string section, string key, out int sectionEnd)
        {
            sectionEnd = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    inSection = line.Substring(1, line.Length - 2).Trim() == section;
                    if (inSection)
                    {
                        sectionEnd = i + 1;
                    }
                    continue;
                }
                if (!inSection)
                {
                    continue;
                }
                sectionEnd = i + 1;
                int eq = line.IndexOf('=');
                if (eq > 0 && line.Substring(0, eq).Trim() == key)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
