/*
 * Runs Start with ASSET_HOST pointed at a loopback port where nothing listens. Every loadFromWWW
 * request then fails, and each table must keep the rows it read from its bundled file; the
 * asserted counts are those files' row counts. It then swaps one currency pack for one that names
 * "crystal", a currency the catalogue is expected to lack, and expects Start to throw.
 */
using System;
using System.Net;
using System.Net.Sockets;
using Soomla.Store;
using Xunit;

public class MasterLoaderTests
{
	// A loopback port that was free a moment ago, so that nothing answers there.
	public static int FreePort()
	{
		// Port 0 lets the system choose a free port. Stopping the listener releases it, so a later
		// connection there is refused unless another process takes it in between.
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return port;
	}

	// Start hands the catalogue to the store, which refuses a pack whose currency it lacks.
	[Fact]
	public void StartFillsEveryTableFromTheBundledFilesWhenNoServerAnswersAndStocksTheStore()
	{
		// This is set before Start, because WWW reads ASSET_HOST on each request.
		Environment.SetEnvironmentVariable("ASSET_HOST", "http://127.0.0.1:" + FreePort());
		ChibiCharData.Masters = null;
		EventTextData.Masters = null;
		FriendCharData.Masters = null;
		InitPositionData.Masters = null;
		RareCharData.Masters = null;
		SideStoryData.Masters = null;
		StageCharData.Masters = null;
		StageData.Masters = null;
		StoryCharData.Masters = null;
		StoryScriptData.Masters = null;
		TextData.Masters = null;

		new MasterLoader().Start();

		Assert.Equal(3, ChibiCharData.Masters.Length);
		Assert.Equal(2, EventTextData.Masters.Length);
		Assert.Single(FriendCharData.Masters);
		Assert.Equal(4, InitPositionData.Masters.Length);
		Assert.Equal(2, RareCharData.Masters.Length);
		Assert.Equal(2, SideStoryData.Masters.Length);
		Assert.Equal(2, StageCharData.Masters.Length);
		Assert.Single(StageData.Masters);
		Assert.Single(StoryCharData.Masters);
		Assert.Equal(2, StoryScriptData.Masters.Length);
		Assert.Single(TextData.Masters);

		VirtualCurrencyPack pack = ItemData.MAXENEMY_1;
		// The original ItemId and Purchase are kept, so only the currency differs.
		ItemData.MAXENEMY_1 = new VirtualCurrencyPack("maxenemy1", "Desc", pack.ItemId, 100, "crystal", pack.Purchase);
		try
		{
			Assert.Throws<InvalidOperationException>(() => new MasterLoader().Start());
		}
		finally
		{
			// The pack is restored in finally because ItemData.MAXENEMY_1 is static and other
			// tests also call Start.
			ItemData.MAXENEMY_1 = pack;
		}
	}
}
