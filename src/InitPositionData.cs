/*
 * Loads the InitPosition master table of per-stage start and target coordinates into the static
 * Masters array, from a bundled resource or a download. It serves per-stage lookups that are split
 * by the type field.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using System.Collections.Generic;

using LitJson;

public class InitPositionData
{
		public static InitPositionData[] Masters;
		public int id;
		public int stage;
		public int type;		//0=>player 1=>friend
		public int enemyType;
		public int turn;
		public double fromX;		//初期位置
		public double fromY;		//初期位置
		public double toX;		//初期位置
		public double toY;
	
		// マスター読み込み
		public static void LoadMasters()
		{
				if(Masters != null)
				{
						return ;
				}
				TextAsset textAsset = Resources.Load<TextAsset>("InitPosition");
				Masters = JsonMapper.ToObject<InitPositionData[]>(textAsset.text);
		}
	
		// マスター読み込み
		public static IEnumerator loadFromWWW()
		{
		Debug.Log(" ------------- dwstart ------------");
				string dataUrl = "https://assets.gamedata.example/res/mother/data/InitPosition.txt?" + TimeHelper.TickSec();
				WWW www = new WWW(dataUrl);
	
				yield return www;
	
				if(www.error == null)
				{
						Masters = JsonMapper.ToObject<InitPositionData[]>(www.text);
				}
		}
	
		/// <summary>
		/// Returns the first type 0 row for the stage in array order, or null if the stage has
		/// none.
		/// </summary>
		public static InitPositionData GetPlayerPosition(int stage)
		{
				return Masters.Where(m => m.stage == stage && m.type == 0).FirstOrDefault();
		}

		public static InitPositionData GetFriendPosition(int stage)
		{
				return Masters.Where(m => m.stage == stage && m.type == 1).FirstOrDefault();
		}

		/// <summary>
		/// Returns every type 2 row of the stage as a new array, which is empty rather than null
		/// when none match.
		/// </summary>
		public static InitPositionData[] GetMobPosition(int stage)
		{
				return Masters.Where(m => m.stage == stage && m.type == 2).ToArray();
		}

		public static InitPositionData MasterByID(int id)
		{
				return Masters.Where(m => m.id == id).FirstOrDefault();
		}
	
		public InitPositionData GetNext()
		{
				// Returns the row with the smallest id greater than this row's, or null from the
				// row with the highest id.
				return Masters.Where(m => m.id > id).OrderBy(m => m.id).FirstOrDefault();
		}
}
