/*
 * Runs four groups of small game utilities and prints each result: region codes for a set of
 * country codes, URLs passed through the IPv4-to-IPv6 converter, effect buff paths chosen for
 * different actors, and a TCP connection made through HttpConnection. The buff paths need
 * Host.Boot with the shop tables first, since Buff reads table rows through DCTableManager. The
 * connection part opens a loopback listener on a port the system picks, writes three bytes through
 * the client, disposes it, and reads them on the accepted side. After the listener stops,
 * ConnectError tries the same port again to show the failure.
 */
using System;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using DCUtil;
using HTTP;

/// <summary>The small utilities: region codes, IPv4 URLs to IPv6, effect buff paths and the TCP connection.</summary>
public static class UtilsJob
{
	[Job("utils", "small utilities: region codes, IPv4 URL to IPv6, effect buff paths, TCP connection on 127.0.0.1")]
	public static void Run()
	{
		Console.WriteLine("-- GetRegionCodeByCountryCode");
		foreach (string country in new[] { "KR", "FR", "US", "BR", "AQ", "NA", "AF", "AS", "ZZ" })
			Console.WriteLine("  " + country + " -> " + DCLocationUtil.GetRegionCodeByCountryCode(country));

		Console.WriteLine("-- IPv4ToIPv6Converter");
		foreach (string url in new[] { "http://10.20.0.5:8080/api", "http://192.168.1.1:80/", "http://[::1]:80/", "http://localhost:8080/", "http://10.0.0.7/api" })
			Console.WriteLine("  " + url + " -> \"" + DCNetworkUtil.IPv4ToIPv6Converter(url) + "\"");

		Console.WriteLine("-- GetEffectBuffPath");
		Host.Boot("shop-settings.json", "shop-tables.json");
		// Rows 1, 2 and 3 of the loaded effect buff table; each is tried below with the actors its
		// type is printed beside.
		EffectBuffData size = Buff(1), updown = Buff(2), common = Buff(3);
		foreach (DCEffectExData.EBodySize body in new[] { DCEffectExData.EBodySize.L, DCEffectExData.EBodySize.M, DCEffectExData.EBodySize.S })
			Console.WriteLine("  " + size.GetEffectBuffType() + " actor " + body + ": " + DCTableUtil.GetEffectBuffPath(size, SizedActor(body)));
		// This actor has no DCEffectExData, unlike those made by SizedActor, so it shows the path
		// taken when the body size is absent.
		Console.WriteLine("  " + size.GetEffectBuffType() + " actor without effect data: " + DCTableUtil.GetEffectBuffPath(size, new GameObject("Plain").AddComponent<DCActor>()));
		Console.WriteLine("  " + size.GetEffectBuffType() + " no actor: " + DCTableUtil.GetEffectBuffPath(size, null));
		// The actor is buffed on the same logic the row names, once by 1.2 and once by 0.8, so the
		// two lines set a raise beside a cut.
		Console.WriteLine("  " + updown.GetEffectBuffType() + " actor " + updown.GetBuffLogic() + " x1.2: " + DCTableUtil.GetEffectBuffPath(updown, BuffedActor(updown.GetBuffLogic(), 1.2f)));
		Console.WriteLine("  " + updown.GetEffectBuffType() + " actor " + updown.GetBuffLogic() + " x0.8: " + DCTableUtil.GetEffectBuffPath(updown, BuffedActor(updown.GetBuffLogic(), 0.8f)));
		Console.WriteLine("  " + updown.GetEffectBuffType() + " no actor: " + DCTableUtil.GetEffectBuffPath(updown, null));
		Console.WriteLine("  " + common.GetEffectBuffType() + " actor S: " + DCTableUtil.GetEffectBuffPath(common, SizedActor(DCEffectExData.EBodySize.S)));

		Console.WriteLine("-- HttpConnection");
		TcpListener listener;
		HttpConnection connection = ConnectToListener(out listener);
		// The port is kept because the listener is stopped before the final line connects to it
		// again.
		int port = connection.port;
		Console.WriteLine("  connected to 127.0.0.1:" + port + ": " + connection.client.Connected + "; logged \"" + EngineHost.Logs[EngineHost.Logs.Count - 1] + "\"");
		using (TcpClient accepted = listener.AcceptTcpClient())
		{
			// The write goes through connection.stream, which is assigned here from the connected
			// client.
			connection.stream = connection.client.GetStream();
			connection.stream.Write(new byte[] { (byte)'G', (byte)'E', (byte)'T' }, 0, 3);
			connection.Dispose();
			byte[] buffer = new byte[16];
			NetworkStream server = accepted.GetStream();
			int read, total = 0;
			// Reads add up until Read returns 0; with three bytes sent, total ends at 3. A full
			// 16-byte buffer would also stop the loop, since the count asked then drops to 0.
			while ((read = server.Read(buffer, total, buffer.Length - total)) > 0)
				total += read;
			Console.WriteLine("  listener read " + total + " bytes \"" + System.Text.Encoding.ASCII.GetString(buffer, 0, total) + "\", then the end of the stream after Dispose");
		}
		listener.Stop();
		Console.WriteLine("  closed port " + port + ": " + ConnectError(port));
	}

	/// <summary>A row of the effect buff table.</summary>
	public static EffectBuffData Buff(int _id)
	{
		return DCTableManager.Instance.GetConstTableData<EffectBuffData>(_id);
	}

	/// <summary>An actor whose effect data has that body size.</summary>
	public static DCActor SizedActor(DCEffectExData.EBodySize _size)
	{
		var actor = new GameObject("Actor_" + _size).AddComponent<DCActor>();
		actor.gameObject.AddComponent<DCEffectExData>().BodySize = _size;
		return actor;
	}

	/// <summary>An actor under a multiplying buff of that logic.</summary>
	public static DCActor BuffedActor(EBuffLogic _logic, float _value)
	{
		var actor = new GameObject("Buffed").AddComponent<DCActor>();
		actor.BuffManager.AddModifier(_logic, EBuffModifierOperator.multi, _value);
		return actor;
	}

	/// <summary>Opens a listener on 127.0.0.1 and connects to it with send and receive timeouts set, as the game's caller does.</summary>
	public static HttpConnection ConnectToListener(out TcpListener _listener)
	{
		// Port 0 lets the system choose a free port, which LocalEndpoint reports once Start has
		// run.
		_listener = new TcpListener(IPAddress.Loopback, 0);
		_listener.Start();
		var connection = new HttpConnection { host = "127.0.0.1", port = ((IPEndPoint)_listener.LocalEndpoint).Port, sendTimeout = 3000, receiveTimeout = 5000 };
		connection.Connect();
		return connection;
	}

	/// <summary>Connects to that port of 127.0.0.1; the error when it fails, else "connected".</summary>
	public static string ConnectError(int _port)
	{
		var connection = new HttpConnection { host = "127.0.0.1", port = _port, sendTimeout = 1000, receiveTimeout = 1000 };
		try
		{
			connection.Connect();
			// A successful attempt closes its client at once, so the probe leaves no open socket
			// behind.
			connection.client.Close();
			return "connected";
		}
		catch (SocketException e)
		{
			// The failure comes back as text, its error code and message, instead of being thrown
			// to Run.
			return e.SocketErrorCode + " (" + e.Message + ")";
		}
	}
}
