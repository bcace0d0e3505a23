// Runs the phone-system stand-in (mono PbxStandIn.exe) on a fresh copy of its data file for one test.
// It also binds UDP 29051, so tests using it belong to the CallControlPort collection.
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace FrontAssistant.Tests
{
	public sealed class PbxStandInProcess : IDisposable
	{
		private readonly Process m_process;
		private readonly string m_dataFile = Path.Combine(Path.GetTempPath(), "pbx-data-" + Guid.NewGuid().ToString("N") + ".xml");

		/// <summary>Starts the stand-in on the given port (0: a free one), on its data file as editData changes it, and waits until its HTTP port answers.</summary>
		public PbxStandInProcess(int port = 0, Func<string, string> editData = null)
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			File.WriteAllText(m_dataFile, (editData ?? (d => d))(File.ReadAllText(Path.Combine(dir, "pbx-data.xml"))));
			Port = port != 0 ? port : FreePort();
			m_process = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "PbxStandIn.exe") + "\" --port " + Port + " --data \"" + m_dataFile + "\"")
			{
				UseShellExecute = false,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
			});
			m_process.OutputDataReceived += (s, e) => { };
			m_process.ErrorDataReceived += (s, e) => { };
			m_process.BeginOutputReadLine();
			m_process.BeginErrorReadLine();
			for (DateTime end = DateTime.Now.AddSeconds(20); ; Thread.Sleep(100))
			{
				try
				{
					WebRequest.Create(BaseUrl + "/").GetResponse().Close();
					break;
				}
				catch (WebException e) when (e.Response != null)
				{
					break;
				}
				catch (WebException) when (DateTime.Now < end && !m_process.HasExited)
				{
				}
			}
		}

		public int Port { get; }

		/// <summary>The portal base URL the program builds from the DB-agent field.</summary>
		public string BaseUrl => "http://127.0.0.1:" + Port + "/dbagent";

		private static int FreePort()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint) listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		public void Dispose()
		{
			if (!m_process.HasExited)
				m_process.Kill();
			m_process.WaitForExit();
			m_process.Dispose();
			File.Delete(m_dataFile);
		}
	}
}
