/*
 * Checks the tables LoadMasters builds from the bundled resource files. Texts are expected with
 * \r\n line breaks, and an event row carries either a face map or null. A table that is already
 * set must survive a second load untouched.
 */
using System.Collections.Generic;
using Xunit;

public class BundledTextTests
{
	[Fact]
	public void EventTextGetsLineBreaksNamesAndFaces()
	{
		// Masters is cleared first, since LoadMasters leaves an already filled table in place, as
		// the last test here shows.
		EventTextData.Masters = null;
		EventTextData.LoadMasters();

		EventTextData first = EventTextData.MasterByID(1);
		Assert.Equal("あおい\r\nあかり", first.eventText);
		Assert.Equal(new Dictionary<int, int> { { 1, 3 }, { 2, 5 } }, first.faceList);
		// An event row with no faces is expected to hold null, not an empty map.
		Assert.Null(EventTextData.MasterByID(2).faceList);
	}

	[Fact]
	public void CharacterTextsGetLineBreaks()
	{
		FriendCharData.Masters = null;
		RareCharData.Masters = null;
		StoryCharData.Masters = null;
		FriendCharData.LoadMasters();
		RareCharData.LoadMasters();
		StoryCharData.LoadMasters();

		Assert.Equal("Friend\r\ntext", FriendCharData.MasterByID(1).text);
		Assert.Equal("Rare\r\ntext", RareCharData.MasterByID(1).text);
		Assert.Equal("Story\r\ntext", StoryCharData.MasterByID(1).text);
	}

	[Fact]
	public void ASecondLoadKeepsTheTableItHas()
	{
		// This table is built by hand, not read from the file, so Assert.Same can tell whether
		// LoadMasters replaced the array object.
		TextData[] table = { new TextData { id = 7, text = "kept" } };
		TextData.Masters = table;

		TextData.LoadMasters();

		Assert.Same(table, TextData.Masters);
	}
}
