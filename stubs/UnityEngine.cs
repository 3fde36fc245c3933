// Plain stand-in for the parts of the Unity engine that the scripts in src/ call; the engine itself
// is not rebuilt. Resources reads the bundled text files beside the running program, WWW fetches
// over HTTP from the host that ASSET_HOST names on this machine, Debug writes to standard output,
// and MonoBehaviour runs a coroutine to its end at once.
using System;
using System.Collections;
using System.IO;
using System.Net.Http;

namespace UnityEngine
{
	public class MonoBehaviour
	{
		public void StartCoroutine(IEnumerator routine)
		{
			while(routine.MoveNext())
			{
			}
		}
	}

	public class TextAsset
	{
		public string text;
	}

	public static class Resources
	{
		// Reads Resources/<name>.txt beside the program; null when there is no such file.
		public static T Load<T>(string name) where T : TextAsset, new()
		{
			string path = Path.Combine(AppContext.BaseDirectory, "Resources", name + ".txt");
			if(!File.Exists(path))
			{
				return null;
			}
			T asset = new T();
			asset.text = File.ReadAllText(path);
			return asset;
		}
	}

	public class WWW
	{
		static readonly HttpClient client = new HttpClient();

		public string text;
		public string error;

		// The URL's scheme and host give way to ASSET_HOST, so the host named in the code is never
		// looked up; path and query stay.
		public WWW(string url)
		{
			string host = Environment.GetEnvironmentVariable("ASSET_HOST") ?? "http://127.0.0.1:8080";
			string local = host.TrimEnd('/') + new Uri(url).PathAndQuery;
			try
			{
				using(HttpResponseMessage response = client.GetAsync(local).GetAwaiter().GetResult())
				{
					if(response.IsSuccessStatusCode)
					{
						text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
					}
					else
					{
						error = (int)response.StatusCode + " " + response.ReasonPhrase;
					}
				}
			}
			catch(HttpRequestException e)
			{
				error = e.Message;
			}
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}
}
