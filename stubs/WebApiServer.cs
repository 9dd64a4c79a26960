// Stand-in for the kit's web API: a small HTTP server on 127.0.0.1 at a free port. The licence check
// always refuses, receipts are not verified unless a test sets receiptStatus = "ok", events are kept.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Stubs
{
	public class WebApiServer : IDisposable
	{
		// "http://127.0.0.1:<port>/"; a service's URL is baseUrl + service + ".php".
		public readonly string baseUrl;
		// Set to "ok" to have receipts verified.
		public volatile string receiptStatus;

		private readonly HttpListener listener = new HttpListener();
		private readonly List<Dictionary<string, string>> eventList = new List<Dictionary<string, string>>();
		private readonly List<string> pathList = new List<string>();

		// Starts serving at once.
		public WebApiServer()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			baseUrl = "http://127.0.0.1:" + port + "/";
			listener.Prefixes.Add(baseUrl);
			listener.Start();
			Thread thread = new Thread(Serve);
			thread.IsBackground = true;
			thread.Start();
		}

		// Fields of each /event_registration.php request, in arrival order (a copy).
		public List<Dictionary<string, string>> events
		{
			get { lock (eventList) return new List<Dictionary<string, string>>(eventList); }
		}

		// Path of every request, in arrival order (a copy).
		public List<string> requests
		{
			get { lock (pathList) return new List<string>(pathList); }
		}

		public void Dispose()
		{
			listener.Close();
		}

		private void Serve()
		{
			while (true)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				try
				{
					Answer(context);
				}
				catch (Exception)
				{
				}
			}
		}

		private void Answer(HttpListenerContext context)
		{
			HttpListenerRequest request = context.Request;
			string path = request.Url.AbsolutePath;
			lock (pathList) pathList.Add(path);
			using (StreamReader reader = new StreamReader(request.InputStream))
				reader.ReadToEnd();

			string body = null;
			if (path == "/customer_validation.php")
			{
				body = "{\"status\":\"inactive\"}";
			}
			else if (path.EndsWith("_verify_receipt.php"))
			{
				body = receiptStatus == "ok" ? "{\"status\":\"ok\"}" : "{\"status\":\"error\",\"msg\":\"Receipt not verified\"}";
			}
			else if (path == "/event_registration.php")
			{
				Dictionary<string, string> fields = new Dictionary<string, string>();
				foreach (string key in request.QueryString.AllKeys)
				{
					if (key != null) fields[key] = request.QueryString[key];
				}
				lock (eventList) eventList.Add(fields);
				body = "{\"status\":\"ok\"}";
			}

			HttpListenerResponse response = context.Response;
			response.StatusCode = body == null ? 404 : 200;
			byte[] bytes = Encoding.UTF8.GetBytes(body ?? "Not found");
			response.ContentType = body == null ? "text/plain" : "application/json";
			response.ContentLength64 = bytes.Length;
			response.OutputStream.Write(bytes, 0, bytes.Length);
			response.Close();
		}
	}
}
