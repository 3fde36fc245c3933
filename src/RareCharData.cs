/*
 * Loads the RareChar master table into the static Masters array, from a bundled resource or a
 * download. After either load, each ':' in text is rewritten to a CRLF line break. Rows can then
 * be filtered by rarity or found by id.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using System.Collections.Generic;

using LitJson;

public class RareCharData
{
		public static RareCharData[] Masters;
		public int id;
		public string name;
		public string subName;
		public string text;
		public string chihiro;
		public string akari;
		public int rare;
		public int turnFix;
		public int stage;
	
		// マスター読み込み
		public static void LoadMasters()
		{
				if(Masters != null)
				{
						return ;
				}
		TextAsset textAsset = Resources.Load<TextAsset>("RareChar");
				Masters = JsonMapper.ToObject<RareCharData[]>(textAsset.text);
		ReplaceString();
		}
	
		// マスター読み込み
		public static IEnumerator loadFromWWW()
		{
		Debug.Log(" ------------- dwstart ------------");
				string dataUrl = "https://assets.gamedata.example/res/mother/data/RareChar.txt?" + TimeHelper.TickSec();
				WWW www = new WWW(dataUrl);
	
				yield return www;
	
				// On error the previous table stays in place, and ReplaceString is not run.
				if(www.error == null)
				{
						Masters = JsonMapper.ToObject<RareCharData[]>(www.text);
			ReplaceString();
				}
		}
	
		// 置換文字列
	public static void ReplaceString()
	{
		// Rows are changed in place, so the rebuilt array holds the same objects in the same
		// order.
		List<RareCharData> list = new List<RareCharData>();
		foreach(RareCharData data in Masters)
		{
			data.text = data.text.Replace(":","\r\n");
			list.Add(data);
		}
		Masters = list.ToArray();
	}
	
		/// <summary>
		/// Returns all rows of that rarity in table order. An unknown rarity gives an empty array.
		/// </summary>
		public static RareCharData[] GetByRare(int rare)
		{
				return Masters.Where(m => m.rare == rare).ToArray();
		}
	
	
		public static RareCharData MasterByID(int id)
		{
				return Masters.Where(m => m.id == id).FirstOrDefault();
		}
	
		public RareCharData GetNext()
		{
				return Masters.Where(m => m.id > id).OrderBy(m => m.id).FirstOrDefault();
		}
}
