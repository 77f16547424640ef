using System.IO;
using System.Linq;
using StandIn;
using Xunit;

namespace Tests.App
{
	// The web cache: the cache database that WebViewEx joins, copied from the app's assets,
	// updated from the server and answering the WebView's requests.
	public class CacheTests
	{
		static readonly string Asset = Path.Combine (AppHost.Repo, "talvario.app.com", "Assets", "cache.db");

		static bool Same (string a, string b)
		{
			try {
				return File.ReadAllBytes (a).SequenceEqual (File.ReadAllBytes (b));
			} catch (IOException) {
				return false;
			}
		}

		// The server has no /about; the cache database has no /nothing.
		[Fact]
		public void ACachedUrlIsServedFromTheDatabaseAndAnOtherFromTheNetwork ()
		{
			using var host = new AppHost ();
			var main = host.Launch (until: () => AppHost.Shown ("page", "/home "));
			main.webview.LoadUrl ("http://localhost:8090/about");
			host.Run (() => AppHost.Shown ("page", "/about "));
			main.webview.LoadUrl ("http://localhost:8090/nothing");
			host.Run (() => AppHost.Shown ("page", "/nothing "));
			Assert.Equal (new [] { "http://localhost:8090/home 200 OK", "http://localhost:8090/about 200 OK", "http://localhost:8090/nothing 404 Not Found" },
				Device.ShownOf ("page"));
		}

		// The server has no cache version: the database stays as the start leaves it.
		[Fact]
		public void TheShippedDatabaseIsCopiedInOnTheFirstStartOnly ()
		{
			using var host = new AppHost (site => File.Delete (Path.Combine (site, "cacheversion")));
			var main = host.Launch ();
			var local = main.GetDatabasePath ("cache.db").Path;
			Assert.True (Same (Asset, local));

			main.Finish ();
			File.Copy (Path.Combine (host.Site, "cache.db"), local, true);
			host.Launch ();
			Assert.True (Same (Path.Combine (host.Site, "cache.db"), local));
		}

		// The shipped database is version 1.
		[Theory]
		[InlineData ("2", true)]
		[InlineData ("1", false)]
		public void TheUpdateReplacesTheDatabaseWhenTheVersionsDiffer (string serverVersion, bool replaced)
		{
			using var host = new AppHost (site => File.WriteAllText (Path.Combine (site, "cacheversion"), serverVersion));
			var local = host.Launch ().GetDatabasePath ("cache.db").Path;
			Assert.Equal (replaced, Device.RunUntil (() => Same (Path.Combine (host.Site, "cache.db"), local), 1500));
			Assert.Equal (!replaced, Same (Asset, local));
		}
	}
}
