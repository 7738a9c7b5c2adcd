// Stand-in for the publisher's CDN and support server (no Unity counterpart), listening on 127.0.0.1 only, port
// from the first argument. A GET answers the file of that path under the server's folder (the more-games list
// new_morelist/hard/morelist.json and the blank images it names). The support reward POST
// (/VelrovoGameData/GameReward.aspx, form idx and gameid) answers the cash that grants.txt beside it grants that
// user for that game: the sum of its `gameid idx cash` lines, which are then removed (each grant is paid once),
// else 0. The player reaches it through PROGRAM_SERVER.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Web;

public class Server : IDisposable
{
	public const string REWARD_PATH = "/VelrovoGameData/GameReward.aspx";

	readonly HttpListener m_Listener = new HttpListener();
	readonly string m_Folder;
	readonly string m_Grants;

	public static int Main(string[] args)
	{
		int port;
		if (args.Length < 1 || !int.TryParse(args[0], out port))
		{
			Console.Error.WriteLine("usage: dotnet run --project stubs/Server PORT");
			return 2;
		}
		using (new Server(port, Folder, Path.Combine(Folder, "grants.txt")))
		{
			Console.WriteLine("serving " + Folder + " on http://127.0.0.1:" + port + "/ (Ctrl+C stops)");
			Thread.Sleep(Timeout.Infinite);
		}
		return 0;
	}

	/// <summary>The server's own folder (where its source is).</summary>
	public static readonly string Folder = SourceFolder();

	static string SourceFolder([CallerFilePath] string source = "") { return Path.GetDirectoryName(source); }

	public Server(int port, string folder, string grants)
	{
		m_Folder = folder;
		m_Grants = grants;
		m_Listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		m_Listener.Prefixes.Add("http://localhost:" + port + "/");
		m_Listener.Start();
		new Thread(Serve) { IsBackground = true }.Start();
	}

	void Serve()
	{
		while (m_Listener.IsListening)
		{
			HttpListenerContext c;
			try { c = m_Listener.GetContext(); }
			catch (HttpListenerException) { return; }
			catch (ObjectDisposedException) { return; }
			string path = c.Request.Url.AbsolutePath;
			byte[] body;
			if (c.Request.HttpMethod == "POST" && path == REWARD_PATH)
			{
				string form = new StreamReader(c.Request.InputStream).ReadToEnd();
				NameValueCollection f = HttpUtility.ParseQueryString(form);
				body = Encoding.UTF8.GetBytes(Pay(f["gameid"], f["idx"]).ToString());
			}
			else
			{
				string file = Path.Combine(m_Folder, Uri.UnescapeDataString(path).TrimStart('/'));
				body = File.Exists(file) ? File.ReadAllBytes(file) : null;
				if (body == null)
					c.Response.StatusCode = 404;
			}
			Console.WriteLine(c.Request.HttpMethod + " " + path + " " + c.Response.StatusCode);
			if (body != null)
				c.Response.OutputStream.Write(body, 0, body.Length);
			c.Response.Close();
		}
	}

	/// <summary>The cash granted to that user for that game; its lines are removed from the grants file.</summary>
	int Pay(string gameid, string idx)
	{
		if (!File.Exists(m_Grants))
			return 0;
		int cash = 0;
		List<string> kept = new List<string>();
		foreach (string line in File.ReadAllLines(m_Grants))
		{
			string[] parts = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			int amount;
			if (parts.Length == 3 && parts[0] == gameid && parts[1] == idx && int.TryParse(parts[2], out amount))
				cash += amount;
			else
				kept.Add(line);
		}
		File.WriteAllLines(m_Grants, kept);
		return cash;
	}

	public void Dispose() { m_Listener.Close(); }
}
