// Stand-in for the market price server that src/PriceHttpRequest.cs calls (the real one cannot be
// had here). A plain local stand-in, not the real service: a small HTTP/1.1 server on 127.0.0.1 that
// answers /market/priceoverview/?appid=730&market_hash_name=NAME from a listings file.
//
// Usage: Market [PORT [PRICE_FILE]]   PORT 0 (the default) takes any free port; PRICE_FILE defaults
// to prices.txt beside the program. The file has one listing per line, "MARKET NAME<TAB>PRICE" (dot
// decimal); a name may have several listings; blank lines and lines starting with '#' are skipped.
// At start it prints "Market listening on 127.0.0.1:PORT" (the real port), then one line per request.
// The game reaches it as an HTTP proxy (http_proxy=http://127.0.0.1:PORT), so both the absolute
// request target of a proxy request and the plain origin form are accepted.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

public static class Program
{
	static Dictionary<string, List<decimal>> listings = new Dictionary<string, List<decimal>>();

	public static async Task Main(string[] args)
	{
		int port = args.Length > 0 ? int.Parse(args[0], CultureInfo.InvariantCulture) : 0;
		string path = args.Length > 1 ? args[1] : Path.Combine(AppContext.BaseDirectory, "prices.txt");
		LoadListings(path);

		var listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		Console.WriteLine("Market listening on 127.0.0.1:{0}", ((IPEndPoint)listener.LocalEndpoint).Port);

		while (true)
		{
			TcpClient client = await listener.AcceptTcpClientAsync();
			_ = Task.Run(() => Serve(client));
		}
	}

	static void LoadListings(string path)
	{
		if (!File.Exists(path))
		{
			Console.Error.WriteLine("Market: price file {0} not found, no listings", path);
			return;
		}
		int count = 0;
		foreach (string raw in File.ReadAllLines(path, Encoding.UTF8))
		{
			string line = raw.TrimEnd('\r', '\n');
			if (line.Trim().Length == 0 || line.StartsWith("#"))
				continue;
			int tab = line.LastIndexOf('\t');
			decimal price;
			if (tab <= 0 || !decimal.TryParse(line.Substring(tab + 1).Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out price))
			{
				Console.Error.WriteLine("Market: skipped bad line: {0}", line);
				continue;
			}
			string name = line.Substring(0, tab).Trim();
			List<decimal> prices;
			if (!listings.TryGetValue(name, out prices))
				listings[name] = prices = new List<decimal>();
			prices.Add(price);
			count++;
		}
		Console.WriteLine("Market: {0} listings of {1} names from {2}", count, listings.Count, path);
	}

	static async Task Serve(TcpClient client)
	{
		try
		{
			using (client)
			using (NetworkStream stream = client.GetStream())
			{
				string head = await ReadHead(stream);
				if (head == null)
					return;
				string requestLine = head.Split("\r\n")[0];
				string[] parts = requestLine.Split(' ');
				string target = parts.Length > 1 ? parts[1] : "/";
				string name = GetName(target);
				string answer = Answer(name);
				Console.WriteLine("{0} -> {1}", name ?? "(no name) " + target, answer);

				byte[] body = Encoding.UTF8.GetBytes(answer);
				string headers = "HTTP/1.1 200 OK\r\n" +
					"Content-Type: application/json; charset=utf-8\r\n" +
					"Content-Length: " + body.Length + "\r\n" +
					"Connection: close\r\n\r\n";
				byte[] headBytes = Encoding.ASCII.GetBytes(headers);
				await stream.WriteAsync(headBytes, 0, headBytes.Length);
				await stream.WriteAsync(body, 0, body.Length);
				await stream.FlushAsync();
			}
		}
		catch (Exception e)
		{
			Console.Error.WriteLine("Market: connection failed: {0}", e.Message);
		}
	}

	// Reads the request line and headers, up to the empty line (a GET has no body).
	static async Task<string> ReadHead(NetworkStream stream)
	{
		var data = new List<byte>();
		byte[] buffer = new byte[4096];
		while (data.Count < 65536)
		{
			int n = await stream.ReadAsync(buffer, 0, buffer.Length);
			if (n == 0)
				break;
			for (int i = 0; i < n; i++)
				data.Add(buffer[i]);
			string text = Encoding.UTF8.GetString(data.ToArray());
			if (text.Contains("\r\n\r\n") || text.Contains("\n\n"))
				return text.Replace("\r\n", "\n").Replace("\n", "\r\n");
		}
		return data.Count > 0 ? Encoding.UTF8.GetString(data.ToArray()) : null;
	}

	// Takes market_hash_name from "http://host/path?query" (proxy form) or "/path?query".
	static string GetName(string target)
	{
		int scheme = target.IndexOf("://");
		if (scheme >= 0)
		{
			int slash = target.IndexOf('/', scheme + 3);
			target = slash >= 0 ? target.Substring(slash) : "/";
		}
		int q = target.IndexOf('?');
		string path = q >= 0 ? target.Substring(0, q) : target;
		if (path.TrimEnd('/') != "/market/priceoverview" || q < 0)
			return null;
		foreach (string pair in target.Substring(q + 1).Split('&'))
		{
			int eq = pair.IndexOf('=');
			if (eq > 0 && pair.Substring(0, eq) == "market_hash_name")
				return Uri.UnescapeDataString(pair.Substring(eq + 1));
		}
		return null;
	}

	static string Answer(string name)
	{
		List<decimal> prices;
		if (name == null || !listings.TryGetValue(name, out prices))
			return "{\"success\":false}";
		var sorted = new List<decimal>(prices);
		sorted.Sort();
		int n = sorted.Count;
		decimal median = n % 2 == 1 ? sorted[n / 2] : (sorted[n / 2 - 1] + sorted[n / 2]) / 2;
		return string.Format(CultureInfo.InvariantCulture,
			"{{\"success\":true,\"lowest_price\":\"${0:0.00}\",\"volume\":\"{1}\",\"median_price\":\"${2:0.00}\"}}",
			sorted[0], n, median);
	}
}
