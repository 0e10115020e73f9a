// Stands in for the Unity engine's WWW downloads and AssetBundle. WWW really fetches file:// and http(s)://
// URLs; a bundle here is a text file listing one asset name per line. Written from the callers in this repo.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW
	{
		static readonly HttpClient s_http = new HttpClient();
		readonly Task m_task;
		byte[] m_bytes;
		string m_error;
		AssetBundle m_bundle;

		public WWW(string url)
		{
			this.url = url;
			m_task = Task.Run(Fetch);
			EngineHost.s_fetches.Add(m_task);
		}

		async Task Fetch()
		{
			try
			{
				var uri = new Uri(url);
				if (uri.IsFile)
				{
					m_bytes = File.ReadAllBytes(uri.LocalPath);
					return;
				}
				using (var response = await s_http.GetAsync(uri))
				{
					if (response.IsSuccessStatusCode) m_bytes = await response.Content.ReadAsByteArrayAsync();
					else m_error = (int)response.StatusCode + " " + response.ReasonPhrase;
				}
			}
			catch (Exception e) { m_error = e.Message; }
		}

		public string url { get; }
		public bool isDone { get { return m_task.IsCompleted; } }
		/// <summary>Null on success; the HTTP status ("404 Not Found") or the failure's message otherwise.</summary>
		public string error { get { return isDone ? m_error : null; } }
		public byte[] bytes { get { return isDone && m_bytes != null ? m_bytes : new byte[0]; } }
		public string text { get { return Encoding.UTF8.GetString(bytes); } }

		/// <summary>The bundle made from the downloaded bytes; null until done or after a failure.</summary>
		public AssetBundle assetBundle
		{
			get
			{
				if (!isDone || m_error != null) return null;
				if (!m_bundle) m_bundle = new AssetBundle(url.Substring(url.LastIndexOf('/') + 1), text);
				return m_bundle;
			}
		}
	}

	public class AssetBundle : Object
	{
		readonly HashSet<string> m_names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

		internal AssetBundle(string name, string listing)
		{
			m_name = name;
			foreach (var line in listing.Split('\n'))
			{
				string asset = line.Trim();
				if (asset.Length == 0) continue;
				m_names.Add(asset);
				m_names.Add(Path.GetFileNameWithoutExtension(asset));
			}
		}

		/// <summary>
		/// A new prefab of that name when the bundle lists it (by path or by name without extension) and the type
		/// takes a GameObject, else null.
		/// </summary>
		public Object Load(string name, Type type)
		{
			return m_names.Contains(name) && type.IsAssignableFrom(typeof(GameObject)) ? EngineHost.CreatePrefab(name) : null;
		}
	}
}
