// Stand-in for the VISA library, written for this project.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Ivi.Visa
{
    /// <summary>
    /// Finds and opens the resources listed in the settings file visa.conf.
    /// The file is the one named by the environment variable VISA_CONF, else visa.conf next to
    /// this assembly. Each line is "resource-name host:port"; text after '#' is a comment.
    /// </summary>
    public static class GlobalResourceManager
    {
        /// <summary>
        /// Returns the configured resource names that match a VISA pattern, in file order
        /// (case-insensitive; '?' is any one character, '*' repeats the item before it zero or more
        /// times, so "GPIB?*INSTR" is GPIB, one or more characters, INSTR). Empty if none match.
        /// </summary>
        public static string[] Find(string pattern)
        {
            Regex regex = new Regex("^" + PatternToRegex(pattern) + "$", RegexOptions.IgnoreCase);
            List<string> names = new List<string>();
            foreach (KeyValuePair<string, string> entry in ReadConf())
            {
                if (regex.IsMatch(entry.Key))
                    names.Add(entry.Key);
            }
            return names.ToArray();
        }

        /// <summary>
        /// Opens a session to a configured resource. Throws ArgumentException for a name not in the
        /// file, and the socket error when its address does not accept the connection.
        /// </summary>
        public static IMessageBasedSession Open(string resourceName)
        {
            foreach (KeyValuePair<string, string> entry in ReadConf())
            {
                if (string.Equals(entry.Key, resourceName, StringComparison.OrdinalIgnoreCase))
                    return new TcpLineSession(entry.Value);
            }
            throw new ArgumentException("VISA resource not found: " + resourceName);
        }

        private static List<KeyValuePair<string, string>> ReadConf()
        {
            string path = Environment.GetEnvironmentVariable("VISA_CONF");
            if (string.IsNullOrEmpty(path))
                path = Path.Combine(Path.GetDirectoryName(typeof(GlobalResourceManager).Assembly.Location), "visa.conf");

            List<KeyValuePair<string, string>> entries = new List<KeyValuePair<string, string>>();
            foreach (string rawLine in File.ReadAllLines(path))
            {
                string line = rawLine;
                int hash = line.IndexOf('#');
                if (hash >= 0)
                    line = line.Substring(0, hash);
                string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0)
                    continue;
                if (parts.Length != 2)
                    throw new FormatException(path + ": expected \"resource-name host:port\": " + rawLine);
                entries.Add(new KeyValuePair<string, string>(parts[0], parts[1]));
            }
            return entries;
        }

        private static string PatternToRegex(string pattern)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in pattern)
            {
                if (c == '?')
                    sb.Append('.');
                else if (c == '*')
                    sb.Append(sb.Length == 0 ? ".*" : "*");
                else
                    sb.Append(Regex.Escape(c.ToString()));
            }
            return sb.ToString();
        }
    }
}
