/*
 * Parses an INI file once, in the constructor, into sections of key/value pairs; names and keys
 * are matched without regard to case. Lines are trimmed first. A [name] line starts a new section
 * and replaces any earlier section of the same name. Key=value lines count only after a section
 * header, and a later duplicate key overwrites the earlier value. The section indexer throws for
 * an unknown name, while a section's key indexer gives null.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Branelor.ToolsSrc
{
    /// <summary>
    /// Reads an INI file: [section] lines, then key=value lines; lines starting with ';' are
    /// comments. A missing file has no sections.
    /// </summary>
    public class IniFileHandler
    {
        private readonly Dictionary<string, Section> sections = new Dictionary<string, Section>(StringComparer.OrdinalIgnoreCase);

        public IniFileHandler(string fileName)
        {
            if (!File.Exists(fileName))
                return;
            Section current = null;
            foreach (string raw in File.ReadAllLines(fileName))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = new Section();
                    sections[line.Substring(1, line.Length - 2).Trim()] = current;
                }
                else if (current != null && !line.StartsWith(";") && line.IndexOf('=') > 0)
                {
                    // The IndexOf > 0 test above drops lines with no '=' and lines with an empty
                    // key. Splitting at the first '=' keeps any further '=' in the value, so
                    // "a=b=c" gives key a and value b=c.
                    int eq = line.IndexOf('=');
                    current.Values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }
        }

        public IEnumerable<string> SectionNames
        {
            get { return sections.Keys; }
        }

        public Section this[string sectionName]
        {
            // This is the Dictionary indexer, so an unknown name throws KeyNotFoundException.
            get { return sections[sectionName]; }
        }

        public class Section
        {
            internal readonly Dictionary<string, string> Values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            /// <summary>
            /// The key's value, or null when the section has no such key.
            /// </summary>
            public string this[string key]
            {
                get
                {
                    string value;
                    return Values.TryGetValue(key, out value) ? value : null;
                }
            }
        }
    }
}
