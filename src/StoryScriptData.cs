/*
 * Loads the StoryScript master table into the static Masters array, from a bundled resource or a
 * download. Each row holds a command with position, offset, target, time and three string
 * parameters.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using System.Collections.Generic;

using LitJson;

public class StoryScriptData
{
		public static StoryScriptData[] Masters;
		public int id;
		public string command;
		public string pos;
		public double offset;
		public int target;
		public double time;
		public string param1;
		public string param2;
		public string param3;
		public string comebackSkip;
	
		// マスター読み込み
		public static void LoadMasters()
		{
				if(Masters != null)
				{
						return ;
				}
				TextAsset textAsset = Resources.Load<TextAsset>("StoryScript");
				Masters = JsonMapper.ToObject<StoryScriptData[]>(textAsset.text);
		}
	
		// マスター読み込み
		public static IEnumerator loadFromWWW()
		{
		Debug.Log(" ------------- dwstart ------------");
				string dataUrl = "https://assets.gamedata.example/res/mother/data/StoryScript.txt?" + TimeHelper.TickSec();
				WWW www = new WWW(dataUrl);
	
				yield return www;
	
				if(www.error == null)
				{
						Masters = JsonMapper.ToObject<StoryScriptData[]>(www.text);
				}
		}
	
		/// <summary>
		/// Scans linearly for the first row with this id, or returns null.
		/// </summary>
		public static StoryScriptData MasterByID(int id)
		{
				return Masters.Where(m => m.id == id).FirstOrDefault();
		}
	
		/// <summary>
		/// Steps to the row with the next larger id, skipping gaps, so rows can be walked in id
		/// order. A null result ends the walk.
		/// </summary>
		public StoryScriptData GetNext()
		{
				return Masters.Where(m => m.id > id).OrderBy(m => m.id).FirstOrDefault();
		}
}
