// Stand-in for the Jet OLE DB provider (Microsoft.Jet.OLEDB.4.0): turns the Jet SQL the program
// sends into SQLite statements. Jet's named PRIMARY KEY and UNIQUE constraints become unique
// indexes of that name (a primary key is marked in the index text), an IDENTITY column becomes
// the row key, text columns compare without case, and dates written as current-culture text
// into DATETIME columns are stored as yyyy-MM-dd HH:mm:ss.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    static class JetSql
    {
        internal const string PrimaryMark = "/*PRIMARY KEY*/";
        internal const string DateFormat = "yyyy-MM-dd HH:mm:ss";
        const RegexOptions Opt = RegexOptions.IgnoreCase | RegexOptions.Singleline;

        /// <summary>
        /// The SQLite statements for one Jet statement; DDL may give several.
        /// </summary>
        internal static List<string> Translate(string sql, OleDbConnection con)
        {
            sql = OutsideQuotes(sql.Trim().TrimEnd(';').Trim(), s =>
                Regex.Replace(Regex.Replace(s, @"@@IDENTITY", "last_insert_rowid()", Opt), @"\bchr\s*\(", "char(", Opt));
            List<string> result = new List<string>();
            Match m;
            if ((m = Regex.Match(sql, @"^CREATE\s+TABLE\s+(\w+)\s*\((.*)\)$", Opt)).Success) {
                CreateTable(m.Groups[1].Value, Split(m.Groups[2].Value, ','), result);
            } else if ((m = Regex.Match(sql, @"^ALTER\s+TABLE\s+(\w+)\s+ADD\s+(?:COLUMN\s+)?(.*)$", Opt)).Success) {
                AlterAdd(m.Groups[1].Value, Split(m.Groups[2].Value, ','), result);
            } else if ((m = Regex.Match(sql, @"^ALTER\s+TABLE\s+(\w+)\s+DROP\s+CONSTRAINT\s+(\w+)$", Opt)).Success) {
                DropConstraint(m.Groups[1].Value, m.Groups[2].Value, con, result);
            } else if ((m = Regex.Match(sql, @"^INSERT\s+INTO\s+(\w+)\s*\(([^)]*)\)\s*values\s*\((.*)\)$", Opt)).Success) {
                List<string> columns = Split(m.Groups[2].Value, ',');
                List<string> values = Split(m.Groups[3].Value, ',');
                for (int i = 0; i < columns.Count && i < values.Count; i++) {
                    values[i] = DateValue(con, m.Groups[1].Value, columns[i], values[i]);
                }
                result.Add("INSERT INTO " + m.Groups[1].Value + " (" + m.Groups[2].Value + ") VALUES (" + string.Join(", ", values) + ")");
            } else if ((m = Regex.Match(sql, @"^UPDATE\s+(\w+)\s+(?:INNER\s+JOIN\s+(\w+)\s+ON\s+(.*?)\s+)?SET\s+(.*)$", Opt)).Success) {
                string set = m.Groups[4].Value, where = "";
                int w = IndexOfWord(set, "WHERE");
                if (w >= 0) {
                    where = set.Substring(w + 5);
                    set = set.Substring(0, w);
                }
                List<string> items = Split(set, ',');
                for (int i = 0; i < items.Count; i++) {
                    // Jet allows the target column with its table name; SQLite does not.
                    Match item = Regex.Match(items[i], @"^(?:\w+\.)?(\w+)\s*=\s*(.*)$", Opt);
                    items[i] = item.Groups[1].Value + " = " + DateValue(con, m.Groups[1].Value, item.Groups[1].Value, item.Groups[2].Value);
                }
                string update = "UPDATE " + m.Groups[1].Value + " SET " + string.Join(", ", items);
                if (m.Groups[2].Success) {
                    update += " FROM " + m.Groups[2].Value + " WHERE (" + m.Groups[3].Value + ")" + (w >= 0 ? " AND (" + where + ")" : "");
                } else if (w >= 0) {
                    update += " WHERE " + where;
                }
                result.Add(update);
            } else {
                // Any statement not matched above reaches SQLite unchanged here, so Jet syntax
                // outside these forms, such as #-delimited date literals, is not translated as the
                // Jet provider would accept it.
                result.Add(sql);
            }
            return result;
        }

        static void CreateTable(string table, List<string> items, List<string> result)
        {
            List<string> columns = new List<string>(), constraints = new List<string>(), indexes = new List<string>();
            foreach (string item in items) {
                Match m = Regex.Match(item, @"^(?:CONSTRAINT\s+(\w+)\s+)?(PRIMARY\s+KEY|UNIQUE)\s*\((.*)\)$", Opt);
                if (m.Success) {
                    indexes.Add(Index(table, m));
                } else if (Regex.IsMatch(item, @"^(CONSTRAINT\s+\w+\s+)?FOREIGN\s+KEY", Opt)) {
                    constraints.Add(item);
                } else {
                    columns.Add(Column(item));
                }
            }
            columns.AddRange(constraints);
            result.Add("CREATE TABLE " + table + " (" + string.Join(", ", columns) + ")");
            result.AddRange(indexes);
        }

        /// <summary>
        /// Each added column becomes one ADD COLUMN; a foreign key on an added column joins it.
        /// </summary>
        static void AlterAdd(string table, List<string> items, List<string> result)
        {
            List<string> columns = new List<string>(), indexes = new List<string>();
            foreach (string item in items) {
                Match m = Regex.Match(item, @"^(?:CONSTRAINT\s+(\w+)\s+)?(PRIMARY\s+KEY|UNIQUE)\s*\((.*)\)$", Opt);
                Match fk = Regex.Match(item, @"^(?:CONSTRAINT\s+(\w+)\s+)?FOREIGN\s+KEY\s*\(\s*(\w+)\s*\)\s*(REFERENCES.*)$", Opt);
                if (m.Success) {
                    indexes.Add(Index(table, m));
                } else if (fk.Success) {
                    int i = columns.FindIndex(c => c.StartsWith(fk.Groups[2].Value + " ", StringComparison.OrdinalIgnoreCase));
                    columns[i] += (fk.Groups[1].Success ? " CONSTRAINT " + fk.Groups[1].Value : "") + " " + fk.Groups[3].Value;
                } else {
                    columns.Add(Column(item));
                }
            }
            foreach (string column in columns) {
                result.Add("ALTER TABLE " + table + " ADD COLUMN " + column);
            }
            result.AddRange(indexes);
        }

        static string Index(string table, Match m)
        {
            bool primary = m.Groups[2].Value.ToUpperInvariant().StartsWith("PRIMARY");
            // Jet names an unnamed constraint Index_ followed by a generated number.
            string name = m.Groups[1].Success ? m.Groups[1].Value : "Index_" + Guid.NewGuid().ToString("N").Substring(0, 16).ToUpperInvariant();
            return "CREATE UNIQUE INDEX " + name + (primary ? " " + PrimaryMark : "") + " ON " + table + " (" + m.Groups[3].Value + ")";
        }

        static string Column(string definition)
        {
            Match m = Regex.Match(definition, @"^(\w+)\s+(\w+)(\s*\(\s*\d+\s*\))?(.*)$", Opt);
            string type = m.Groups[2].Value.ToUpperInvariant();
            if (Regex.IsMatch(m.Groups[4].Value, @"\bIDENTITY\b", Opt)) {
                return m.Groups[1].Value + " INTEGER PRIMARY KEY AUTOINCREMENT";
            }
            if (type == "OLEOBJECT") {
                type = "BLOB";
            } else if (type.Contains("CHAR") || type == "TEXT") {
                // SQLite's NOCASE folds only ASCII letters, so accented and other non-ASCII
                // letters still compare with case here, unlike Jet, which compares text without
                // case for them too.
                type += m.Groups[3].Value + " COLLATE NOCASE";
            } else {
                type += m.Groups[3].Value;
            }
            return m.Groups[1].Value + " " + type + m.Groups[4].Value;
        }

        /// <summary>
        /// A named unique index is dropped; a named foreign key is taken out of the table's
        /// definition in place, which leaves the stored rows as they are.
        /// </summary>
        static void DropConstraint(string table, string name, OleDbConnection con, List<string> result)
        {
            if (Convert.ToInt32(con.Scalar("SELECT count(*) FROM sqlite_master WHERE type = 'index' AND name = '" + name + "'")) > 0) {
                result.Add("DROP INDEX " + name);
                return;
            }
            string sql = (string)con.Scalar("SELECT sql FROM sqlite_master WHERE type = 'table' AND name = '" + table + "'");
            int open = sql.IndexOf('(');
            List<string> items = Split(sql.Substring(open + 1, sql.LastIndexOf(')') - open - 1), ',');
            if (items.RemoveAll(i => Regex.IsMatch(i, @"^CONSTRAINT\s+" + name + @"\s", Opt)) == 0) {
                throw new OleDbException("Constraint '" + name + "' does not exist.", OleDbException.Other);
            }
            long version = Convert.ToInt64(con.Scalar("PRAGMA schema_version"));
            result.Add("PRAGMA writable_schema = ON");
            result.Add("UPDATE sqlite_master SET sql = '" + (sql.Substring(0, open + 1) + string.Join(", ", items) + ")").Replace("'", "''")
                + "' WHERE type = 'table' AND name = '" + table + "'");
            result.Add("PRAGMA schema_version = " + (version + 1));
            result.Add("PRAGMA writable_schema = RESET");
        }

        /// <summary>
        /// A quoted literal for a DATETIME column, parsed in the current culture, in the stored
        /// form; any other value as it is.
        /// </summary>
        static string DateValue(OleDbConnection con, string table, string column, string value)
        {
            DateTime date;
            value = value.Trim();
            if (value.Length > 1 && value[0] == '\'' && con.DateColumns(table).Contains(column.Trim())
                && DateTime.TryParse(value.Substring(1, value.Length - 2).Replace("''", "'"), CultureInfo.CurrentCulture, DateTimeStyles.None, out date)) {
                return "'" + date.ToString(DateFormat, CultureInfo.InvariantCulture) + "'";
            }
            return value;
        }

        /// <summary>
        /// Splits at the separators outside quotes and parentheses; the parts come back trimmed.
        /// </summary>
        internal static List<string> Split(string s, char separator)
        {
            List<string> parts = new List<string>();
            int depth = 0, start = 0;
            bool quoted = false;
            for (int i = 0; i < s.Length; i++) {
                char c = s[i];
                if (c == '\'') quoted = !quoted;
                else if (quoted) continue;
                else if (c == '(') depth++;
                else if (c == ')') depth--;
                else if (c == separator && depth == 0) {
                    parts.Add(s.Substring(start, i - start).Trim());
                    start = i + 1;
                }
            }
            parts.Add(s.Substring(start).Trim());
            return parts;
        }

        static int IndexOfWord(string s, string word)
        {
            bool quoted = false;
            for (int i = 0; i < s.Length; i++) {
                if (s[i] == '\'') quoted = !quoted;
                else if (!quoted && string.Compare(s, i, word, 0, word.Length, StringComparison.OrdinalIgnoreCase) == 0
                    && (i == 0 || !char.IsLetterOrDigit(s[i - 1])) && (i + word.Length == s.Length || !char.IsLetterOrDigit(s[i + word.Length]))) {
                    return i;
                }
            }
            return -1;
        }

        static string OutsideQuotes(string sql, Func<string, string> change)
        {
            StringBuilder result = new StringBuilder();
            string[] parts = sql.Split('\'');
            for (int i = 0; i < parts.Length; i++) {
                result.Append(i > 0 ? "'" : "").Append(i % 2 == 0 ? change(parts[i]) : parts[i]);
            }
            return result.ToString();
        }
    }
}
