using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Configuration;
using Solrizo.Common;
using Xunit;

namespace DravoLia.Tests
{
	/// <summary>
	/// Starts the site as the README does (site.sh) with a new database,
	/// and stops it after the tests of the "site" collection.
	/// </summary>
	public class SiteFixture : IDisposable
	{
		public const string Url = "http://127.0.0.1:8080";

		public SiteFixture()
		{
			KeepAppConfig();
			Run("start");
		}

		/// <summary>
		/// Mono's System.Web puts its own configuration system in place the first time HttpUtility is
		/// used, and that one doesn't read this test assembly's config file: put the old one back.
		/// </summary>
		private static void KeepAppConfig()
		{
			HttpUtility.HtmlEncode("");
			BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Static;
			object old = typeof(WebConfigurationManager).GetField("oldConfig", hidden).GetValue(null);
			typeof(ConfigurationSettings).GetMethod("ChangeConfigurationSystem", hidden).Invoke(null, new object[] { old });
			Type client = Type.GetType("System.Configuration.ClientConfigurationSystem, System.Configuration");
			typeof(ConfigurationManager).GetField("configSystem", hidden).SetValue(null, Activator.CreateInstance(client, true));
		}

		public void Dispose()
		{
			Run("stop");
		}

		private static void Run(string verb)
		{
			string root = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(root, "site.sh")))
				root = Path.GetDirectoryName(root.TrimEnd('/'));
			ProcessStartInfo info = new ProcessStartInfo("bash", "site.sh " + verb);
			info.WorkingDirectory = root;
			info.UseShellExecute = false;
			info.EnvironmentVariables["RUN_DIR"] = Path.Combine(root, "tests/bin/run");
			Process p = Process.Start(info);
			p.WaitForExit();
			if (p.ExitCode != 0)
				throw new Exception("site.sh " + verb + " failed");
		}
	}

	[CollectionDefinition("site")]
	public class SiteCollection : ICollectionFixture<SiteFixture>
	{
	}

	/// <summary>
	/// A browser without scripts: keeps cookies, follows redirects, posts a page's form back with
	/// its hidden fields.
	/// </summary>
	public class Browser
	{
		private CookieContainer cookies = new CookieContainer();
		public string Url;
		public string Html;
		/// <summary>The User-Agent header sent, none when null.</summary>
		public string UserAgent;
		/// <summary>The charset pages are read in and forms posted in, as a page's charset or its form's accept-charset gives.</summary>
		public Encoding Charset = Encoding.UTF8;

		public string Get(string path)
		{
			return Send(new Uri(new Uri(SiteFixture.Url), path).ToString(), null, null);
		}

		/// <summary>
		/// Posts a form of another site (no hidden fields) to the page at path.
		/// </summary>
		public string Post(string path, params string[] nameValues)
		{
			Html = "";
			Url = new Uri(new Uri(SiteFixture.Url), path).ToString();
			return Submit(nameValues);
		}

		/// <summary>
		/// Posts the current page's form back with its hidden fields and the given name/value pairs.
		/// </summary>
		public string Submit(params string[] nameValues)
		{
			StringBuilder body = new StringBuilder();
			foreach (KeyValuePair<string, string> field in Fields(nameValues))
				body.Append((body.Length > 0 ? "&" : "") + HttpUtility.UrlEncode(field.Key, Charset) + "=" + HttpUtility.UrlEncode(field.Value, Charset));
			return Send(Url, "application/x-www-form-urlencoded", Encoding.UTF8.GetBytes(body.ToString()));
		}

		/// <summary>
		/// Posts the current page's form back as multipart/form-data with one file, as an upload button does.
		/// </summary>
		public string SubmitFile(string fileField, string fileName, byte[] file, params string[] nameValues)
		{
			string boundary = "----" + Guid.NewGuid().ToString("N");
			MemoryStream body = new MemoryStream();
			foreach (KeyValuePair<string, string> field in Fields(nameValues))
			{
				byte[] part = Encoding.UTF8.GetBytes("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + field.Key + "\"\r\n\r\n" + field.Value + "\r\n");
				body.Write(part, 0, part.Length);
			}
			byte[] head = Encoding.UTF8.GetBytes("--" + boundary + "\r\nContent-Disposition: form-data; name=\"" + fileField + "\"; filename=\"" + fileName
				+ "\"\r\nContent-Type: application/octet-stream\r\n\r\n");
			body.Write(head, 0, head.Length);
			body.Write(file, 0, file.Length);
			byte[] end = Encoding.UTF8.GetBytes("\r\n--" + boundary + "--\r\n");
			body.Write(end, 0, end.Length);
			return Send(Url, "multipart/form-data; boundary=" + boundary, body.ToArray());
		}

		/// <summary>The current page's hidden fields, with the given name/value pairs over them.</summary>
		private Dictionary<string, string> Fields(string[] nameValues)
		{
			Dictionary<string, string> fields = new Dictionary<string, string>();
			foreach (Match m in Regex.Matches(Html, "<input[^>]*type=\"hidden\"[^>]*>", RegexOptions.IgnoreCase))
			{
				Match name = Regex.Match(m.Value, "name=\"([^\"]*)\"");
				Match value = Regex.Match(m.Value, "value=\"([^\"]*)\"");
				if (name.Success)
					fields[name.Groups[1].Value] = value.Success ? HttpUtility.HtmlDecode(value.Groups[1].Value) : "";
			}
			for (int i = 0; i < nameValues.Length; i += 2)
				fields[nameValues[i]] = nameValues[i + 1];
			return fields;
		}

		/// <summary>GETs the url, or POSTs the body when there is one.</summary>
		private string Send(string url, string contentType, byte[] body)
		{
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
			request.CookieContainer = cookies;
			request.UserAgent = UserAgent;
			if (body != null)
			{
				request.Method = "POST";
				request.ContentType = contentType;
				using (Stream s = request.GetRequestStream())
					s.Write(body, 0, body.Length);
			}
			using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
			using (StreamReader reader = new StreamReader(response.GetResponseStream(), Charset))
			{
				Url = response.ResponseUri.ToString();
				Html = reader.ReadToEnd();
			}
			return Html;
		}

	}

	/// <summary>
	/// Reads what the pages wrote, straight from the database.
	/// </summary>
	public static class Db
	{
		/// <summary>The first row the query returns, or null.</summary>
		public static DataRow Row(string sql)
		{
			using (DBAccess db = new DBAccess())
			{
				DataTable dt = db.RunProcedure(sql, "row");
				return dt.Rows.Count == 0 ? null : dt.Rows[0];
			}
		}
	}

	/// <summary>
	/// Names that no other test has used, for the rows the tests make in the shared database.
	/// </summary>
	public static class Unique
	{
		private static int count;

		public static string Name(string prefix)
		{
			return prefix + DateTime.Now.Ticks % 100000000 + (++count);
		}
	}
}
