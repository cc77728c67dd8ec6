// Stand-in for the game's settings server (setup1.php): on a loopback port it answers every GET with the
// text of the file it is given, or 404 where the file is missing. Point http_proxy at it.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

public static class SettingsServer
{
	// Port 0 takes a free port; the port listened on is returned.
	public static int Start(int port, string file)
	{
		var listener = new TcpListener(IPAddress.Loopback, port);
		listener.Start();
		Task.Run(() => Serve(listener, file));
		port = ((IPEndPoint)listener.LocalEndpoint).Port;
		Console.WriteLine("[SettingsServer] serving " + file + " on 127.0.0.1:" + port);
		return port;
	}

	static async Task Serve(TcpListener listener, string file)
	{
		while (true)
		{
			using var client = await listener.AcceptTcpClientAsync();
			using var stream = client.GetStream();
			var reader = new StreamReader(stream);
			while (!string.IsNullOrEmpty(await reader.ReadLineAsync())) { }
			var found = File.Exists(file);
			var body = found ? File.ReadAllText(file) : "";
			var head = (found ? "200 OK" : "404 Not Found") + "\r\nContent-Length: " + Encoding.UTF8.GetByteCount(body);
			var reply = Encoding.UTF8.GetBytes("HTTP/1.1 " + head + "\r\nConnection: close\r\n\r\n" + body);
			await stream.WriteAsync(reply);
		}
	}
}
