/*
 * Loads the SideStoryText master table into the static Masters array, from a bundled resource or a
 * download. Rows are looked up by id, or by stage and loop count.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using System.Collections.Generic;

using LitJson;

public class SideStoryData
{
		public static SideStoryData[] Masters;
		public int id;
		public string title;
		public string text;
		public int stage;		//ステージ
		public int loopCount;		//回数
		public string bgm;
	
		// マスター読み込み
		public static void LoadMasters()
		{
				if(Masters != null)
				{
						return ;
				}
				TextAsset textAsset = Resources.Load<TextAsset>("SideStoryText");
				Masters = JsonMapper.ToObject<SideStoryData[]>(textAsset.text);
		}
	
		// マスター読み込み
		public static IEnumerator loadFromWWW()
		{
		Debug.Log(" ------------- dwstart ------------");
				string dataUrl = "https://assets.gamedata.example/res/mother/data/SideStoryText.txt?" + TimeHelper.TickSec();
				WWW www = new WWW(dataUrl);
	
				yield return www;
	
				if(www.error == null)
				{
						Masters = JsonMapper.ToObject<SideStoryData[]>(www.text);
				}
		}
	
	
		public static SideStoryData MasterByID(int id)
		{
				return Masters.Where(m => m.id == id).FirstOrDefault();
		}
		/// <summary>
		/// Both fields must match. All matching rows come back in table order, and the result is an
		/// empty array when none do.
		/// </summary>
		public static SideStoryData[] MasterByStageAndLoopCount(int stage, int loopCount)
		{
				return Masters.Where(m => m.stage == stage && m.loopCount == loopCount).ToArray();
		}
	
		public SideStoryData GetNext()
		{
				// Returns the row with the next larger id, or null at the end.
				return Masters.Where(m => m.id > id).OrderBy(m => m.id).FirstOrDefault();
		}
}
