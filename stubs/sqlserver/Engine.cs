// Stand-in for Microsoft SQL Server (test/dev replacement): speaks TDS 7.4 and hands statements to SQLite.
// This file: one session per TDS connection, running statements on its own SQLite connection and typing the results.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStandIn
{
	// Declared column types of all tables, shared by the sessions; dropped after DDL.
	static class Schema
	{
		static readonly object gate = new object();
		static Dictionary<string, List<string[]>> tables;
		static HashSet<string> dateCols;

		public static bool IsDateType(string type)
		{
			type = type.ToLowerInvariant();
			return type.Contains("date") || type == "time";
		}

		public static void Invalidate() { lock (gate) tables = null; }

		static void Load(Session s)
		{
			if (tables != null) return;
			var t = new Dictionary<string, List<string[]>>(StringComparer.OrdinalIgnoreCase);
			var d = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			foreach (var r in s.Query("select name from sqlite_master where type='table'"))
			{
				var cols = new List<string[]>();
				foreach (var c in s.Query("pragma table_info(\"" + ((string)r[0]).Replace("\"", "\"\"") + "\")"))
				{
					cols.Add(new[] { (string)c[1], (string)c[2] ?? "" });
					if (IsDateType((string)c[2] ?? "")) d.Add((string)c[1]);
				}
				t[(string)r[0]] = cols;
			}
			tables = t;
			dateCols = d;
		}

		public static List<string[]> Columns(Session s, string table)
		{
			lock (gate) { Load(s); return tables.TryGetValue(table, out var c) ? c : new List<string[]>(); }
		}

		public static bool IsDateColumn(Session s, string col)
		{
			lock (gate) { Load(s); return dateCols.Contains(col); }
		}
	}

	class SqlError : Exception
	{
		public int Number;
		public SqlError(int number, string msg) : base(msg) { Number = number; }
	}

	class Session : IDisposable
	{
		readonly SqliteConnection conn;
		readonly sqlite3 db;
		public bool NoCount;
		public long? LastIdentity;

		public Session(string file)
		{
			conn = new SqliteConnection("Data Source=" + file + ";Pooling=False");
			conn.Open();
			db = conn.Handle;
			Query("pragma journal_mode=WAL");
			Query("pragma busy_timeout=5000");
		}

		public void Dispose() { conn.Dispose(); }

		public List<object[]> Query(string sql)
		{
			var rows = new List<object[]>();
			Run(sql, null, rows);
			return rows;
		}

		// Prepares, binds and steps one SQLite statement; returns the column count (rows are appended).
		int Run(string sql, List<KeyValuePair<string, object>> pars, List<object[]> rows, sqlite3_stmt[] keep = null)
		{
			if (raw.sqlite3_prepare_v2(db, sql, out sqlite3_stmt st) != raw.SQLITE_OK) throw Fail();
			if (keep != null) keep[0] = st;
			try
			{
				int np = raw.sqlite3_bind_parameter_count(st);
				for (int k = 1; k <= np; k++)
				{
					string name = raw.sqlite3_bind_parameter_name(st, k).utf8_to_string();
					object v = null;
					bool found = false;
					if (pars != null)
						foreach (var p in pars)
							if (string.Equals(p.Key, name, StringComparison.OrdinalIgnoreCase)) { v = p.Value; found = true; }
					if (!found) throw new SqlError(137, "Must declare the scalar variable \"" + name + "\".");
					if (v == null) raw.sqlite3_bind_null(st, k);
					else if (v is long l) raw.sqlite3_bind_int64(st, k, l);
					else if (v is double d) raw.sqlite3_bind_double(st, k, d);
					else raw.sqlite3_bind_text(st, k, v.ToString());
				}
				int n = raw.sqlite3_column_count(st);
				int rc;
				while ((rc = raw.sqlite3_step(st)) == raw.SQLITE_ROW)
				{
					var r = new object[n];
					for (int c = 0; c < n; c++)
					{
						switch (raw.sqlite3_column_type(st, c))
						{
							case raw.SQLITE_INTEGER: r[c] = raw.sqlite3_column_int64(st, c); break;
							case raw.SQLITE_FLOAT: r[c] = raw.sqlite3_column_double(st, c); break;
							case raw.SQLITE_TEXT: r[c] = raw.sqlite3_column_text(st, c).utf8_to_string(); break;
							case raw.SQLITE_BLOB: r[c] = raw.sqlite3_column_blob(st, c).ToArray(); break;
						}
					}
					rows.Add(r);
				}
				if (rc != raw.SQLITE_DONE) throw Fail();
				return n;
			}
			finally
			{
				if (keep == null) raw.sqlite3_finalize(st);
			}
		}

		SqlError Fail()
		{
			string m = raw.sqlite3_errmsg(db).utf8_to_string() ?? "error";
			Match x;
			if ((x = Regex.Match(m, "^no such table: (?:main\\.)?(.*)$")).Success) return new SqlError(208, "Invalid object name '" + x.Groups[1].Value + "'.");
			if ((x = Regex.Match(m, "^no such column: (.*)$")).Success) return new SqlError(207, "Invalid column name '" + x.Groups[1].Value + "'.");
			if ((x = Regex.Match(m, "^near \"(.*)\": syntax error")).Success) return new SqlError(102, "Incorrect syntax near '" + x.Groups[1].Value + "'.");
			if ((x = Regex.Match(m, "^no such function: (.*)$")).Success) return new SqlError(195, "'" + x.Groups[1].Value + "' is not a recognized built-in function name.");
			// Every SQLite unique failure becomes 2627 with SQLite's own text, whereas SQL Server
			// raises 2601 for a duplicate in a unique index and names the constraint and the key
			// value.
			if (m.StartsWith("UNIQUE constraint failed", StringComparison.Ordinal)) return new SqlError(2627, "Violation of UNIQUE KEY constraint. Cannot insert duplicate key. (" + m + ")");
			if ((x = Regex.Match(m, "^NOT NULL constraint failed: (.*)\\.(.*)$")).Success)
				return new SqlError(515, "Cannot insert the value NULL into column '" + x.Groups[2].Value + "', table '" + x.Groups[1].Value + "'; column does not allow nulls. INSERT fails.");
			if (m.Contains("syntax error") || m.Contains("incomplete input")) return new SqlError(102, "Incorrect syntax: " + m);
			// Any message not matched above goes out as 50000, the number SQL Server gives a
			// RAISERROR with message text, not the number SQL Server would use for that error.
			return new SqlError(50000, m);
		}

		// Runs a batch; writes its tokens. DONE (0xFD) per statement, or DONEINPROC (0xFF) inside an RPC.
		// Returns false when a statement failed (the batch stops there, unless keepGoing).
		public bool RunBatch(string text, TdsOut o, List<KeyValuePair<string, object>> pars, bool inProc, bool keepGoing = false)
		{
			bool ok = true;
			foreach (var st in Sql.Split(Sql.Lex(text)))
			{
				string shown = Join(st);
				string rewritten = null;
				try
				{
					RunStatement(st, o, pars, inProc ? 0xFF : 0xFD, out rewritten);
				}
				catch (Exception e)
				{
					var se = e as SqlError ?? new SqlError(50000, e.Message);
					Console.Error.WriteLine("error " + se.Number + ": " + se.Message + "\n  sql: " + shown.Trim() +
						(rewritten != null ? "\n  as:  " + rewritten.Trim() : ""));
					// Every error goes out at severity 16, whereas SQL Server gives some of these
					// numbers another level, such as 15 for 102 and 14 for 2627.
					o.Message(0xAA, se.Number, 16, se.Message);
					o.Done(inProc ? 0xFF : 0xFD, 0x03, 0, 0);
					ok = false;
					// Ends the batch at the first failing statement, whereas SQL Server carries on
					// after statement-level errors such as a duplicate key or a NULL in a NOT NULL
					// column.
					if (!keepGoing) break;
				}
			}
			return ok;
		}

		static string Join(List<Tok> st)
		{
			var sb = new StringBuilder();
			foreach (var t in st) sb.Append(t.Kind == K.Str && t.Text.Length > 200 ? t.Text.Substring(0, 200) + "...'" : t.Text);
			return sb.ToString();
		}

		void RunStatement(List<Tok> st, TdsOut o, List<KeyValuePair<string, object>> pars, int doneToken, out string rewritten)
		{
			rewritten = null;
			var words = new List<Tok>();
			foreach (var t in st) if (t.Kind != K.Ws) words.Add(t);
			string first = words[0].Upper;
			if (first == "SET")   // session options never reach SQLite
			{
				// Only SET NOCOUNT takes effect; any other SET option is accepted and dropped,
				// while SQL Server applies it to the session.
				if (words.Count > 2 && words[1].Is("nocount")) NoCount = words[2].Is("on");
				return;
			}
			// A USE statement changes nothing and sends no token, whereas SQL Server switches the
			// database and reports the change.
			if (first == "USE") return;
			var rw = new Rewriter(st, LastIdentity, c => Schema.IsDateColumn(this, c), t => Schema.Columns(this, t));
			rewritten = rw.Run();
			if (rw.Error != null) throw new SqlError(242, rw.Error);
			var rows = new List<object[]>();
			var keep = new sqlite3_stmt[1];
			try
			{
				int n = Run(rewritten, pars, rows, keep);
				if (n > 0)
				{
					var cols = Describe(keep[0], n, rows, rw.UsesIdentity);
					o.ColMetadata(cols);
					foreach (var r in rows)
					{
						o.B(0xD1);
						for (int c = 0; c < n; c++) o.Value(cols[c], r[c]);
					}
					// Sends the row count even when NOCOUNT is on, whereas SQL Server also leaves
					// the count out of the DONE token for a select.
					o.Done(doneToken, 0x11, 0xC1, rows.Count);
					return;
				}
			}
			finally
			{
				if (keep[0] != null) raw.sqlite3_finalize(keep[0]);
			}
			int cmd = first == "INSERT" ? 0xC3 : first == "DELETE" ? 0xC4 : first == "UPDATE" ? 0xC5 : 0;
			if (cmd != 0)
			{
				int changes = raw.sqlite3_changes(db);
				if (cmd == 0xC3 && changes > 0) LastIdentity = raw.sqlite3_last_insert_rowid(db);
				o.Done(doneToken, NoCount ? 0x01 : 0x11, cmd, changes);
			}
			else
			{
				if (first == "CREATE" || first == "ALTER" || first == "DROP") Schema.Invalidate();
				o.Done(doneToken, 0x01, 0, 0);
			}
		}

		static readonly Regex Ident = new Regex(@"^[\p{L}_@#][\p{L}\p{N}_@#$]*$");

		// Decides each column's TDS type (declared type first, else from the values) and converts the values in place.
		List<Column> Describe(sqlite3_stmt st, int n, List<object[]> rows, bool identityHint)
		{
			var cols = new List<Column>();
			for (int c = 0; c < n; c++)
			{
				var col = new Column { Name = raw.sqlite3_column_name(st, c).utf8_to_string() ?? "" };
				string decl = raw.sqlite3_column_decltype(st, c).utf8_to_string();
				string table = raw.sqlite3_column_table_name(st, c).utf8_to_string();
				bool notNull = false;
				if (table != null)
				{
					string origin = raw.sqlite3_column_origin_name(st, c).utf8_to_string();
					if (raw.sqlite3_table_column_metadata(db, raw.sqlite3_column_database_name(st, c).utf8_to_string(), table, origin,
						out string _, out string _, out int nn, out int _, out int autoInc) == raw.SQLITE_OK)
						notNull = nn != 0 || autoInc != 0;
				}
				else if (!Ident.IsMatch(col.Name) || col.Name.Equals("null", StringComparison.OrdinalIgnoreCase)) col.Name = "";
				bool typed = decl != null && FromDecl(col, decl.ToLowerInvariant());
				if (!typed) FromValues(col, rows, c, identityHint);
				if (!ConvertAll(col, rows, c))
				{
					col.Type = CT.NVarMax;
					ConvertAll(col, rows, c);
				}
				if (col.Type == CT.NVarChar)
					foreach (var r in rows) if (r[c] is string s && s.Length > 4000) col.Type = CT.NVarMax;
				if (notNull && col.Type <= CT.DateTime && col.Type != CT.Decimal)
				{
					col.Fixed = true;
					foreach (var r in rows) if (r[c] == null) col.Fixed = false;
				}
				cols.Add(col);
			}
			return cols;
		}

		static bool FromDecl(Column col, string d)
		{
			var m = Regex.Match(d, @"\(\s*(\d+)\s*(?:,\s*(\d+)\s*)?\)");
			int size = m.Success ? int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture) : 0;
			if (d.StartsWith("bigint")) col.Type = CT.Int8;
			else if (d.StartsWith("smallint")) col.Type = CT.Int2;
			else if (d.StartsWith("tinyint")) col.Type = CT.Int1;
			else if (d.StartsWith("int")) col.Type = CT.Int4;
			else if (d.StartsWith("bit")) col.Type = CT.Bit;
			else if (d.StartsWith("float") || d.StartsWith("double")) col.Type = CT.F8;
			else if (d.StartsWith("real")) col.Type = CT.F4;
			else if (d.Contains("money")) col.Type = CT.Money;
			else if (d.StartsWith("decimal") || d.StartsWith("numeric"))
			{
				col.Type = CT.Decimal;
				col.Prec = (byte)(m.Success ? Math.Min(38, size) : 18);
				col.Scale = (byte)(m.Success && m.Groups[2].Success ? int.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture) : 0);
			}
			else if (Schema.IsDateType(d)) col.Type = CT.DateTime;
			else if (d.Contains("text")) col.Type = CT.NVarMax;
			else if (d.Contains("char")) col.Type = size > 0 && size <= 4000 ? CT.NVarChar : CT.NVarMax;
			else if (d.Contains("binary") || d.Contains("image") || d.Contains("blob")) col.Type = size > 0 && size <= 8000 ? CT.VarBin : CT.VarBinMax;
			else return false;
			return true;
		}

		static void FromValues(Column col, List<object[]> rows, int c, bool identityHint)
		{
			bool anyInt = false, anyReal = false, anyText = false, allIso = true, anyBlob = false;
			long min = 0, max = 0;
			foreach (var r in rows)
			{
				var v = r[c];
				if (v is long l) { anyInt = true; min = Math.Min(min, l); max = Math.Max(max, l); }
				else if (v is double) anyReal = true;
				else if (v is string s) { anyText = true; allIso &= Dates.LooksIso(s); }
				else if (v is byte[]) anyBlob = true;
			}
			if (anyBlob) col.Type = CT.VarBinMax;
			else if (anyText) col.Type = allIso && !anyInt && !anyReal ? CT.DateTime : CT.NVarChar;
			else if (anyReal) col.Type = CT.F8;
			else if (identityHint) { col.Type = CT.Decimal; col.Prec = 38; col.Scale = 0; }
			else col.Type = min < int.MinValue || max > int.MaxValue ? CT.Int8 : CT.Int4;
		}

		// Converts column c of every row to the CLR type of col.Type; false when a value does not fit.
		static bool ConvertAll(Column col, List<object[]> rows, int c)
		{
			var conv = new object[rows.Count];
			for (int i = 0; i < rows.Count; i++)
			{
				var v = rows[i][c];
				if (v == null) continue;
				object x = Convert(col, v);
				if (x == null) return false;
				conv[i] = x;
			}
			for (int i = 0; i < rows.Count; i++) rows[i][c] = conv[i];
			return true;
		}

		static object Convert(Column col, object v)
		{
			var inv = CultureInfo.InvariantCulture;
			string s = v as string;
			switch (col.Type)
			{
				case CT.Int1: case CT.Int2: case CT.Int4: case CT.Int8: case CT.Bit:
				{
					long l;
					if (v is long x) l = x;
					else if (v is double d && d == Math.Floor(d) && Math.Abs(d) < 9e18) l = (long)d;
					else if (s != null && s.Trim() == "") l = 0;   // SQL Server converts '' to 0
					else if (s == null || !long.TryParse(s.Trim(), NumberStyles.Integer, inv, out l)) return null;
					if (col.Type == CT.Bit) return l != 0;
					long lim = col.Type == CT.Int1 ? 255 : col.Type == CT.Int2 ? short.MaxValue : col.Type == CT.Int4 ? int.MaxValue : long.MaxValue;
					long low = col.Type == CT.Int1 ? 0 : col.Type == CT.Int2 ? short.MinValue : col.Type == CT.Int4 ? int.MinValue : long.MinValue;
					return l < low || l > lim ? null : (object)l;
				}
				case CT.F4: case CT.F8:
					if (v is long a) return (double)a;
					if (v is double) return v;
					return s != null && double.TryParse(s, NumberStyles.Float, inv, out var f) ? (object)f : null;
				case CT.Money: case CT.Decimal:
					try
					{
						decimal m;
						if (v is long b) m = b;
						else if (v is double e) m = (decimal)e;
						else if (s == null || !decimal.TryParse(s, NumberStyles.Float, inv, out m)) return null;
						if (col.Type == CT.Decimal && Math.Abs(m) >= (decimal)Math.Pow(10, Math.Min(28, col.Prec - col.Scale))) return null;
						return m;
					}
					catch (OverflowException) { return null; }
				case CT.DateTime:
					if (s == null) return null;
					if (s.Trim() == "") return new DateTime(1900, 1, 1);
					return Dates.TryParse(s, out var dt) && dt.Year >= 1753 ? (object)dt : null;
				case CT.VarBin: case CT.VarBinMax:
					return v as byte[] ?? Encoding.UTF8.GetBytes(System.Convert.ToString(v, inv));
				default:
					if (v is double g) return g.ToString("R", inv);
					if (v is byte[] bb) return Encoding.UTF8.GetString(bb);
					return System.Convert.ToString(v, inv);
			}
		}
	}
}
