/*
 * Holds the chibiChar master table as rows in the shared static Masters array. LoadMasters fills
 * it from a bundled text resource, and the loadFromWWW coroutine fills it from a download; both
 * parse the text as a JSON array with LitJson. Every lookup filters Masters with LINQ, so one of
 * the two loaders must have run first.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using System.Collections.Generic;

using LitJson;

public class ChibiCharData
{
		public static ChibiCharData[] Masters;
		public int id;
		public int stage;		//ステージ
		public int target;		//ターゲット
		public int charId;		//キャラクターID
		public int voice;		//ボイス出力フラグ
	
		// マスター読み込み
		public static void LoadMasters()
		{
				// A table already set by either loader is kept. Only the download path replaces an
				// existing table.
				if(Masters != null)
				{
						return ;
				}
				TextAsset textAsset = Resources.Load<TextAsset>("chibiChar");
				Masters = JsonMapper.ToObject<ChibiCharData[]>(textAsset.text);
		}
	
		// マスター読み込み
		public static IEnumerator loadFromWWW()
		{
				string dataUrl = "https://assets.gamedata.example/res/mother/data/chibiChar.txt?" + TimeHelper.TickSec();
				WWW www = new WWW(dataUrl);
	
				yield return www;
	
				// On a failed request Masters is left as it was, which may still be null.
				if(www.error == null)
				{
						Masters = JsonMapper.ToObject<ChibiCharData[]>(www.text);
				}
		}
	
		public static int GetCharIDByStageAndTarget(int stage, int target)
		{
				// Gives 0 when no row matches.
				ChibiCharData d = Masters
						.Where(m => m.stage == stage && m.target == target)
						.FirstOrDefault();
				return d == null ? 0 : d.charId;
		}
	
		public static ChibiCharData GetByStageAndTarget(int stage, int target)
		{
				return Masters
						.Where(m => m.stage == stage && m.target == target)
						.FirstOrDefault();
		}
		public static ChibiCharData GetByStageAndCharIdAndTarget(int stage, int charId, int target)
		{
				return Masters
						.Where(m => m.stage == stage && m.charId == charId && m.target == target)
						.FirstOrDefault();
		}
	
		public static ChibiCharData MasterByID(int id)
		{
				return Masters.Where(m => m.id == id).FirstOrDefault();
		}
	
		public ChibiCharData GetNext()
		{
				// Finds the smallest id above this row's, whatever the array order. With ids 1, 3
				// and 7, the row with id 3 gets 7, and the row with id 7 gets null.
				return Masters.Where(m => m.id > id).OrderBy(m => m.id).FirstOrDefault();
		}
}
