/*
 * Keeps INI settings by rereading the whole file on every call. IniWriteValue loads all lines,
 * edits or inserts one, and writes them all back. IniReadValue scans the same line list. Both use
 * FindSection to find the first matching header, IsSection to stop at the next line starting with
 * '[', and KeyOf to match a key line.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Janus
{
    /// <summary>
    /// Reads and writes values in an INI file ("[section]" headers and "key=value" lines).
    /// Section and key names are matched without regard to case. A missing file, section or key
    /// reads as an empty string; writing creates the file, section or key as needed and keeps all
    /// other lines as they are.
    /// </summary>
    public class IniFile
    {
        private string path;

        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        public void IniWriteValue(string Section, string Key, string Value)
        {
            List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
            int sectionStart = FindSection(lines, Section);
            if (sectionStart < 0)
            {
                lines.Add("[" + Section + "]");
                lines.Add(Key + "=" + Value);
            }
            else
            {
                int insertAt = sectionStart + 1;
                // insertAt ends just past the last non-blank line of the section, so a new key
                // lands before any trailing blank lines. For example, with [A], x=1, a blank line
                // and [B], writing y=2 into A inserts at index 2.
                for (int i = sectionStart + 1; i < lines.Count && !IsSection(lines[i]); i++)
                {
                    if (lines[i].Trim().Length > 0)
                        insertAt = i + 1;
                    if (KeyOf(lines[i], Key))
                    {
                        // The whole line is replaced, so any spacing, quotes or trailing text of
                        // the old entry are lost.
                        lines[i] = Key + "=" + Value;
                        File.WriteAllLines(path, lines.ToArray());
                        return;
                    }
                }
                lines.Insert(insertAt, Key + "=" + Value);
            }
            File.WriteAllLines(path, lines.ToArray());
        }

        public string IniReadValue(string Section, string Key)
        {
            if (!File.Exists(path))
                return "";
            List<string> lines = new List<string>(File.ReadAllLines(path));
            int sectionStart = FindSection(lines, Section);
            if (sectionStart < 0)
                return "";
            for (int i = sectionStart + 1; i < lines.Count && !IsSection(lines[i]); i++)
            {
                if (KeyOf(lines[i], Key))
                {
                    // The value is everything after the first '=', trimmed. One pair of enclosing
                    // double quotes is then removed, so a line name = "a b" reads as a b.
                    string value = lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
                    if (value.Length >= 2 && value[0] == '"' && value[value.Length - 1] == '"')
                        value = value.Substring(1, value.Length - 2);
                    return value;
                }
            }
            return "";
        }

        private static bool IsSection(string line)
        {
            // Any trimmed line beginning with '[' ends a section, even one with no closing ']'.
            return line.Trim().StartsWith("[");
        }

        private static int FindSection(List<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                // Both brackets are required here, and the first match is returned, so a section
                // that appears twice is always read and written at its first header.
                if (line.StartsWith("[") && line.EndsWith("]") &&
                    string.Equals(line.Substring(1, line.Length - 2).Trim(), section, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }

        private static bool KeyOf(string line, string key)
        {
            int eq = line.IndexOf('=');
            // eq > 0 rejects lines that start with '='. Lines whose trimmed text begins with ';'
            // are treated as comments and never match.
            return eq > 0 && !line.TrimStart().StartsWith(";") &&
                string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase);
        }
    }
}
