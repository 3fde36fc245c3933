/*
 * Checks what loadFromWWW does with the server's answer. A 200 answer with a JSON body replaces
 * EventTextData.Masters with the parsed rows. A 404 or a refused connection leaves the bundled
 * array in place. Serve answers exactly one request on a fresh loopback port and reports the path,
 * so a test can check the URL that loadFromWWW built. StartCoroutine runs the routine to its end
 * before it returns, so the asserts see the finished result.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Xunit;

public class RefreshTests
{
	// Answers the next request on a loopback port with the given status and body, standing in for
	// the game's data server; the task gives the path that was asked for.
	static Task<string> Serve(HttpStatusCode status, string body)
	{
		int port = MasterLoaderTests.FreePort();
		// WWW keeps the URL's path and query but takes its scheme and host from ASSET_HOST, so the
		// request reaches this port.
		Environment.SetEnvironmentVariable("ASSET_HOST", "http://127.0.0.1:" + port);
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		// The listener starts before Serve returns, so the request sent right after cannot arrive
		// before anything listens.
		listener.Start();
		return Task.Run(() =>
		{
			// GetContext blocks until a request arrives; after answering it the listener stops.
			HttpListenerContext context = listener.GetContext();
			byte[] bytes = Encoding.UTF8.GetBytes(body);
			context.Response.StatusCode = (int)status;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
			listener.Stop();
			// AbsolutePath leaves out any query string, so the assert compares only the path.
			return context.Request.Url.AbsolutePath;
		});
	}

	public RefreshTests()
	{
		EventTextData.Masters = null;
		EventTextData.LoadMasters();
	}

	[Fact]
	public void AServedTableReplacesTheBundledOne()
	{
		// Worked example: face "4#1" is expected to become the map {4: 1}, and the text's ':' is
		// expected to become \r\n.
		Task<string> path = Serve(HttpStatusCode.OK, "[{\"id\": 9, \"eventText\": \"##tomo##:served\", \"face\": \"4#1\"}]");

		new MasterLoader().StartCoroutine(EventTextData.loadFromWWW());

		Assert.Equal("/res/mother/data/eventText.txt", path.Result);
		EventTextData row = Assert.Single(EventTextData.Masters);
		Assert.Equal(9, row.id);
		Assert.Equal("あかり\r\nserved", row.eventText);
		Assert.Equal(new Dictionary<int, int> { { 4, 1 } }, row.faceList);
	}

	[Fact]
	public void AFailedRequestKeepsTheEarlierTable()
	{
		EventTextData[] before = EventTextData.Masters;
		Task<string> path = Serve(HttpStatusCode.NotFound, "");

		new MasterLoader().StartCoroutine(EventTextData.loadFromWWW());
		// Waiting ensures the server has answered before comparing; Assert.Same checks for the
		// same array object, not equal contents.
		path.Wait();
		Assert.Same(before, EventTextData.Masters);

		// In the second case nothing listens. WWW catches the HttpRequestException into error, so
		// the table must again stay the same.
		Environment.SetEnvironmentVariable("ASSET_HOST", "http://127.0.0.1:" + MasterLoaderTests.FreePort());
		new MasterLoader().StartCoroutine(EventTextData.loadFromWWW());
		Assert.Same(before, EventTextData.Masters);
	}
}
