using System;
using System.IO;

namespace INIFileParser
{
    /// <summary>
    /// Reads an ini file the way the Windows profile functions do, in managed code: section and key
    /// names ignore case and surrounding spaces, lines starting with ';' are comments, a value in
    /// double quotes loses them, and a missing file, section or key reads as "".
    /// </summary>
    public class IniFile
    {
        private readonly string path;

        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        /// <summary>The value of the first Key in the first section named Section; the file is read on each call.</summary>
        public string IniReadValue(string Section, string Key)
        {
            if (!File.Exists(path))
            {
                return "";
            }
            string section = null;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line[0] == ';')
                {
                    continue;
                }
                if (line[0] == '[')
                {
                    int end = line.IndexOf(']');
                    section = end > 0 ? line.Substring(1, end - 1).Trim() : null;
                    continue;
                }
                int equals = line.IndexOf('=');
                if (equals > 0 && string.Equals(section, Section, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(line.Substring(0, equals).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                {
                    string value = line.Substring(equals + 1).Trim();
                    if (value.Length > 1 && value[0] == '"' && value[value.Length - 1] == '"')
                    {
                        value = value.Substring(1, value.Length - 2);
                    }
                    return value;
                }
            }
            return "";
        }
    }
}
