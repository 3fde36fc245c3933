/*
 * Loads the eventText master table into the static Masters array, from a bundled resource or a
 * download. After each load, every row is rewritten through ReplaceString before the lookups by id
 * use it.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using System.Collections.Generic;

using LitJson;

public class EventTextData
{
		public static EventTextData[] Masters;
		public int id;
		public string eventText;		//イベントテキスト
		public int eventTalker;
		public int balloonColor;
		public int icon;		//イベントてキスとアイコン
	public int stamp;
	public int speechBalloon;		//吹き出し表示
	public string face;		//イベントテキストにて表示させたいキャラの表情定義
	public Dictionary<int,int> faceList;		//イベントテキストにて表示させたいキャラの表情定義
	public int scriptId;
	
		// マスター読み込み
		public static void LoadMasters()
		{
				if(Masters != null)
				{
						return ;
				}
		TextAsset textAsset = Resources.Load<TextAsset>("eventText");
				Masters = JsonMapper.ToObject<EventTextData[]>(textAsset.text);
		ReplaceString();
		}
	
		// マスター読み込み
		public static IEnumerator loadFromWWW()
		{
		Debug.Log(" ------------- dwstart ------------");
				string dataUrl = "https://assets.gamedata.example/res/mother/data/eventText.txt?" + TimeHelper.TickSec();
				WWW www = new WWW(dataUrl);
	
				yield return www;
	
				if(www.error == null)
				{
						Masters = JsonMapper.ToObject<EventTextData[]>(www.text);
			ReplaceString();
				}
		}
	
	
		// 置換文字列
	public static void ReplaceString()
	{
		// Edits each row in place: ':' becomes a CRLF line break, two placeholder tokens become
		// fixed names, and face is parsed into faceList. The rebuilt array keeps the same rows in
		// the same order.
		List<EventTextData> list = new List<EventTextData>();
		foreach(EventTextData data in Masters)
		{
			data.eventText = data.eventText.Replace(":","\r\n")
					.Replace("##nusi##","あおい")
					.Replace("##tomo##","あかり");
			// An empty face leaves faceList as it is.
			if(data.face != string.Empty)
			{
				data.faceList = new Dictionary<int, int>();
				// Entries are comma-separated key#value pairs of integers, so "1#3,2#5" gives
				// {1:3, 2:5}. A repeated key keeps its last value. An entry without '#' or with
				// non-numeric parts throws.
				string[] faces = data.face.Split(',');
				foreach(string face in faces)
				{
					string[] s = face.Split('#');
					data.faceList[int.Parse(s[0])] = int.Parse(s[1]);
				}
			}
			list.Add(data);
		}
		Masters = list.ToArray();
	}
	
		public static EventTextData MasterByID(int id)
		{
				return Masters.Where(m => m.id == id).FirstOrDefault();
		}
	
		public EventTextData GetNext()
		{
				return Masters.Where(m => m.id > id).OrderBy(m => m.id).FirstOrDefault();
		}
}
