/*
 * Gives each test its own server process and configuration file, a second client through Request,
 * and readers for that file and for the console's list. Tests run one at a time because each
 * constructor overwrites the process-wide SFT_SERVER variable. Dispose kills a running process and
 * deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Bravaren.MMC;
using Microsoft.ManagementConsole.Console;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Bravaren.MMC.Tests
{
	// The server stand-in on a free port of this machine, with its configuration file in a folder of its own;
	// SFT_SERVER points the snap-in at it.
	public class TestServer : IDisposable
	{
		private Process m_pProcess;

		public TestServer(params string[] p_aSites)
		{
			// Port 0 lets the system pick a free port, which is read and then released so the
			// server process can bind it.
			TcpListener pListener = new TcpListener(IPAddress.Loopback, 0);
			pListener.Start();
			Port = ((IPEndPoint)pListener.LocalEndpoint).Port;
			pListener.Stop();
			ConfigurationFile = Path.Combine(Path.GetTempPath(), "sft-" + Guid.NewGuid().ToString("N"), "sites.conf");
			Directory.CreateDirectory(Path.GetDirectoryName(ConfigurationFile));
			// An empty seed list writes an empty file, so the server starts with no sites.
			File.WriteAllLines(ConfigurationFile, p_aSites);
			Environment.SetEnvironmentVariable("SFT_SERVER", "localhost:" + Port);
		}

		public int Port { get; private set; }

		public string ConfigurationFile { get; private set; }

		public TestServer Start()
		{
			string strServer = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SimpleFileTransferServer.exe");
			m_pProcess = Process.Start(new ProcessStartInfo("mono", "\"" + strServer + "\" " + Port + " \"" + ConfigurationFile + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
			// Waits for the server's first output line, its Listening message, so requests sent
			// after Start find it bound.
			m_pProcess.StandardOutput.ReadLine();
			return this;
		}

		public void Stop()
		{
			m_pProcess.Kill();
			m_pProcess.WaitForExit();
			// Clearing the process lets Dispose skip a second Kill after Stop.
			m_pProcess = null;
		}

		// A request of another client; the lines of the reply after its first.
		public string[] Request(string p_strRequest)
		{
			using (TcpClient pClient = new TcpClient("localhost", Port))
			{
				StreamWriter pWriter = new StreamWriter(pClient.GetStream());
				StreamReader pReader = new StreamReader(pClient.GetStream());
				pWriter.Write(p_strRequest + "\n");
				pWriter.Flush();
				string strStatus = pReader.ReadLine();
				// The number after "OK " says how many site lines follow, so "OK 2" reads two
				// lines; an ERR reply yields an empty array.
				return Enumerable.Range(0, strStatus.StartsWith("OK ") ? int.Parse(strStatus.Substring(3)) : 0).Select(i => pReader.ReadLine()).ToArray();
			}
		}

		public string[] StoredSites()
		{
			return File.ReadAllLines(ConfigurationFile);
		}

		public MMCConsole OpenConsole()
		{
			MMCConsole pConsole = new MMCConsole(typeof(SimpleFileTransferSnapIn).Assembly.Location);
			pConsole.Show();
			return pConsole;
		}

		// The rows of the console's list: name and status.
		public static string[] Rows(MMCConsole p_pConsole)
		{
			// SubItems[1] holds the status column.
			return p_pConsole.ResultList.Items.Cast<ListViewItem>().Select(i => i.Text + "|" + i.SubItems[1].Text).ToArray();
		}

		public void Dispose()
		{
			if (m_pProcess != null)
			{
				Stop();
			}
			Directory.Delete(Path.GetDirectoryName(ConfigurationFile), true);
		}
	}
}
