using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Backend.Tests.Jobs
{
	/// <summary>A request the local HTTP listener took: method, path with query, headers and body.</summary>
	public class TakenRequest
	{
		public string Method, PathAndQuery, Body, ContentType;
		public WebHeaderCollection Headers;
	}

	/// <summary>An HTTP listener on 127.0.0.1 that answers every request through the test's function and keeps what it took.</summary>
	public sealed class LocalHttp : IDisposable
	{
		private readonly HttpListener listener = new HttpListener();
		/// <summary>
		/// Filled by the listener task and read by the test; arrival order is kept, so ToArray
		/// follows the order in which requests came in.
		/// </summary>
		public readonly ConcurrentQueue<TakenRequest> Requests = new ConcurrentQueue<TakenRequest>();
		public string Url { get; }

		public LocalHttp(Func<TakenRequest, Tuple<int, string>> answer)
		{
			// The prefix needs a fixed port, found by binding and releasing port 0.
			int port = LocalServer.FreePort();
			Url = "http://127.0.0.1:" + port + "/";
			listener.Prefixes.Add(Url);
			listener.Start();
			// One request at a time: each is answered in full before the next GetContext.
			Task.Run(() =>
			{
				while (listener.IsListening)
				{
					HttpListenerContext context;
					// GetContext throws once Dispose closes the listener; returning ends the task.
					try { context = listener.GetContext(); }
					catch (Exception) { return; }
					var taken = new TakenRequest { Method = context.Request.HttpMethod, PathAndQuery = context.Request.Url.PathAndQuery, ContentType = context.Request.ContentType, Headers = (WebHeaderCollection)context.Request.Headers };
					using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
						taken.Body = reader.ReadToEnd();
					Requests.Enqueue(taken);
					Tuple<int, string> reply = answer(taken);
					byte[] bytes = Encoding.UTF8.GetBytes(reply.Item2 ?? "");
					context.Response.StatusCode = reply.Item1;
					context.Response.ContentLength64 = bytes.Length;
					context.Response.OutputStream.Write(bytes, 0, bytes.Length);
					context.Response.Close();
				}
			});
		}

		public void Dispose()
		{
			listener.Close();
		}
	}

	/// <summary>An SMTP sink on 127.0.0.1: takes every message (no auth, no TLS) and keeps its data.</summary>
	public sealed class LocalSmtp : IDisposable
	{
		/// <summary>
		/// Port 0 lets the system pick a free port, read back from LocalEndpoint after Start.
		/// </summary>
		private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		public readonly ConcurrentQueue<string> Messages = new ConcurrentQueue<string>();
		public int Port { get; }
		public int Connections;

		/// <param name="mailFromReply">the reply to MAIL FROM, e.g. "553 5.7.1 Relay access denied" to refuse the sender</param>
		public LocalSmtp(string mailFromReply = "250 OK")
		{
			listener.Start();
			Port = ((IPEndPoint)listener.LocalEndpoint).Port;
			// One task serves connections in turn; a second client waits until the first sends
			// QUIT, disconnects or stays silent for 10 s.
			Task.Run(() =>
			{
				while (true)
				{
					TcpClient client;
					try { client = listener.AcceptTcpClient(); }
					catch (Exception) { return; }
					Interlocked.Increment(ref Connections);
					using (client)
					using (var stream = client.GetStream())
					using (var reader = new StreamReader(stream, Encoding.ASCII))
					using (var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
					{
						// A silent client makes ReadLine throw an IOException, caught below, which
						// frees the task for the next connection.
						stream.ReadTimeout = 10000;
						writer.WriteLine("220 localhost");
						string line;
						try
						{
							while ((line = reader.ReadLine()) != null)
							{
								// The first four characters in upper case, so "ehlo x" matches
								// EHLO; other verbs such as RCPT get the plain 250 OK.
								string verb = line.Length >= 4 ? line.Substring(0, 4).ToUpperInvariant() : line.ToUpperInvariant();
								if (verb == "EHLO" || verb == "HELO") writer.WriteLine("250 localhost");
								else if (verb == "MAIL") writer.WriteLine(mailFromReply);
								else if (verb == "DATA")
								{
									writer.WriteLine("354 go on");
									var data = new StringBuilder();
									// Lines up to the lone dot form the message; the dot itself is
									// not kept.
									while ((line = reader.ReadLine()) != null && line != ".")
										data.AppendLine(line);
									Messages.Enqueue(data.ToString());
									writer.WriteLine("250 queued");
								}
								else if (verb == "QUIT") { writer.WriteLine("221 bye"); break; }
								else writer.WriteLine("250 OK");
							}
						}
						catch (IOException) { }
					}
				}
			});
		}

		public void Dispose()
		{
			listener.Stop();
		}
	}

	/// <summary>A small passive-mode FTP server on 127.0.0.1 keeping stored files in memory (user "ftpuser", password given).</summary>
	public sealed class LocalFtp : IDisposable
	{
		private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		/// <summary>
		/// Keyed by absolute path such as "/in/a.csv"; tests may put entries here first to act as
		/// files already on the server.
		/// </summary>
		public readonly ConcurrentDictionary<string, byte[]> Files = new ConcurrentDictionary<string, byte[]>();
		public int Port { get; }

		public LocalFtp(string password)
		{
			listener.Start();
			Port = ((IPEndPoint)listener.LocalEndpoint).Port;
			Task.Run(() =>
			{
				while (true)
				{
					TcpClient client;
					try { client = listener.AcceptTcpClient(); }
					catch (Exception) { return; }
					// Each session runs on a task of its own, unlike LocalSmtp.
					Task.Run(() => Serve(client, password));
				}
			});
		}

		private void Serve(TcpClient client, string password)
		{
			// Per session: the working folder, the last PASS argument, and the passive listener
			// that PASV opens for the next STOR.
			string folder = "/", pass = null;
			TcpListener data = null;
			using (client)
			using (var stream = client.GetStream())
			using (var reader = new StreamReader(stream, Encoding.ASCII))
			using (var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
			{
				stream.ReadTimeout = 10000;
				writer.WriteLine("220 ready");
				string line;
				try
				{
					while ((line = reader.ReadLine()) != null)
					{
						int space = line.IndexOf(' ');
						string verb = (space < 0 ? line : line.Substring(0, space)).ToUpperInvariant(), arg = space < 0 ? "" : line.Substring(space + 1);
						// The folder always ends in "/": after "CWD in", "STOR a.csv" gives
						// "/in/a.csv", while an argument starting with "/" is kept as it is.
						string path = arg.StartsWith("/") ? arg : folder + arg;
						switch (verb)
						{
							case "USER": writer.WriteLine("331 password please"); break;
							case "PASS": pass = arg; writer.WriteLine(arg == password ? "230 logged in" : "530 Login incorrect."); break;
							case "FEAT": writer.WriteLine("211-Features:"); writer.WriteLine(" SIZE"); writer.WriteLine("211 End"); break;
							case "PWD": writer.WriteLine("257 \"" + folder + "\""); break;
							case "CWD": folder = path.EndsWith("/") ? path : path + "/"; writer.WriteLine("250 ok"); break;
							case "SIZE":
								byte[] file;
								writer.WriteLine(Files.TryGetValue(path, out file) ? "213 " + file.Length : "550 " + arg + ": No such file."); break;
							case "PASV":
								data = new TcpListener(IPAddress.Loopback, 0);
								data.Start();
								int port = ((IPEndPoint)data.LocalEndpoint).Port;
								// The port goes as high and low bytes: 40000 gives 156,64, since
								// 156 × 256 + 64 = 40000.
								writer.WriteLine("227 Entering Passive Mode (127,0,0,1," + (port / 256) + "," + (port % 256) + ")"); break;
							case "STOR":
								if (pass != password || data == null) { writer.WriteLine("530 not logged in"); break; }
								writer.WriteLine("150 go on");
								// Blocks until the client opens the data connection and reads
								// until it closes it, then replaces any stored bytes, so a short
								// file is overwritten whole.
								using (TcpClient upload = data.AcceptTcpClient())
								using (var content = new MemoryStream())
								{
									upload.GetStream().CopyTo(content);
									Files[path] = content.ToArray();
								}
								// Cleared, so each STOR needs a PASV of its own.
								data.Stop();
								data = null;
								writer.WriteLine("226 stored"); break;
							case "QUIT": writer.WriteLine("221 bye"); return;
							// Refusing these leaves passive mode as the only way to move data.
							case "EPSV": case "EPRT": case "PORT": case "MLSD": case "MLST": writer.WriteLine("502 not here"); break;
							default: writer.WriteLine("200 ok"); break;
						}
					}
				}
				catch (IOException) { }
			}
		}

		public void Dispose()
		{
			listener.Stop();
		}
	}

	public static class LocalServer
	{
		/// <summary>
		/// Returns the port the system gave a listener that is stopped again, leaving the number
		/// for the caller to bind.
		/// </summary>
		public static int FreePort()
		{
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return port;
		}

		public static bool Listening(int port)
		{
			try { using (new TcpClient("127.0.0.1", port)) return true; }
			catch (SocketException) { return false; }
		}

		/// <summary>
		/// Starts a server program under "timeout 120", which bounds its life should the run die, and waits up to 5 s
		/// until it answers on 127.0.0.1:port.
		/// </summary>
		public static Process StartProgram(string commandLine, int port)
		{
			Process server = Process.Start(new ProcessStartInfo("timeout", "120 " + commandLine) { UseShellExecute = false });
			for (int i = 0; i < 50 && !Listening(port); i++)
				Thread.Sleep(100);
			// After 50 polls 100 ms apart, a port still closed stops the program before the throw,
			// so it does not outlive the test.
			if (!Listening(port))
			{
				StopProgram(server);
				throw new TimeoutException(commandLine + " did not listen on " + port);
			}
			return server;
		}

		/// <summary>Stops a program StartProgram started: timeout hands its TERM on to the server.</summary>
		public static void StopProgram(Process server)
		{
			// kill sends TERM to the timeout process; each wait is capped at 5 s.
			if (!server.HasExited)
				Process.Start("kill", server.Id.ToString()).WaitForExit(5000);
			server.WaitForExit(5000);
		}
	}
}
