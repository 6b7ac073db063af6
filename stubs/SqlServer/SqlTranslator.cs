// Stand-in for SQL Server (which can't be had here): turns the T-SQL the program sends into SQLite statements.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    /// <summary>
    /// One SQLite statement cut from a T-SQL batch, with the @names it uses and the other
    /// catalogs (three-part names) that must be attached before it runs.
    /// </summary>
    sealed class Statement
    {
        public string Sql;
        public string Verb = "";
        public List<string> Parameters = new List<string>();
        public List<string> Catalogs = new List<string>();
    }

    /// <summary>
    /// A token pass, not a parser: only the T-SQL forms the program writes are rewritten
    /// (dbo., three-part names, ISNULL, LEN, GETDATE(), SCOPE_IDENTITY(), N'..', string +,
    /// OFFSET/FETCH, DELETE without FROM, -= and +=), and a batch is cut into statements at
    /// each ';' and before each top-level SELECT/INSERT/UPDATE/DELETE that starts a new one.
    /// </summary>
    static class SqlTranslator
    {
        enum K { Space, Str, Word, Num, Op }

        sealed class Tok
        {
            public K Kind;
            public string Text;
            public bool Catalog;
            public Tok(K kind, string text) { Kind = kind; Text = text; }

            /// <summary>The text without [..] or ".." quotes.</summary>
            public string Name
            {
                get
                {
                    if (Kind == K.Word && Text.Length > 1 && (Text[0] == '[' || Text[0] == '"'))
                        return Text.Substring(1, Text.Length - 2);
                    return Text;
                }
            }

            public bool Is(string alternatives)
            {
                if (Kind == K.Str || Kind == K.Space) return false;
                foreach (string a in alternatives.Split('|'))
                    if (string.Equals(Name, a, StringComparison.OrdinalIgnoreCase)) return true;
                return false;
            }
        }

        static readonly string[] Ops2 = { "-=", "+=", "<=", ">=", "<>", "!=", "||" };
        const string Verbs = "SELECT|INSERT|UPDATE|DELETE|CREATE|DROP";

        /// <summary>The file and ATTACH name of a catalog: letters, digits and _ in upper case.</summary>
        public static string CatalogName(string name)
        {
            var sb = new StringBuilder();
            foreach (char c in name ?? "")
                if (c < 128 && (char.IsLetterOrDigit(c) || c == '_')) sb.Append(char.ToUpperInvariant(c));
            return sb.Length == 0 ? "MASTER" : sb.ToString();
        }

        public static List<Statement> Translate(string tsql, string catalog, ICollection<string> textColumns)
        {
            return Split(Rewrite(Lex(tsql), catalog, textColumns));
        }

        static List<Tok> Lex(string s)
        {
            var r = new List<Tok>();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                int st = i;
                if (char.IsWhiteSpace(c))
                {
                    while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
                    r.Add(new Tok(K.Space, s.Substring(st, i - st)));
                    continue;
                }
                if (c == '-' && i + 1 < s.Length && s[i + 1] == '-')
                {
                    while (i < s.Length && s[i] != '\n') i++;
                    r.Add(new Tok(K.Space, " "));
                    continue;
                }
                if (c == '/' && i + 1 < s.Length && s[i + 1] == '*')
                {
                    int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = e < 0 ? s.Length : e + 2;
                    r.Add(new Tok(K.Space, " "));
                    continue;
                }
                // N'..' is a plain '..' for SQLite, which keeps all text as Unicode.
                if ((c == 'N' || c == 'n') && i + 1 < s.Length && s[i + 1] == '\'')
                {
                    i++;
                    st = i;
                    c = '\'';
                }
                if (c == '\'')
                {
                    i++;
                    while (i < s.Length && !(s[i] == '\'' && !(i + 1 < s.Length && s[i + 1] == '\'')))
                        i += s[i] == '\'' ? 2 : 1;
                    i = Math.Min(i + 1, s.Length);
                    r.Add(new Tok(K.Str, s.Substring(st, i - st)));
                    continue;
                }
                if (c == '[' || c == '"')
                {
                    int e = s.IndexOf(c == '[' ? ']' : '"', i + 1);
                    i = e < 0 ? s.Length : e + 1;
                    r.Add(new Tok(K.Word, s.Substring(st, i - st)));
                    continue;
                }
                if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
                {
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || "_@#$".IndexOf(s[i]) >= 0)) i++;
                    r.Add(new Tok(K.Word, s.Substring(st, i - st)));
                    continue;
                }
                if (char.IsDigit(c))
                {
                    while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '.')) i++;
                    r.Add(new Tok(K.Num, s.Substring(st, i - st)));
                    continue;
                }
                i += i + 1 < s.Length && Array.IndexOf(Ops2, s.Substring(i, 2)) >= 0 ? 2 : 1;
                r.Add(new Tok(K.Op, s.Substring(st, i - st)));
            }
            return r;
        }

        /// <summary>Index of the next token that is not white space, or a.Count.</summary>
        static int Next(List<Tok> a, int i)
        {
            i++;
            while (i < a.Count && a[i].Kind == K.Space) i++;
            return i;
        }

        static Tok Last(List<Tok> r)
        {
            for (int i = r.Count - 1; i >= 0; i--)
                if (r[i].Kind != K.Space) return r[i];
            return null;
        }

        /// <summary>
        /// Indexes of the tokens that match the pattern from i on (white space between them
        /// skipped), or null. A pattern entry is a word or operator with | between
        /// alternatives, or # for a number.
        /// </summary>
        static int[] Match(List<Tok> a, int i, params string[] pattern)
        {
            var at = new int[pattern.Length];
            for (int n = 0; n < pattern.Length; n++)
            {
                if (n > 0) i = Next(a, i);
                if (i >= a.Count) return null;
                bool ok = pattern[n] == "#" ? a[i].Kind == K.Num : a[i].Is(pattern[n]);
                if (!ok) return null;
                at[n] = i;
            }
            return at;
        }

        static bool IsText(Tok t, ICollection<string> textColumns)
        {
            return t != null && (t.Kind == K.Str || (t.Kind == K.Word && textColumns.Contains(t.Name)));
        }

        static List<Tok> Rewrite(List<Tok> a, string catalog, ICollection<string> textColumns)
        {
            var r = new List<Tok>();
            for (int i = 0; i < a.Count; i++)
            {
                Tok t = a[i];
                Tok last = Last(r);
                int[] m;
                if (t.Kind == K.Word && !(last != null && last.Text == "." && r[r.Count - 1] == last))
                {
                    // [CAT].[dbo].[t] / CAT.dbo.t: another catalog is an attached file, the
                    // connection's own catalog is the main one.
                    if (!t.Is("dbo") && i + 4 < a.Count && a[i + 1].Text == "." && a[i + 2].Is("dbo") && a[i + 3].Text == ".")
                    {
                        string cat = CatalogName(t.Name);
                        if (cat != CatalogName(catalog))
                        {
                            r.Add(new Tok(K.Word, cat) { Catalog = true });
                            r.Add(new Tok(K.Op, "."));
                        }
                        i += 3;
                        continue;
                    }
                    if (t.Is("dbo") && i + 2 < a.Count && a[i + 1].Text == ".")
                    {
                        i += 1;
                        continue;
                    }
                }
                if (t.Kind == K.Word)
                {
                    if (t.Is("ISNULL")) t = new Tok(K.Word, "ifnull");
                    else if (t.Is("LEN")) t = new Tok(K.Word, "length");
                    else if (t.Is("@@IDENTITY")) t = new Tok(K.Word, "last_insert_rowid()");
                    else if ((m = Match(a, i, "GETDATE|SCOPE_IDENTITY", "(", ")")) != null)
                    {
                        r.Add(new Tok(K.Word, t.Is("GETDATE") ? "datetime('now','localtime')" : "last_insert_rowid()"));
                        i = m[2];
                        continue;
                    }
                    else if (t.Is("DELETE") && Next(a, i) < a.Count && a[Next(a, i)].Kind == K.Word && !a[Next(a, i)].Is("FROM"))
                    {
                        r.Add(t);
                        r.Add(new Tok(K.Word, " FROM"));
                        continue;
                    }
                    else if ((m = Match(a, i, "OFFSET", "#", "ROWS|ROW", "FETCH", "NEXT|FIRST", "#", "ROWS|ROW", "ONLY")) != null)
                    {
                        r.Add(new Tok(K.Word, "LIMIT " + a[m[5]].Text + " OFFSET " + a[m[1]].Text));
                        i = m[7];
                        continue;
                    }
                    else if ((m = Match(a, i, "OFFSET", "#", "ROWS|ROW")) != null)
                    {
                        r.Add(new Tok(K.Word, "LIMIT -1 OFFSET " + a[m[1]].Text));
                        i = m[2];
                        continue;
                    }
                }
                else if ((t.Text == "-=" || t.Text == "+=") && last != null && last.Kind == K.Word)
                {
                    t = new Tok(K.Op, "= " + last.Text + " " + t.Text[0] + " ");
                }
                else if (t.Text == "+")
                {
                    // SQLite joins text with ||; + stays a sum unless a string literal or a
                    // text column stands on either side.
                    int n = Next(a, i);
                    if (IsText(last, textColumns) || (n < a.Count && IsText(a[n], textColumns)))
                        t = new Tok(K.Op, "||");
                }
                r.Add(t);
            }
            return r;
        }

        static List<Statement> Split(List<Tok> a)
        {
            var list = new List<Statement>();
            var cur = new List<Tok>();
            int depth = 0;
            bool insertHasSource = false;
            Tok prevWord = null;
            foreach (Tok t in a)
            {
                string first = FirstWord(cur);
                if (depth == 0 && t.Text == ";")
                {
                    Flush(cur, list);
                    insertHasSource = false;
                    continue;
                }
                if (depth == 0 && t.Kind == K.Word && t.Is(Verbs) && first != null)
                {
                    // INSERT .. SELECT, CREATE .. AS SELECT, UNION SELECT and WITH .. belong to the statement.
                    bool joins = first == "WITH" || (t.Is("SELECT") && ((first == "INSERT" && !insertHasSource) || first == "CREATE"
                        || (prevWord != null && prevWord.Is("UNION|ALL|EXCEPT|INTERSECT"))));
                    if (!joins)
                    {
                        Flush(cur, list);
                        insertHasSource = false;
                        first = t.Name.ToUpperInvariant();
                    }
                }
                if (depth == 0 && first == "INSERT" && t.Is("VALUES|SELECT")) insertHasSource = true;
                if (t.Text == "(") depth++;
                else if (t.Text == ")" && depth > 0) depth--;
                cur.Add(t);
                if (t.Kind == K.Word) prevWord = t;
            }
            Flush(cur, list);
            return list;
        }

        static string FirstWord(List<Tok> cur)
        {
            foreach (Tok t in cur)
                if (t.Kind != K.Space) return t.Name.ToUpperInvariant();
            return null;
        }

        static void Flush(List<Tok> cur, List<Statement> list)
        {
            string verb = FirstWord(cur);
            if (verb != null)
            {
                var st = new Statement { Verb = verb };
                var sb = new StringBuilder();
                foreach (Tok t in cur)
                {
                    sb.Append(t.Text);
                    if (t.Kind == K.Word && t.Text.StartsWith("@") && !t.Text.StartsWith("@@") && !st.Parameters.Contains(t.Text))
                        st.Parameters.Add(t.Text);
                    if (t.Catalog && !st.Catalogs.Contains(t.Text)) st.Catalogs.Add(t.Text);
                }
                st.Sql = verb == "CREATE" ? Ddl(sb.ToString()) : sb.ToString();
                list.Add(st);
            }
            cur.Clear();
        }

        /// <summary>
        /// CREATE TABLE: an identity key becomes SQLite's row id, (max) goes, text columns
        /// compare case-insensitively as under SQL Server's default collation. The declared
        /// type names stay: they give the column affinity and the TDS type of results.
        /// </summary>
        static string Ddl(string s)
        {
            const RegexOptions I = RegexOptions.IgnoreCase;
            s = Regex.Replace(s, @"\b(big)?int\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)(\s+NOT\s+NULL)?\s+PRIMARY\s+KEY", "INTEGER PRIMARY KEY AUTOINCREMENT", I);
            s = Regex.Replace(s, @"\bIDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)", "", I);
            s = Regex.Replace(s, @"\(\s*max\s*\)", "", I);
            return Regex.Replace(s, @"(\w\]?\s+)(n?varchar|n?char|n?text)\b(\s*\(\s*\d+\s*\))?", "$1$2$3 COLLATE NOCASE", I);
        }
    }
}
