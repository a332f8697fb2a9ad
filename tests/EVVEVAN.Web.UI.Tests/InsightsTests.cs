/*
 * Two tests send failing requests to the shared site and read /insights back. A third builds an
 * HttpContext from a fake worker request to test GetClientIp without a server. The site lives for
 * the whole collection, so the log also holds errors from other tests.
 */
using System.IO;
using System.Web;
using System.Web.Hosting;
using EVVEVAN.Web.UI.Helpers;
using Xunit;

namespace EVVEVAN.Web.UI.Tests
{
	// The Insights page and its error log through the running example site: /insights is the view embedded in the library.
	[Collection("ExampleSite")]
	public class InsightsTests
	{
		private readonly ExampleSite _site;

		public InsightsTests(ExampleSite site)
		{
			_site = site;
		}

		[Fact]
		public void InsightsShowsTheSiteVersionAndAFailedRequest()
		{
			// The path names no controller, so the request fails and Application_Error logs it.
			// acceptError keeps Get from throwing on the error status.
			_site.Get("/nope/x?a=1", "10.9.8.7", acceptError: true);
			var page = _site.Get("/insights");
			Assert.Contains("2.3.4.0 (2.3.4", page);
			Assert.Contains("<td>GET /nope/x?a=1</td>", page);
			Assert.Contains("<td>10.9.8.7</td>", page);
			Assert.Contains("HttpException: The controller for path", page);
		}

		[Fact]
		public void InsightsKeepsTheNewestErrorsAndReadsTheClientIp()
		{
			// Enough failures to overflow the log: the oldest entries, n=0 and n=1, are dropped
			// and n=2 onward remain.
			for (var n = 0; n < 27; n++)
				_site.Get("/gone?n=" + n, acceptError: true);
			_site.Get("/v6", "::1", acceptError: true);
			var page = _site.Get("/insights");
			Assert.DoesNotContain("<td>GET /gone?n=1</td>", page);
			Assert.Contains("<td>GET /gone?n=2</td>", page);
			Assert.Matches(@"GET /gone\?n=26</td>\s*<td>127\.0\.0\.1</td>", page);
			// An IPv6 loopback value in the header is not shown. The request's own loopback
			// address is logged instead.
			Assert.Matches(@"GET /v6</td>\s*<td>127\.0\.0\.1</td>", page);
		}

		/// <summary>A request from the given address that carries an X-Client-IP header.</summary>
		private sealed class RequestFrom : SimpleWorkerRequest
		{
			private readonly string _address;

			public RequestFrom(string address) : base("/", Path.GetTempPath(), "x", "", TextWriter.Null)
			{
				_address = address;
			}

			public override string GetRemoteAddress() { return _address; }

			public override string[][] GetUnknownRequestHeaders() { return new[] { new[] { "X-Client-IP", "10.9.8.7" } }; }
		}

		[Fact]
		public void ClientIpHeaderIsTakenOnlyFromAProxyOnThisMachine()
		{
			// The remote address is not on this machine, so the X-Client-IP header is ignored and
			// the remote address is returned.
			Assert.Equal("192.0.2.7", new HttpContext(new RequestFrom("192.0.2.7")).Request.GetClientIp());
		}
	}
}
