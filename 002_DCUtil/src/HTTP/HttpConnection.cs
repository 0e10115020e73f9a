/*
 * Opens a TCP connection to a host and port with send and receive timeouts, then closes it and any
 * stream the caller assigned once disposed.
 */
using System;
using System.IO;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;

namespace HTTP
{
	public class HttpConnection : IDisposable 
	{
		public String host;
		public int port;
		public int sendTimeout;
		public int receiveTimeout;
		
		public TcpClient client;
		public Stream stream;
		
		public HttpConnection(){
		}
		/// <summary>
		/// Timeouts are copied when Connect runs, so set them first; later changes don't reach this
		/// client. Left at 0, a TcpClient timeout means wait indefinitely.
		/// </summary>
		public void Connect(){
			client = new TcpClient ();
			client.SendTimeout = sendTimeout;
			client.ReceiveTimeout = receiveTimeout;
			client.Connect (host, port);
			UnityEngine.Debug.Log("TCPClient timeout: "+client.ReceiveTimeout+" "+client.SendTimeout);
		}
		/// <summary>
		/// Null checks let Dispose run even if Connect never ran or no stream was set.
		/// </summary>
		public void Dispose(){
			if (stream != null)
				stream.Dispose();
			if (client != null)
				client.Close();
		}
	}
}
