/*
 * Wraps one HttpClient fixed to a server base address and sends GET and POST requests to paths
 * relative to it, returning the JSON response body deserialized as a plain object. GET failures
 * are logged and turned into null, while POST failures reach the caller as exceptions. Dispose
 * releases the client once.
 */
using net.beltero.bsl.utils;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace net.jalbevio.variable
{
	public class HttpClientUtil : IDisposable
	{
		private HttpClient httpClient;

		private bool disposedValue = false;

		public HttpClientUtil(string serverURL)
		{
			httpClient = new HttpClient();
			InitHttpClient(serverURL);
		}

		protected virtual void Dispose(bool disposing)
		{
			// The flag makes second and later Dispose calls do nothing.
			if (!disposedValue)
			{
				if (disposing)
				{
					httpClient.Dispose();
				}
				disposedValue = true;
			}
		}

		public void Dispose()
		{
			Dispose(true);
		}

		private void InitHttpClient(string url)
		{
			string url2 = url;
			// Relative paths such as "/api/v1.0/var/convert" resolve against this address; a
			// string that is not an absolute URI makes the constructor throw.
			httpClient.BaseAddress = new Uri(url2);
			httpClient.DefaultRequestHeaders.Accept.Clear();
			httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
		}

		private async Task<object> SendGet(string url)
		{
			if (httpClient == null)
			{
				return null;
			}
			object result = null;
			try
			{
				HttpResponseMessage response = await httpClient.GetAsync(url);
				if (response.IsSuccessStatusCode)
				{
					// A JSON string arrives as string and an array as JArray; a non-success status
					// leaves result null.
					object respResult = await response.Content.ReadAsAsync<object>();
					result = respResult;
				}
			}
			catch (Exception ex)
			{
				Logger.Info("SendGet Exception : {0}", ex.Message);
			}
			return result;
		}

		private async Task<object> SendPost(string url, HttpContent data)
		{
			if (httpClient == null)
			{
				return null;
			}
			HttpResponseMessage response = await httpClient.PostAsync(url, data);
			// A non-success status throws HttpRequestException here, so the check below only ever
			// sees success.
			response.EnsureSuccessStatusCode();
			object result = null;
			if (response.IsSuccessStatusCode)
			{
				object respBody = await response.Content.ReadAsAsync<object>();
				result = respBody;
			}
			return result;
		}

		public async Task<object> GetMessage(string subUrl)
		{
			return await SendGet(subUrl);
		}

		public async Task<object> PostMessage(string subUrl, HttpContent data)
		{
			return await SendPost(subUrl, data);
		}
	}
}
