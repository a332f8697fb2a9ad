using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace EVVEVAN.Web.UI.Tests
{
	/// <summary>
	/// Starts the example site the way the README does (example/run PORT) on a free loopback port,
	/// waits until it answers and stops it at the end.
	/// </summary>
	public sealed class ExampleSite : IDisposable
	{
		private readonly Process _run;
		public readonly string Url;

		public ExampleSite()
		{
			var root = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(root, "example", "run")))
				root = Path.GetDirectoryName(root.TrimEnd('/'));
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			var port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			Url = "http://127.0.0.1:" + port;
			_run = Process.Start(new ProcessStartInfo("bash", "example/run " + port)
			{
				WorkingDirectory = root, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
			});
			_run.OutputDataReceived += (s, e) => { };
			_run.ErrorDataReceived += (s, e) => { };
			_run.BeginOutputReadLine();
			_run.BeginErrorReadLine();
			// Until fastcgi-mono-server4 answers, nginx refuses or says 502; any other answer means the site is up.
			for (var deadline = DateTime.Now.AddMinutes(4); ; Thread.Sleep(1000))
			{
				try { Get("/"); return; }
				catch (WebException e) when (e.Response != null && ((HttpWebResponse)e.Response).StatusCode != HttpStatusCode.BadGateway) { return; }
				catch (WebException) when (DateTime.Now < deadline && !_run.HasExited) { }
				catch { Dispose(); throw; }
			}
		}

		/// <summary>The body of GET path; an error status throws unless acceptError.</summary>
		public string Get(string path, string clientIp = null, bool acceptError = false)
		{
			var request = (HttpWebRequest)WebRequest.Create(Url + path);
			request.Timeout = 120000;
			if (clientIp != null) request.Headers.Add("X-Client-IP", clientIp);
			try
			{
				using (var response = request.GetResponse())
					return new StreamReader(response.GetResponseStream()).ReadToEnd();
			}
			catch (WebException e) when (acceptError && e.Response != null)
			{
				return new StreamReader(e.Response.GetResponseStream()).ReadToEnd();
			}
		}

		public void Dispose()
		{
			Process.Start("kill", _run.Id.ToString()).WaitForExit();
			_run.WaitForExit(30000);
		}
	}

	[CollectionDefinition("ExampleSite")]
	public class ExampleSiteCollection : ICollectionFixture<ExampleSite>
	{
	}
}
