/*
 * Looks up a value in a text file of bracketed section headers and key=value lines, rereading the
 * whole file on each Read call; section and key names match without regard to case, and the first
 * matching line wins.
 */
using System;
using System.IO;

namespace MP3Tool
{
    /// <summary>
    /// Reads "[section]" / "key=value" files.
    /// </summary>
    public class IniFile
    {
        private readonly string path;

        public IniFile(string path)
        {
            this.path = path;
        }

        /// <summary>The value of key in section, or "" when either is missing.</summary>
        public string Read(string key, string section)
        {
            string current = null;
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                    current = line.Substring(1, line.Length - 2).Trim();
                else if (current != null && string.Equals(current, section, StringComparison.OrdinalIgnoreCase))
                {
                    int eq = line.IndexOf('=');
                    // Requiring eq > 0 skips lines without '=' and lines that start with it; only
                    // the first '=' splits, so "Path = a=b" gives key Path and value "a=b".
                    if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                        return line.Substring(eq + 1).Trim();
                }
            }
            return "";
        }
    }
}
