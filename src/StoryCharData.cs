/*
 * Loads the StoryChar master table into the static Masters array, from a bundled resource or a
 * download. After either load, ReplaceString turns each ':' in text into a CRLF line break before
 * rows are looked up by id.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using System.Collections.Generic;

using LitJson;

public class StoryCharData
{
		public static StoryCharData[] Masters;
		public int id;
		public string name;
		public string text;
		public int image;
		public int rare;
		public int stage;
		public string title2;
		public int star2;
		public string subName;
		public string shareText;

		// マスター読み込み
		public static void LoadMasters()
		{
				if(Masters != null)
				{
						return ;
				}
		TextAsset textAsset = Resources.Load<TextAsset>("StoryChar");
				Masters = JsonMapper.ToObject<StoryCharData[]>(textAsset.text);
		ReplaceString();
		}
	
		// マスター読み込み
		public static IEnumerator loadFromWWW()
		{
		Debug.Log(" ------------- dwstart ------------");
				string dataUrl = "https://assets.gamedata.example/res/mother/data/StoryChar.txt?" + TimeHelper.TickSec();
				WWW www = new WWW(dataUrl);
	
				yield return www;
	
				if(www.error == null)
				{
						Masters = JsonMapper.ToObject<StoryCharData[]>(www.text);
			ReplaceString();
				}
		}
	
		// 置換文字列
	public static void ReplaceString()
	{
		// Rewrites each text in place. It must run only after Masters is assigned, as both loaders
		// do.
		List<StoryCharData> list = new List<StoryCharData>();
		foreach(StoryCharData data in Masters)
		{
			data.text = data.text.Replace(":","\r\n");
			list.Add(data);
		}
		Masters = list.ToArray();
	}
	
		public static StoryCharData MasterByID(int id)
		{
				return Masters.Where(m => m.id == id).FirstOrDefault();
		}
	
		/// <summary>
		/// Returns the next larger id regardless of array order, or null past the highest id.
		/// </summary>
		public StoryCharData GetNext()
		{
				return Masters.Where(m => m.id > id).OrderBy(m => m.id).FirstOrDefault();
		}
}
