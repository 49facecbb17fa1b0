// Stand-in for Microsoft SQL Server (test/dev replacement): speaks TDS 7.4 and hands statements to SQLite.
// This file: the T-SQL lexer, the statement splitter and the rewrites from T-SQL to SQLite's dialect.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
	enum K { Ws, Word, Str, QId, Num, Op }

	class Tok
	{
		public K Kind;
		public string Text;
		public bool Is(string w) { return Kind == K.Word && string.Equals(Text, w, StringComparison.OrdinalIgnoreCase); }
		public bool IsOp(string o) { return Kind == K.Op && Text == o; }
		public bool IsName { get { return Kind == K.Word || Kind == K.QId; } }
		public string Name { get { return Kind == K.QId ? Text.Substring(1, Text.Length - 2) : Text; } }
		public string Upper { get { return Text.ToUpperInvariant(); } }
	}

	static class Sql
	{
		public static List<Tok> Lex(string s)
		{
			var l = new List<Tok>();
			int i = 0, n = s.Length;
			while (i < n)
			{
				char c = s[i];
				int st = i;
				K kind;
				if (char.IsWhiteSpace(c))
				{
					while (i < n && char.IsWhiteSpace(s[i])) i++;
					kind = K.Ws;
				}
				else if (c == '-' && i + 1 < n && s[i + 1] == '-')
				{
					while (i < n && s[i] != '\n') i++;
					l.Add(new Tok { Kind = K.Ws, Text = " " });
					continue;
				}
				else if (c == '/' && i + 1 < n && s[i + 1] == '*')
				{
					int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
					i = e < 0 ? n : e + 2;
					l.Add(new Tok { Kind = K.Ws, Text = " " });
					continue;
				}
				else if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\''))
				{
					if (c != '\'') { i++; st = i; }   // N'..' -> '..'
					i = Quoted(s, i + 1, '\'');
					kind = K.Str;
				}
				else if (c == '[') { i = Quoted(s, i + 1, ']'); kind = K.QId; }
				else if (c == '"') { i = Quoted(s, i + 1, '"'); kind = K.QId; }
				else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
				{
					while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '.' ||
						((s[i] == '+' || s[i] == '-') && (s[i - 1] == 'e' || s[i - 1] == 'E')))) i++;
					kind = K.Num;
				}
				else if (char.IsLetter(c) || c == '_' || c == '@' || c == '#' || c > 127)
				{
					while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$' ||
						(s[i] > 127 && !char.IsWhiteSpace(s[i])))) i++;
					kind = K.Word;
				}
				else
				{
					i++;
					if (i < n && ((c == '<' && (s[i] == '=' || s[i] == '>')) || ((c == '>' || c == '!') && s[i] == '=') || (c == '|' && s[i] == '|'))) i++;
					kind = K.Op;
				}
				l.Add(new Tok { Kind = kind, Text = s.Substring(st, i - st) });
			}
			return l;
		}

		static int Quoted(string s, int i, char close)
		{
			while (i < s.Length)
			{
				if (s[i] == close)
				{
					if (i + 1 < s.Length && s[i + 1] == close) { i += 2; continue; }
					return i + 1;
				}
				i++;
			}
			return i;
		}

		static readonly HashSet<string> Starters = new HashSet<string> {
			"SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "ALTER", "DROP", "SET", "TRUNCATE", "USE" };
		static readonly HashSet<string> Glue = new HashSet<string> {
			"UNION", "ALL", "EXCEPT", "INTERSECT", "ON", "AS", "AFTER", "BEFORE", "OF", "FOR", "," };

		// T-SQL needs no ';' between statements: a new statement starts at a top-level keyword.
		public static List<List<Tok>> Split(List<Tok> toks)
		{
			var res = new List<List<Tok>>();
			var cur = new List<Tok>();
			int depth = 0;
			string first = null, prev = null;
			bool seenValues = false, seenSet = false;
			foreach (var t in toks)
			{
				if (t.IsOp(";") && depth == 0)
				{
					if (first != null) res.Add(cur);
					cur = new List<Tok>(); first = prev = null; seenValues = seenSet = false;
					continue;
				}
				if (t.IsOp("(")) depth++;
				if (t.IsOp(")")) depth--;
				if (t.Kind == K.Word && depth == 0 && first != null && Starters.Contains(t.Upper))
				{
					string w = t.Upper;
					bool glue = Glue.Contains(prev) || first == "WITH"
						|| (w == "SELECT" && first == "INSERT" && !seenValues)
						|| (w == "SET" && first == "UPDATE" && !seenSet);
					if (!glue)
					{
						res.Add(cur);
						cur = new List<Tok>(); first = null; seenValues = seenSet = false;
					}
				}
				cur.Add(t);
				if (t.Kind == K.Ws) continue;
				prev = t.Kind == K.Word || t.Kind == K.Op ? t.Upper : "";
				if (first == null) first = t.Kind == K.Word ? t.Upper : "";
				if (t.Is("values") || t.Is("select")) seenValues = true;
				if (t.Is("set")) seenSet = true;
			}
			if (first != null) res.Add(cur);
			return res;
		}

		// Init scripts: batches separated by lines holding only GO.
		public static List<string> SplitGo(string script)
		{
			var res = new List<string>();
			var sb = new StringBuilder();
			foreach (var line in script.Replace("\r\n", "\n").Split('\n'))
			{
				// A count after GO, as in GO 3, is not recognized: that line stays in the batch as
				// SQL text, while sqlcmd would run the batch three times.
				if (line.Trim().Equals("GO", StringComparison.OrdinalIgnoreCase)) { res.Add(sb.ToString()); sb.Clear(); }
				else sb.Append(line).Append('\n');
			}
			res.Add(sb.ToString());
			return res;
		}
	}

	static class Dates
	{
		const string Time = @"(?:[ T]+(\d{1,2}):(\d{1,2})(?::(\d{1,2})(?:\.(\d{1,7}))?)?\s*([AaPp][Mm])?)?\s*$";
		static readonly Regex Ymd = new Regex(@"^\s*(\d{4})[-/.](\d{1,2})[-/.](\d{1,2})" + Time);
		static readonly Regex Mdy = new Regex(@"^\s*(\d{1,2})[-/.](\d{1,2})[-/.](\d{4})" + Time);
		static readonly Regex IsoRx = new Regex(@"^\d{4}-\d{2}-\d{2}( \d{2}:\d{2}:\d{2}(\.\d+)?)?$");

		// 'yyyy/M/d H:mm:ss', 'MM/dd/yyyy HH:mm:ss', 'M/d/yyyy h:mm:ss PM', 'yyyy-M-d' ...
		public static bool TryParse(string s, out DateTime d)
		{
			d = DateTime.MinValue;
			int y, mo, dd;
			var m = Ymd.Match(s);
			if (m.Success) { y = I(m, 1); mo = I(m, 2); dd = I(m, 3); }
			else
			{
				m = Mdy.Match(s);
				if (!m.Success) return false;
				mo = I(m, 1); dd = I(m, 2); y = I(m, 3);
			}
			int h = I(m, 4), mi = I(m, 5), se = I(m, 6);
			string ampm = m.Groups[8].Value.ToUpperInvariant();
			if (ampm == "PM" && h < 12) h += 12;
			if (ampm == "AM" && h == 12) h = 0;
			double frac = m.Groups[7].Success ? double.Parse("0." + m.Groups[7].Value, CultureInfo.InvariantCulture) : 0;
			if (y < 1 || mo < 1 || mo > 12 || dd < 1 || dd > DateTime.DaysInMonth(y, mo) || h > 23 || mi > 59 || se > 59) return false;
			d = new DateTime(y, mo, dd, h, mi, se).AddMilliseconds(Math.Round(frac * 1000));
			return true;
		}

		static int I(Match m, int g) { return m.Groups[g].Success ? int.Parse(m.Groups[g].Value, CultureInfo.InvariantCulture) : 0; }

		public static bool LooksIso(string s) { return IsoRx.IsMatch(s); }

		public static string Iso(DateTime d)
		{
			return d.ToString(d.Millisecond == 0 ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
		}
	}

	// Rewrites one statement's tokens into SQLite SQL.
	class Rewriter
	{
		readonly List<Tok> t;
		readonly Func<string, bool> isDateCol;
		readonly long? identity;
		readonly Dictionary<int, bool> valueIsDate = new Dictionary<int, bool>();
		readonly bool ddl;
		public bool UsesIdentity;
		public string Error;

		static readonly HashSet<string> TextTypes = new HashSet<string> { "NVARCHAR", "VARCHAR", "NCHAR", "CHAR", "NTEXT", "TEXT" };
		static readonly HashSet<string> IntTypes = new HashSet<string> { "INT", "INTEGER", "BIGINT", "SMALLINT", "TINYINT" };
		static readonly HashSet<string> IdentityTail = new HashSet<string> { "NOT", "NULL", "PRIMARY", "KEY", "CLUSTERED", "NONCLUSTERED" };
		static readonly HashSet<string> Cmp = new HashSet<string> { "=", "<", ">", "<=", ">=", "<>", "!=" };
		const string Now = "datetime('now','localtime')";

		public Rewriter(List<Tok> toks, long? identity, Func<string, bool> isDateCol, Func<string, List<string[]>> tableCols)
		{
			t = toks;
			this.identity = identity;
			this.isDateCol = isDateCol;
			int f = Next(-1);
			ddl = f < t.Count && t[f].Is("create") && Next(f) < t.Count && t[Next(f)].Is("table");
			if (f < t.Count && t[f].Is("insert")) MapInsertValues(f, tableCols);
		}

		int Next(int i) { i++; while (i < t.Count && t[i].Kind == K.Ws) i++; return i; }
		int Prev(int i) { i--; while (i >= 0 && t[i].Kind == K.Ws) i--; return i; }
		bool At(int i, string op) { return i >= 0 && i < t.Count && t[i].IsOp(op); }

		int Match(int open)
		{
			int d = 0;
			for (int i = open; i < t.Count; i++)
			{
				if (t[i].IsOp("(")) d++;
				else if (t[i].IsOp(")") && --d == 0) return i;
			}
			return t.Count - 1;
		}

		// INSERT [INTO] tbl [(cols)] VALUES (v, ...): which quoted values go to datetime columns.
		void MapInsertValues(int i, Func<string, List<string[]>> tableCols)
		{
			i = Next(i);
			if (i < t.Count && t[i].Is("into")) i = Next(i);
			string table = null;
			while (i < t.Count && t[i].IsName) { table = t[i].Name; int j = Next(i); if (!At(j, ".")) { i = j; break; } i = Next(j); }
			if (table == null) return;
			var cols = new List<string>();
			if (At(i, "("))
			{
				int close = Match(i);
				for (int j = i + 1; j < close; j++) if (t[j].IsName) cols.Add(t[j].Name);
				i = Next(close);
			}
			var info = tableCols(table);
			if (cols.Count == 0) foreach (var c in info) cols.Add(c[0]);
			if (i >= t.Count || !t[i].Is("values") || !At(Next(i), "(")) return;
			int open = Next(i), end = Match(open), idx = 0, depth = 0;
			bool start = true;
			for (int j = open + 1; j < end; j++)
			{
				if (t[j].Kind == K.Ws) continue;
				if (t[j].IsOp("(")) depth++;
				else if (t[j].IsOp(")")) depth--;
				else if (t[j].IsOp(",") && depth == 0) { idx++; start = true; continue; }
				if (start && t[j].Kind == K.Str && idx < cols.Count)
				{
					string type = null;
					foreach (var c in info) if (string.Equals(c[0], cols[idx], StringComparison.OrdinalIgnoreCase)) type = c[1];
					valueIsDate[j] = type != null && Schema.IsDateType(type);
				}
				start = false;
			}
		}

		public string Run() { return Emit(0, t.Count); }

		string Emit(int a, int b)
		{
			var sb = new StringBuilder();
			var limits = new Dictionary<int, string>();
			int depth = 0;
			for (int i = a; i < b; i++)
			{
				var k = t[i];
				int j = Next(i);
				if (k.Kind == K.Str) { sb.Append(Literal(i)); continue; }
				if (k.Kind == K.Op)
				{
					if (k.Text == "(") depth++;
					else if (k.Text == ")")
					{
						if (limits.TryGetValue(depth, out var n)) { sb.Append(" LIMIT ").Append(n); limits.Remove(depth); }
						depth--;
					}
					sb.Append(k.Text);
					continue;
				}
				if (k.IsName && k.Name.Equals("dbo", StringComparison.OrdinalIgnoreCase) && At(j, ".")) { i = j; continue; }
				if (k.Kind != K.Word) { sb.Append(k.Text); continue; }
				string w = k.Upper;
				if (w == "SELECT")
				{
					sb.Append(k.Text);
					int p = j;
					string mod = null;
					if (p < b && (t[p].Is("distinct") || t[p].Is("all"))) { mod = t[p].Text; p = Next(p); }
					if (p < b && t[p].Is("top"))
					{
						int q = Next(p), end = -1;
						string n = null;
						if (q < b && t[q].Kind == K.Num) { n = t[q].Text; end = q; }
						else if (At(q, "(") && Next(q) < b && t[Next(q)].Kind == K.Num && At(Next(Next(q)), ")")) { n = t[Next(q)].Text; end = Next(Next(q)); }
						// TOP becomes LIMIT only for a literal number; TOP with a variable or
						// expression is passed to SQLite unchanged.
						if (n != null)
						{
							if (mod != null) sb.Append(' ').Append(mod);
							limits[depth] = n;
							i = end;
						}
					}
					continue;
				}
				if (w == "@@IDENTITY") { sb.Append(IdentityText()); continue; }
				if (At(j, "("))
				{
					int close = Match(j);
					if (w == "GETDATE") { sb.Append(ddl ? "(" + Now + ")" : Now); i = close; continue; }
					// SCOPE_IDENTITY and @@IDENTITY both give the same value here, whereas SQL
					// Server keeps them apart when a trigger inserts rows.
					if (w == "SCOPE_IDENTITY") { sb.Append(IdentityText()); i = close; continue; }
					if (w == "ISNULL") { sb.Append("ifnull"); continue; }
					if (w == "YEAR") { sb.Append("CAST(strftime('%Y',").Append(Emit(j + 1, close)).Append(") AS INTEGER)"); i = close; continue; }
					if (w == "DATEDIFF")
					{
						var args = Args(j, close);
						int u = Next(args[0][0] - 1);
						// Only the day unit is rewritten; DATEDIFF with any other unit reaches
						// SQLite unchanged, while SQL Server supports every unit.
						if (args.Count == 3 && (t[u].Is("day") || t[u].Is("dd") || t[u].Is("d")))
						{
							sb.Append("CAST(julianday(date(").Append(Emit(args[2][0], args[2][1])).Append(")) - julianday(date(")
								.Append(Emit(args[1][0], args[1][1])).Append(")) AS INTEGER)");
							i = close;
							continue;
						}
					}
				}
				if (ddl)
				{
					int p = Prev(i), pp = Prev(p);
					if (TextTypes.Contains(w) && p >= 0 && t[p].IsName && (At(pp, "(") || At(pp, ",")))
					{
						sb.Append(k.Text);
						if (At(j, "(")) { int close = Match(j); sb.Append(Emit(j, close + 1)); i = close; }
						// SQLite's NOCASE folds only ASCII letters, so the case-insensitive
						// matching of other letters that a CI collation gives in SQL Server does
						// not happen.
						sb.Append(" COLLATE NOCASE");
						continue;
					}
					// The seed and step of IDENTITY(seed, step) are skipped and the column is made
					// the primary key; SQL Server honors both numbers and does not make the column
					// a key.
					if (IntTypes.Contains(w) && j < b && t[j].Is("identity"))
					{
						i = Next(j);
						if (At(i, "(")) i = Next(Match(i));
						while (i < b && t[i].Kind == K.Word && IdentityTail.Contains(t[i].Upper)) i = Next(i);
						sb.Append("INTEGER PRIMARY KEY AUTOINCREMENT ");
						i--;
						continue;
					}
					if (w == "CLUSTERED" || w == "NONCLUSTERED") continue;
					// The named collation is dropped, so a text column still gets NOCASE even when
					// a case-sensitive collation is asked for.
					if (w == "COLLATE" && j < b) { i = j; continue; }
					if (w == "MAX" && At(Prev(i), "(")) { sb.Append("2147483647"); continue; }
					if ((w == "ON" || w == "TEXTIMAGE_ON") && depth == 0 && j < b && t[j].Name.Equals("primary", StringComparison.OrdinalIgnoreCase)) { i = j; continue; }
				}
				sb.Append(k.Text);
			}
			if (limits.TryGetValue(0, out var top)) sb.Append(" LIMIT ").Append(top);
			return sb.ToString();
		}

		List<int[]> Args(int open, int close)
		{
			var res = new List<int[]>();
			int d = 0, st = open + 1;
			for (int i = open + 1; i < close; i++)
			{
				if (t[i].IsOp("(")) d++;
				else if (t[i].IsOp(")")) d--;
				else if (t[i].IsOp(",") && d == 0) { res.Add(new[] { st, i }); st = i + 1; }
			}
			res.Add(new[] { st, close });
			return res;
		}

		string IdentityText()
		{
			UsesIdentity = true;
			return identity.HasValue ? identity.Value.ToString(CultureInfo.InvariantCulture) : "NULL";
		}

		// Date literals go in as yyyy-MM-dd HH:mm:ss unless they are bound for a column that is not a datetime.
		string Literal(int i)
		{
			string raw = t[i].Text;
			if (raw.Length < 2 || !Dates.TryParse(raw.Substring(1, raw.Length - 2), out var d)) return raw;
			bool? dateCol = null;
			if (valueIsDate.TryGetValue(i, out var v)) dateCol = v;
			else
			{
				string col = null;
				int p = Prev(i), n = Next(i);
				if (p >= 0 && t[p].Kind == K.Op && Cmp.Contains(t[p].Text) && Prev(p) >= 0 && t[Prev(p)].IsName) col = t[Prev(p)].Name;
				else if (n < t.Count && t[n].Kind == K.Op && Cmp.Contains(t[n].Text) && Next(n) < t.Count && t[Next(n)].IsName) col = t[Next(n)].Name;
				if (col != null) dateCol = isDateCol(col);
			}
			if (dateCol == false) return raw;
			if (dateCol == true && d.Year < 1753 && Error == null)
				Error = "The conversion of a varchar data type to a datetime data type resulted in an out-of-range value.";
			return "'" + Dates.Iso(d) + "'";
		}
	}
}
