// Stand-in for the game's score server (bdd/addscore.php and bdd/display.php), on 127.0.0.1 and a free port.
// It keeps each posted time in a file, so a later run sees an earlier run's posts, and answers a category's
// levels as "LEVEL AVERAGE BEST" lines in whole seconds, the format HSController.GetScores reads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace Scores
{
	public sealed class ScoreServer : IDisposable
	{
		readonly HttpListener listener = new HttpListener();
		readonly string file, secret;
		readonly List<(string level, int seconds)> scores = new List<(string, int)>();

		/// <summary>The address to put before "bdd/addscore.php?" and "bdd/display.php?".</summary>
		public string Address { get; }

		/// <param name="file">Where the times are kept.</param>
		/// <param name="secret">The key the game appends before hashing a post.</param>
		public ScoreServer(string file, string secret)
		{
			this.file = file;
			this.secret = secret;
			if (File.Exists(file))
				foreach (string line in File.ReadAllLines(file))
					if (line.Split(' ') is [string level, string seconds]) scores.Add((level, int.Parse(seconds)));
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			Address = "http://127.0.0.1:" + port + "/";
			listener.Prefixes.Add(Address);
			listener.Start();
			new Thread(Serve) { IsBackground = true }.Start();
		}

		void Serve()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try { context = listener.GetContext(); }
				catch (Exception) { return; }
				(int status, string body) = Answer(context.Request.Url.AbsolutePath, context.Request.QueryString);
				byte[] bytes = Encoding.UTF8.GetBytes(body);
				context.Response.StatusCode = status;
				context.Response.ContentType = "text/plain; charset=utf-8";
				context.Response.OutputStream.Write(bytes, 0, bytes.Length);
				context.Response.Close();
			}
		}

		(int, string) Answer(string path, System.Collections.Specialized.NameValueCollection query)
		{
			lock (scores)
			{
				if (path == "/bdd/addscore.php")
				{
					string name = query["name"], score = query["score"];
					if (name == null || !int.TryParse(score, out int seconds)) return (400, "name and score wanted");
					if (query["hash"] != Md5(name + score + secret)) return (403, "wrong hash");
					scores.Add((name, seconds));
					File.AppendAllText(file, name + " " + seconds + "\n");
					return (200, "ok");
				}
				if (path == "/bdd/display.php")
				{
					string prefix = query["cat"] + "Niveau";
					var lines = scores.Where(s => s.level.StartsWith(prefix, StringComparison.Ordinal)).GroupBy(s => s.level).OrderBy(g => g.Key, StringComparer.Ordinal)
						.Select(g => g.Key + " " + (int)Math.Round(g.Average(s => s.seconds), MidpointRounding.AwayFromZero) + " " + g.Min(s => s.seconds) + "\n");
					return (200, string.Concat(lines));
				}
				return (404, "not found");
			}
		}

		static string Md5(string text) => Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(text)));

		public void Dispose() => listener.Close();
	}
}
