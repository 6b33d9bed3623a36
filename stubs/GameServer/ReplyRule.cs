// Stand-in for the game's server: one line of a reply file,
// `on <message type name | connect> send <message type name> <fields as JSON>`.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace GameServer
{
    public class ReplyRule
    {
        public string on;
        public string send;
        public string json;

        static readonly Regex m_line = new Regex(@"^on\s+(\S+)\s+send\s+(\S+)\s*(.*)$");

        /// <summary>The rules of a reply file; blank lines and lines starting with # are skipped.</summary>
        public static List<ReplyRule> Parse(IEnumerable<string> lines)
        {
            var rules = new List<ReplyRule>();
            foreach (string raw in lines)
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }

                Match m = m_line.Match(line);
                if (!m.Success)
                {
                    throw new FormatException("not a reply line: " + line);
                }

                rules.Add(new ReplyRule { on = m.Groups[1].Value, send = m.Groups[2].Value, json = m.Groups[3].Value });
            }
            return rules;
        }

        public static List<ReplyRule> Load(string file)
        {
            return Parse(File.ReadAllLines(file));
        }
    }
}
