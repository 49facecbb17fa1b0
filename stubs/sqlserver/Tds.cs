// Stand-in for Microsoft SQL Server (test/dev replacement): speaks TDS 7.4 and hands statements to SQLite.
// This file: packets, response tokens, column types and the parameters of an RPC request.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
	// Column kinds the stand-in sends.
	enum CT { Int1, Int2, Int4, Int8, Bit, F4, F8, Money, Decimal, DateTime, NVarChar, NVarMax, VarBin, VarBinMax }

	class Column
	{
		public string Name = "";
		public CT Type;
		public bool Fixed;       // NOT NULL and a fixed-length type exists: fNullable = 0
		public byte Prec = 18, Scale;
	}

	class TdsOut
	{
		public readonly MemoryStream Buf = new MemoryStream();
		long lastDone = -1;
		public static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 };   // Chinese_PRC_CI_AS, code page 936

		public void B(int v) { Buf.WriteByte((byte)v); }
		public void U16(int v) { B(v); B(v >> 8); }
		public void I32(int v) { U16(v); U16(v >> 16); }
		public void I64(long v) { I32((int)v); I32((int)(v >> 32)); }
		public void Bytes(byte[] b) { Buf.Write(b, 0, b.Length); }
		public void BVarChar(string s) { B(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
		public void UsVarChar(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

		// A token with a USHORT length after its type byte.
		public void Token(int type, Action<TdsOut> body)
		{
			var t = new TdsOut();
			body(t);
			B(type);
			U16((int)t.Buf.Length);
			t.Buf.WriteTo(Buf);
		}

		public void EnvChange(int type, string nv, string ov) { Token(0xE3, t => { t.B(type); t.BVarChar(nv); t.BVarChar(ov); }); }

		public void Message(int token, int number, int cls, string msg)
		{
			Token(token, t => { t.I32(number); t.B(1); t.B(cls); t.UsVarChar(msg); t.BVarChar("sqlserver"); t.BVarChar(""); t.I32(1); });
		}

		public void Done(int token, int status, int curCmd, long rows)
		{
			B(token);
			lastDone = Buf.Position;
			U16(status); U16(curCmd); I64(rows);
		}

		public bool HasDone { get { return lastDone >= 0; } }

		// DONE_MORE goes on every DONE but the last.
		public void EndBatch()
		{
			if (lastDone < 0) { Done(0xFD, 0, 0, 0); return; }
			var b = Buf.GetBuffer();
			b[lastDone] = (byte)(b[lastDone] & ~1);
		}

		public void ColMetadata(List<Column> cols)
		{
			B(0x81);
			U16(cols.Count);
			foreach (var c in cols)
			{
				I32(0);
				U16(c.Fixed ? 0x0008 : 0x0009);
				switch (c.Type)
				{
					case CT.Int1: if (c.Fixed) B(0x30); else { B(0x26); B(1); } break;
					case CT.Int2: if (c.Fixed) B(0x34); else { B(0x26); B(2); } break;
					case CT.Int4: if (c.Fixed) B(0x38); else { B(0x26); B(4); } break;
					case CT.Int8: if (c.Fixed) B(0x7F); else { B(0x26); B(8); } break;
					case CT.Bit: if (c.Fixed) B(0x32); else { B(0x68); B(1); } break;
					case CT.F4: if (c.Fixed) B(0x3B); else { B(0x6D); B(4); } break;
					case CT.F8: if (c.Fixed) B(0x3E); else { B(0x6D); B(8); } break;
					case CT.Money: if (c.Fixed) B(0x3C); else { B(0x6E); B(8); } break;
					case CT.DateTime: if (c.Fixed) B(0x3D); else { B(0x6F); B(8); } break;
					case CT.Decimal: B(0x6A); B(17); B(c.Prec); B(c.Scale); break;
					case CT.NVarChar: B(0xE7); U16(8000); Bytes(Collation); break;
					case CT.NVarMax: B(0xE7); U16(0xFFFF); Bytes(Collation); break;
					case CT.VarBin: B(0xA5); U16(8000); break;
					case CT.VarBinMax: B(0xA5); U16(0xFFFF); break;
				}
				BVarChar(c.Name);
			}
		}

		// v is already converted to the column's CLR type (long, bool, double, decimal, DateTime, string, byte[]) or null.
		public void Value(Column c, object v)
		{
			int len = 0;
			switch (c.Type)
			{
				case CT.Int1: len = 1; break;
				case CT.Int2: len = 2; break;
				case CT.Int4: len = 4; break;
				case CT.Int8: len = 8; break;
				case CT.Bit: len = 1; break;
				case CT.F4: len = 4; break;
				case CT.F8: len = 8; break;
				case CT.Money: len = 8; break;
				case CT.DateTime: len = 8; break;
			}
			if (len > 0)
			{
				if (v == null) { B(0); return; }
				if (!c.Fixed) B(len);
				switch (c.Type)
				{
					case CT.Int1: B((int)(long)v); break;
					case CT.Int2: U16((int)(long)v); break;
					case CT.Int4: I32((int)(long)v); break;
					case CT.Int8: I64((long)v); break;
					case CT.Bit: B((bool)v ? 1 : 0); break;
					case CT.F4: Bytes(BitConverter.GetBytes((float)(double)v)); break;
					case CT.F8: Bytes(BitConverter.GetBytes((double)v)); break;
					case CT.Money:
						long m = (long)decimal.Round((decimal)v * 10000m);
						I32((int)(m >> 32)); I32((int)m);
						break;
					case CT.DateTime:
						var d = (DateTime)v;
						long ticks = (long)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3);
						int days = (d.Date - new DateTime(1900, 1, 1)).Days;
						if (ticks >= 25920000) { days++; ticks = 0; }
						I32(days); I32((int)ticks);
						break;
				}
				return;
			}
			switch (c.Type)
			{
				case CT.Decimal:
					if (v == null) { B(0); return; }
					var x = decimal.Round((decimal)v, c.Scale);
					for (int i = 0; i < c.Scale; i++) x *= 10;
					var mag = new BigInteger(decimal.Truncate(Math.Abs(x))).ToByteArray();
					B(17); B(x < 0 ? 0 : 1);
					for (int i = 0; i < 16; i++) B(i < mag.Length ? mag[i] : 0);
					break;
				case CT.NVarChar:
				case CT.VarBin:
					if (v == null) { U16(0xFFFF); return; }
					var b = v as byte[] ?? Encoding.Unicode.GetBytes((string)v);
					U16(b.Length); Bytes(b);
					break;
				default:   // PLP
					if (v == null) { I64(-1); return; }
					var p = v as byte[] ?? Encoding.Unicode.GetBytes((string)v);
					I64(p.Length);
					if (p.Length > 0) { I32(p.Length); Bytes(p); }
					I32(0);
					break;
			}
		}
	}

	static class Packets
	{
		static bool ReadExact(Stream s, byte[] b, int n)
		{
			int got = 0;
			while (got < n)
			{
				int r = s.Read(b, got, n - got);
				if (r <= 0) return false;
				got += r;
			}
			return true;
		}

		// Joins packets until EOM. Returns false when the client has gone.
		public static bool Read(Stream s, out byte type, out byte status, out byte[] payload)
		{
			type = status = 0;
			payload = null;
			var ms = new MemoryStream();
			var h = new byte[8];
			bool first = true;
			while (true)
			{
				if (!ReadExact(s, h, 8)) return false;
				int len = (h[2] << 8) | h[3];
				if (len < 8) return false;
				if (first) { type = h[0]; status = h[1]; first = false; }
				var body = new byte[len - 8];
				if (!ReadExact(s, body, body.Length)) return false;
				ms.Write(body, 0, body.Length);
				if ((h[1] & 1) != 0) break;
			}
			payload = ms.ToArray();
			return true;
		}

		public static void Write(Stream s, TdsOut o, int packetSize, int spid)
		{
			var data = o.Buf.ToArray();
			int max = packetSize - 8, off = 0, id = 1;
			do
			{
				int n = Math.Min(max, data.Length - off);
				var p = new byte[n + 8];
				p[0] = 0x04;
				p[1] = (byte)(off + n >= data.Length ? 1 : 0);
				p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
				p[4] = (byte)(spid >> 8); p[5] = (byte)spid;
				p[6] = (byte)id++;
				Buffer.BlockCopy(data, off, p, 8, n);
				s.Write(p, 0, p.Length);
				off += n;
			} while (off < data.Length);
			s.Flush();
		}
	}

	// RPC request (sp_executesql): statement text plus named parameter values bound for SQLite.
	class RpcRequest
	{
		public int ProcId = -1;
		public string ProcName;
		public readonly List<KeyValuePair<string, object>> Params = new List<KeyValuePair<string, object>>();

		byte[] p;
		int i;

		public RpcRequest(byte[] payload)
		{
			p = payload;
			i = BitConverter.ToInt32(p, 0);   // skip ALL_HEADERS
			int nameLen = U16();
			if (nameLen == 0xFFFF) ProcId = U16();
			else { ProcName = Encoding.Unicode.GetString(p, i, nameLen * 2); i += nameLen * 2; }
			U16();   // option flags
			// Reading stops at the first batch separator byte, so only the first of several
			// batched RPC calls is run, while SQL Server runs each of them.
			while (i < p.Length && p[i] != 0xFF && p[i] != 0x80)
			{
				int nl = p[i++];
				string name = Encoding.Unicode.GetString(p, i, nl * 2);
				i += nl * 2;
				i++;   // status flags
				Params.Add(new KeyValuePair<string, object>(name, ReadValue()));
			}
		}

		int U16() { int v = p[i] | (p[i + 1] << 8); i += 2; return v; }

		byte[] Take(int n) { var b = new byte[n]; Buffer.BlockCopy(p, i, b, 0, n); i += n; return b; }

		object ReadValue()
		{
			int type = p[i++];
			switch (type)
			{
				case 0x26: case 0x68: case 0x6D: case 0x6F:   // INTN BITN FLTN DATETIMN
				{
					i++;   // max length
					int len = p[i++];
					if (len == 0) return null;
					var b = Take(len);
					if (type == 0x26) return len == 1 ? b[0] : len == 2 ? BitConverter.ToInt16(b, 0) : len == 4 ? BitConverter.ToInt32(b, 0) : BitConverter.ToInt64(b, 0);
					if (type == 0x68) return b[0] != 0 ? 1L : 0L;
					if (type == 0x6D) return len == 4 ? BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
					int days = len == 4 ? BitConverter.ToUInt16(b, 0) : BitConverter.ToInt32(b, 0);
					double ms = len == 4 ? BitConverter.ToUInt16(b, 2) * 60000.0 : BitConverter.ToUInt32(b, 4) / 0.3;
					return Dates.Iso(new DateTime(1900, 1, 1).AddDays(days).AddMilliseconds(Math.Round(ms)));
				}
				case 0xE7: case 0xEF:   // NVARCHAR NCHAR
				{
					int max = U16();
					i += 5;   // collation
					if (max == 0xFFFF)
					{
						ulong total = BitConverter.ToUInt64(p, i);
						i += 8;
						if (total == ulong.MaxValue) return null;
						var sb = new StringBuilder();
						while (true)
						{
							int chunk = BitConverter.ToInt32(p, i);
							i += 4;
							if (chunk == 0) break;
							sb.Append(Encoding.Unicode.GetString(p, i, chunk));
							i += chunk;
						}
						return sb.ToString();
					}
					int n = U16();
					if (n == 0xFFFF) return null;
					string s = Encoding.Unicode.GetString(p, i, n);
					i += n;
					return s;
				}
				// Only INTN, BITN, FLTN, DATETIMN, NVARCHAR and NCHAR parameters are read; any
				// other type, such as decimal, varbinary or datetime2, throws and the request
				// fails with error 8016, while SQL Server accepts them.
				default:
					throw new NotSupportedException("parameter type 0x" + type.ToString("X2", CultureInfo.InvariantCulture));
			}
		}
	}
}
