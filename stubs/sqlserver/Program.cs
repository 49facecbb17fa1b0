// Stand-in for Microsoft SQL Server (test/dev replacement): speaks TDS 7.4 and hands statements to SQLite.
// This file: the command line, the init scripts, the listener and the per-connection request loop.
//   dotnet sqlserver.dll <port> <dbfile> [init.sql ...]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
	static class Program
	{
		static string dbFile;
		static int nextSpid = 51;

		static int Main(string[] args)
		{
			if (args.Length < 2 || !int.TryParse(args[0], out int port))
			{
				Console.Error.WriteLine("usage: sqlserver <port> <dbfile> [init.sql ...]");
				return 2;
			}
			dbFile = Path.GetFullPath(args[1]);
			if (!File.Exists(dbFile))
			{
				for (int i = 2; i < args.Length; i++)
					if (!File.Exists(args[i])) { Console.Error.WriteLine("init script not found: " + args[i]); return 2; }
				using (var s = new Session(dbFile))
				{
					s.Query("begin");
					for (int i = 2; i < args.Length; i++)
						foreach (var batch in Sql.SplitGo(File.ReadAllText(args[i])))
							s.RunBatch(batch, new TdsOut(), null, false, true);
					s.Query("commit");
				}
			}
			var listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start(100);
			Console.WriteLine("listening on 127.0.0.1:" + port);
			Console.Out.Flush();
			while (true)
			{
				var client = listener.AcceptTcpClient();
				int spid = Interlocked.Increment(ref nextSpid);
				new Thread(() => Serve(client, spid)) { IsBackground = true }.Start();
			}
		}

		static void Serve(TcpClient client, int spid)
		{
			Session session = null;
			try
			{
				client.NoDelay = true;
				var net = client.GetStream();
				int packetSize = 4096;
				while (Packets.Read(net, out byte type, out byte status, out byte[] p))
				{
					var o = new TdsOut();
					switch (type)
					{
						case 0x12:   // PRELOGIN
							// Encryption is always refused and MARS left off, whatever the client
							// asks, whereas SQL Server can negotiate TLS.
							o.Bytes(new byte[] {
								0, 0, 26, 0, 6,  1, 0, 32, 0, 1,  2, 0, 33, 0, 1,  3, 0, 34, 0, 0,  4, 0, 34, 0, 1,  0xFF,
								11, 0, 0x08, 0x34, 0, 0,   // version 11.0.2100
								2,                        // ENCRYPT_NOT_SUP
								0,                        // INSTOPT
								0 });                     // MARS off
							break;
						case 0x10:   // LOGIN7
							packetSize = Math.Max(512, Math.Min(32767, BitConverter.ToInt32(p, 8)));
							int ib = BitConverter.ToUInt16(p, 68), cch = BitConverter.ToUInt16(p, 70);
							string database = cch > 0 ? Encoding.Unicode.GetString(p, ib, cch * 2) : "master";
							// No login name or password is checked, and every connection opens the
							// same database file whatever database it names; SQL Server
							// authenticates the login and switches to the named database.
							session = new Session(dbFile);
							o.EnvChange(1, database, "master");
							o.Message(0xAB, 5701, 0, "Changed database context to '" + database + "'.");
							o.Token(0xE3, t => { t.B(7); t.B(5); t.Bytes(TdsOut.Collation); t.B(0); });
							o.EnvChange(2, "us_english", "");
							o.Token(0xAD, t => { t.B(1); t.Bytes(new byte[] { 0x74, 0, 0, 4 }); t.BVarChar("Microsoft SQL Server"); t.Bytes(new byte[] { 11, 0, 0x08, 0x34 }); });
							o.EnvChange(4, packetSize.ToString(), "4096");
							o.Done(0xFD, 0, 0, 0);
							break;
						case 0x01:   // SQL batch
							// A connection reset here only clears NoCount, while SQL Server resets
							// the whole session state.
							if ((status & 0x18) != 0) session.NoCount = false;   // RESETCONNECTION(SKIPTRAN): pooled reuse
							int skip = BitConverter.ToInt32(p, 0);
							session.RunBatch(Encoding.Unicode.GetString(p, skip, p.Length - skip), o, null, false);
							o.EndBatch();
							break;
						case 0x03:   // RPC
							if ((status & 0x18) != 0) session.NoCount = false;
							Rpc(session, p, o);
							break;
						case 0x06:   // ATTENTION
							o.Done(0xFD, 0x20, 0, 0);
							break;
						default:
							o.Message(0xAA, 50000, 16, "request type " + type + " is not supported by this stand-in");
							o.Done(0xFD, 0x02, 0, 0);
							break;
					}
					Packets.Write(net, o, type == 0x12 || type == 0x10 ? 4096 : packetSize, spid);
				}
			}
			catch (IOException) { }
			catch (Exception e) { Console.Error.WriteLine("connection " + spid + ": " + e); }
			finally
			{
				if (session != null) session.Dispose();
				client.Close();
			}
		}

		// sp_executesql (ProcID 10): @stmt, @params, then the named values.
		static void Rpc(Session session, byte[] p, TdsOut o)
		{
			RpcRequest req;
			try { req = new RpcRequest(p); }
			catch (Exception e)
			{
				Console.Error.WriteLine("error: bad RPC request: " + e.Message);
				o.Message(0xAA, 8016, 16, "The incoming RPC request is not supported by this stand-in: " + e.Message);
				o.Done(0xFE, 0x02, 0, 0);
				return;
			}
			bool ok;
			// Only sp_executesql runs here; SQL Server would also run other system and user
			// procedures.
			if ((req.ProcId == 10 || string.Equals(req.ProcName, "sp_executesql", StringComparison.OrdinalIgnoreCase)) && req.Params.Count >= 1)
			{
				var values = req.Params.GetRange(Math.Min(2, req.Params.Count), Math.Max(0, req.Params.Count - 2));
				ok = session.RunBatch((string)req.Params[0].Value ?? "", o, values, true);
			}
			else
			{
				string name = req.ProcName ?? "procid " + req.ProcId;
				Console.Error.WriteLine("error 2812: stored procedure not supported: " + name);
				o.Message(0xAA, 2812, 16, "Could not find stored procedure '" + name + "'.");
				ok = false;
			}
			o.B(0x79);
			o.I32(ok ? 0 : -6);
			o.Done(0xFE, ok ? 0 : 0x02, 0xE0, 0);
		}
	}
}
