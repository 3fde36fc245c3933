using UnityEngine;
using System.Collections;
using Soomla.Store;

/// <summary>
/// Loads every master table from its bundled resource, hands the store catalogue to the store, then
/// asks the data server for a fresh copy of each table; a table keeps its bundled rows when the
/// server does not answer.
/// </summary>
public class MasterLoader : MonoBehaviour
{
		public void Start()
		{
				ChibiCharData.LoadMasters();
				EventTextData.LoadMasters();
				FriendCharData.LoadMasters();
				InitPositionData.LoadMasters();
				RareCharData.LoadMasters();
				SideStoryData.LoadMasters();
				StageCharData.LoadMasters();
				StageData.LoadMasters();
				StoryCharData.LoadMasters();
				StoryScriptData.LoadMasters();
				TextData.LoadMasters();

				SoomlaStore.Initialize(new ItemData());

				StartCoroutine(ChibiCharData.loadFromWWW());
				StartCoroutine(EventTextData.loadFromWWW());
				StartCoroutine(FriendCharData.loadFromWWW());
				StartCoroutine(InitPositionData.loadFromWWW());
				StartCoroutine(RareCharData.loadFromWWW());
				StartCoroutine(SideStoryData.loadFromWWW());
				StartCoroutine(StageCharData.loadFromWWW());
				StartCoroutine(StageData.loadFromWWW());
				StartCoroutine(StoryCharData.loadFromWWW());
				StartCoroutine(StoryScriptData.loadFromWWW());
				StartCoroutine(TextData.loadFromWWW());
		}
}
