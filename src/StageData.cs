/*
 * Loads the Stage master table of per-stage names, texts, images and sound names into the static
 * Masters array, from a bundled resource or a download. Rows are found by id.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using System.Collections.Generic;

using LitJson;

public class StageData
{
		public static StageData[] Masters;
		public int id;
		public string name;
		public int clearpoint;
		public string bgimage;
		public string description;
		public string shareText;
		public string attackSE1;
		public string attackSE2;
		public string loadingText;
	
		// マスター読み込み
		public static void LoadMasters()
		{
				// Keeps a table that is already loaded. Only loadFromWWW overwrites one.
				if(Masters != null)
				{
						return ;
				}
				TextAsset textAsset = Resources.Load<TextAsset>("Stage");
				Masters = JsonMapper.ToObject<StageData[]>(textAsset.text);
		}
	
		// マスター読み込み
		public static IEnumerator loadFromWWW()
		{
		Debug.Log(" ------------- dwstart ------------");
				string dataUrl = "https://assets.gamedata.example/res/mother/data/Stage.txt?" + TimeHelper.TickSec();
				WWW www = new WWW(dataUrl);
	
				yield return www;
	
				// On error Masters is left untouched.
				if(www.error == null)
				{
						Masters = JsonMapper.ToObject<StageData[]>(www.text);
				}
		}
	
		public static StageData MasterByID(int id)
		{
				return Masters.Where(m => m.id == id).FirstOrDefault();
		}
	
		public StageData GetNext()
		{
				// Null when this row has the highest id.
				return Masters.Where(m => m.id > id).OrderBy(m => m.id).FirstOrDefault();
		}
}
