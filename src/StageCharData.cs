/*
 * Loads the StageChar master table into the static Masters array, from a bundled resource or a
 * download. Each row pairs a stage and target with a character id and with width, height and y
 * values.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using System.Collections.Generic;

using LitJson;

public class StageCharData
{
		public static StageCharData[] Masters;
		public int id;
		public int stage;		//ステージ
		public int target;		//ターゲット
		public int charId;		//キャラクターID
		public double width;
		public double height;
		public double y;
	
		// マスター読み込み
		public static void LoadMasters()
		{
				if(Masters != null)
				{
						return ;
				}
				TextAsset textAsset = Resources.Load<TextAsset>("StageChar");
				Masters = JsonMapper.ToObject<StageCharData[]>(textAsset.text);
		}
	
		// マスター読み込み
		public static IEnumerator loadFromWWW()
		{
		Debug.Log(" ------------- dwstart ------------");
				string dataUrl = "https://assets.gamedata.example/res/mother/data/StageChar.txt?" + TimeHelper.TickSec();
				WWW www = new WWW(dataUrl);
	
				yield return www;
	
				if(www.error == null)
				{
						Masters = JsonMapper.ToObject<StageCharData[]>(www.text);
				}
		}
	
		/// <summary>
		/// Returns the whole first matching row, not just its charId, or null when no row has that
		/// stage and target. Each call writes a debug log line.
		/// </summary>
		public static StageCharData GetCharId(int stage, int target)
		{
		Debug.Log("GetCharId stage:"+stage+"   target:"+target);
				return Masters.Where(m => m.stage == stage && m.target == target).FirstOrDefault();
		}

		public static StageCharData[] GetByStage(int stage)
		{
				// Returns all rows of the stage, which may be an empty array.
				return Masters.Where(m => m.stage == stage).ToArray();
		}

		public static StageCharData MasterByID(int id)
		{
				return Masters.Where(m => m.id == id).FirstOrDefault();
		}
	
		public StageCharData GetNext()
		{
				return Masters.Where(m => m.id > id).OrderBy(m => m.id).FirstOrDefault();
		}
}
