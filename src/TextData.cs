/*
 * Loads the textData master table of id and text pairs into the static Masters array, from a
 * bundled resource or a download, for lookup by id.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using System.Collections.Generic;

using LitJson;

public class TextData
{
		public static TextData[] Masters;
		public int id;
		public string text;
	
		// マスター読み込み
		public static void LoadMasters()
		{
				if(Masters != null)
				{
						return ;
				}
				TextAsset textAsset = Resources.Load<TextAsset>("textData");
				Masters = JsonMapper.ToObject<TextData[]>(textAsset.text);
		}
	
		// マスター読み込み
		public static IEnumerator loadFromWWW()
		{
		Debug.Log(" ------------- dwstart ------------");
				string dataUrl = "https://assets.gamedata.example/res/mother/data/textData.txt?" + TimeHelper.TickSec();
				WWW www = new WWW(dataUrl);
	
				yield return www;
	
				// A failed request keeps whatever table was already there.
				if(www.error == null)
				{
						Masters = JsonMapper.ToObject<TextData[]>(www.text);
				}
		}
	
		public static TextData MasterByID(int id)
		{
				return Masters.Where(m => m.id == id).FirstOrDefault();
		}
	
		public TextData GetNext()
		{
				// Null after the highest id.
				return Masters.Where(m => m.id > id).OrderBy(m => m.id).FirstOrDefault();
		}
}
