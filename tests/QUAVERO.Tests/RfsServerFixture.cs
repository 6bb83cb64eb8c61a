using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Newtonsoft.Json.Linq;

namespace QUAVERO.Tests
{
	/// <summary>
	/// Starts the key-management server stand-in (stubs/RfsServer) on a free loopback port with its own copy of the
	/// data file, edited first by the test where it needs another policy.
	/// </summary>
	public sealed class RfsServerFixture : IDisposable
	{
		private readonly Process process;
		public readonly string Url;
		public readonly string DataFile;

		public RfsServerFixture(Action<JObject> edit = null)
		{
			string exeDir = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/RfsServer/bin/Release/net48"));
			DataFile = Path.Combine(Path.GetTempPath(), "rfsdata-" + Guid.NewGuid().ToString("N") + ".json");
			JObject data = JObject.Parse(File.ReadAllText(Path.Combine(exeDir, "data.json")));
			edit?.Invoke(data);
			File.WriteAllText(DataFile, data.ToString());
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			Url = "http://127.0.0.1:" + port;
			process = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(exeDir, "RfsServer.exe") + "\" " + port + " \"" + DataFile + "\"")
			{
				UseShellExecute = false,
				RedirectStandardOutput = true
			});
			string line;
			while ((line = process.StandardOutput.ReadLine()) != null && !line.StartsWith("listening on"))
			{
			}
			if (line == null)
			{
				throw new InvalidOperationException("RfsServer did not start");
			}
			// The rest is read on as it comes (Mono refuses BeginOutputReadLine once the stream was read directly).
			System.Threading.Tasks.Task.Run(() =>
			{
				string more;
				while ((more = process.StandardOutput.ReadLine()) != null)
				{
					Output += more + "\n";
				}
			});
		}

		/// <summary>What the server printed after it was ready (the captcha codes it hands out among it).</summary>
		public string Output = "";

		public JObject Data()
		{
			return JObject.Parse(File.ReadAllText(DataFile));
		}

		public void Dispose()
		{
			if (!process.HasExited)
			{
				process.Kill();
			}
			process.WaitForExit();
			File.Delete(DataFile);
		}
	}
}
