// Replacement for UnityHTTP's Request and Response, making real requests on System.Net.Http.HttpClient,
// which honours the standard http_proxy setting.
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace HTTP
{
	public class Request
	{
		readonly string method;
		readonly string uri;
		Task task;

		public Exception exception;
		public Response response;

		public Request(string method, string uri)
		{
			this.method = method;
			this.uri = uri;
		}

		public bool isDone => task != null && task.IsCompleted;

		public void Send() => task = SendAsync();

		async Task SendAsync()
		{
			try
			{
				using var client = new HttpClient();
				using var reply = await client.SendAsync(new HttpRequestMessage(new HttpMethod(method), uri));
				response = new Response { status = (int)reply.StatusCode, Text = await reply.Content.ReadAsStringAsync() };
			}
			catch (Exception e)
			{
				exception = e;
			}
		}
	}

	public class Response
	{
		public int status;
		public string Text;
	}
}
