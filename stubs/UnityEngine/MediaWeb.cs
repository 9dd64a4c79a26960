// Stand-in for the game engine (UnityEngine): WWW and WWWForm, real HTTP requests on a background task. Nothing is drawn or heard.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public sealed class WWW
	{
		static readonly HttpClient client = new HttpClient();

		volatile bool done;
		string body = "";
		string failure;

		// GET url.
		public WWW(string url)
		{
			Task.Run(() => Send(url, null));
		}

		// POST postData to url as a url-encoded form.
		public WWW(string url, byte[] postData)
		{
			Task.Run(() => Send(url, postData ?? new byte[0]));
		}

		async Task Send(string url, byte[] postData)
		{
			try
			{
				HttpRequestMessage request = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, url);
				if (postData != null)
				{
					request.Content = new ByteArrayContent(postData);
					request.Content.Headers.TryAddWithoutValidation("Content-Type", "application/x-www-form-urlencoded");
				}
				using (HttpResponseMessage response = await client.SendAsync(request))
				{
					body = await response.Content.ReadAsStringAsync();
					if (!response.IsSuccessStatusCode)
						failure = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			}
			catch (Exception e)
			{
				failure = e.Message;
			}
			done = true;
		}

		public bool isDone { get { return done; } }

		// The response body; "" until done.
		public string text { get { return done ? body : ""; } }

		// null on success (and while running), else the status line or the failure message.
		public string error { get { return done ? failure : null; } }

		public static string EscapeURL(string s)
		{
			return Uri.EscapeDataString(s);
		}
	}

	public sealed class WWWForm
	{
		readonly List<string> fields = new List<string>();

		public void AddField(string fieldName, string value)
		{
			fields.Add(Uri.EscapeDataString(fieldName) + "=" + Uri.EscapeDataString(value ?? ""));
		}

		public byte[] data { get { return Encoding.UTF8.GetBytes(string.Join("&", fields)); } }
	}
}
