/*
 * Loads the FriendChar master table into the static Masters array, from a bundled resource or a
 * download. After either load, ReplaceString turns each ':' in text into a CRLF line break.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using System.Collections.Generic;

using LitJson;

public class FriendCharData
{
		public static FriendCharData[] Masters;
		public int id;
		public string name;
		public string text;
		public int rare;
		public int stage;
		public string title2;
		public int star2;
		public string subName;
	
		// マスター読み込み
		public static void LoadMasters()
		{
				// Once Masters is set, this loader does not read the resource again.
				if(Masters != null)
				{
						return ;
				}
				TextAsset textAsset = Resources.Load<TextAsset>("FriendChar");
				Masters = JsonMapper.ToObject<FriendCharData[]>(textAsset.text);
		ReplaceString();
		}
	
		// マスター読み込み
		public static IEnumerator loadFromWWW()
		{
		Debug.Log(" ------------- dwstart ------------");
				string dataUrl = "https://assets.gamedata.example/res/mother/data/FriendChar.txt?" + TimeHelper.TickSec();
				WWW www = new WWW(dataUrl);
	
				yield return www;
	
				// A failed download leaves Masters unchanged, and ReplaceString is skipped along
				// with it.
				if(www.error == null)
				{
						Masters = JsonMapper.ToObject<FriendCharData[]>(www.text);
			ReplaceString();
				}
		}
	
	
		// 置換文字列
	public static void ReplaceString()
	{
		List<FriendCharData> list = new List<FriendCharData>();
		foreach(FriendCharData data in Masters)
		{
			data.text = data.text.Replace(":","\r\n");
			list.Add(data);
		}
		Masters = list.ToArray();
	}
	
		public static FriendCharData MasterByID(int id)
		{
				return Masters.Where(m => m.id == id).FirstOrDefault();
		}
	
		public FriendCharData GetNext()
		{
				// Returns the next row by id, whatever the array order, or null after the highest
				// id.
				return Masters.Where(m => m.id > id).OrderBy(m => m.id).FirstOrDefault();
		}
}
