/*
 * Each test checks one family of lookups against known rows of the bundled tables: by stage and
 * target, by rarity, by stage and loop count, by id, and stepping to the next script row. xUnit
 * builds a new instance for every test, so the constructor reloads the tables from the files
 * before each one.
 */
using System.Linq;
using Xunit;

public class LookupTests
{
	public LookupTests()
	{
		// Every table is nulled before its load because LoadMasters keeps a table that is already
		// set.
		ChibiCharData.Masters = null;
		InitPositionData.Masters = null;
		RareCharData.Masters = null;
		SideStoryData.Masters = null;
		StageCharData.Masters = null;
		StageData.Masters = null;
		StoryScriptData.Masters = null;
		ChibiCharData.LoadMasters();
		InitPositionData.LoadMasters();
		RareCharData.LoadMasters();
		SideStoryData.LoadMasters();
		StageCharData.LoadMasters();
		StageData.LoadMasters();
		StoryScriptData.LoadMasters();
	}

	[Fact]
	public void ChibiCharacterByStageAndTarget()
	{
		Assert.Equal(102, ChibiCharData.GetCharIDByStageAndTarget(1, 2));
		// Stage 2 has no row for target 2, so the id lookup is expected to give 0 rather than
		// throw.
		Assert.Equal(0, ChibiCharData.GetCharIDByStageAndTarget(2, 2));
		Assert.Equal(1, ChibiCharData.GetByStageAndTarget(1, 1).id);
		Assert.Equal(3, ChibiCharData.GetByStageAndCharIdAndTarget(2, 101, 1).id);
	}

	[Fact]
	public void InitialPositionsOfPlayerFriendAndMobs()
	{
		Assert.Equal(1, InitPositionData.GetPlayerPosition(1).id);
		Assert.Equal(2, InitPositionData.GetFriendPosition(1).id);
		// Mob positions come back as a sequence in table order, here rows 3 and 4.
		Assert.Equal(new[] { 3, 4 }, InitPositionData.GetMobPosition(1).Select(m => m.id));
	}

	[Fact]
	public void RowsPickedByRarityStageAndLoopCount()
	{
		Assert.Equal(new[] { 2 }, RareCharData.GetByRare(2).Select(m => m.id));
		Assert.Equal(new[] { 2 }, SideStoryData.MasterByStageAndLoopCount(1, 2).Select(m => m.id));
		Assert.Equal(new[] { 1, 2 }, StageCharData.GetByStage(1).Select(m => m.id));
		Assert.Equal(102, StageCharData.GetCharId(1, 2).charId);
	}

	[Fact]
	public void MasterByIDOfAnUnknownIdIsNull()
	{
		Assert.Null(StageData.MasterByID(99));
	}

	[Fact]
	public void GetNextSkipsGapsAndEndsAfterTheLastRow()
	{
		// From row 1 the next row is expected to be 3, so GetNext passes over an absent id 2; past
		// the last row it gives null.
		StoryScriptData next = StoryScriptData.MasterByID(1).GetNext();
		Assert.Equal(3, next.id);
		Assert.Null(next.GetNext());
	}
}
