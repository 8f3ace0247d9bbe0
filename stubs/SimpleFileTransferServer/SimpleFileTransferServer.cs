// Stand-in for the Simple File Transfer server: it keeps the sites (id, name, started or stopped),
// loads them from its configuration file at start and writes that file on store. It serves the
// snap-in's native module over TCP on 127.0.0.1, one request a line:
//   LIST | ADD | REMOVE <id> | STORE <id> | STOREALL | START <id> | STOP <id>
// A reply is "OK <n>" and n site lines "<id> <started> <name>", or "ERR <text>".
// Usage: mono SimpleFileTransferServer.exe [port] [configuration file]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Bravaren.SimpleFileTransferServer
{
	public class Site
	{
		public int m_iId;
		public bool m_bStarted;
		public string m_strName;

		public override string ToString()
		{
			return m_iId + " " + (m_bStarted ? 1 : 0) + " " + m_strName;
		}

		public static Site Parse(string p_strLine)
		{
			string[] aParts = p_strLine.Split(new char[] { ' ' }, 3);
			Site pSite = new Site();
			pSite.m_iId = int.Parse(aParts[0]);
			pSite.m_bStarted = aParts[1] == "1";
			pSite.m_strName = aParts[2];
			return pSite;
		}
	}

	public class Server
	{
		public const int DEFAULT_PORT = 7421;

		private readonly string m_strFile;
		private readonly SortedDictionary<int, Site> m_mapSites = new SortedDictionary<int, Site>();

		public Server(string p_strFile)
		{
			m_strFile = p_strFile;
			foreach (Site pSite in ReadFile())
			{
				m_mapSites[pSite.m_iId] = pSite;
			}
		}

		// Answers one request line.
		public string Handle(string p_strRequest)
		{
			lock (m_mapSites)
			{
				string[] aParts = p_strRequest.Trim().Split(' ');
				Site pSite = null;
				int iId;
				if (aParts.Length > 1 && (!int.TryParse(aParts[1], out iId) || !m_mapSites.TryGetValue(iId, out pSite)))
				{
					return "ERR no such site";
				}
				switch (aParts[0])
				{
					case "LIST":
						return Reply(m_mapSites.Values);
					case "ADD":
						pSite = new Site();
						pSite.m_iId = m_mapSites.Count == 0 ? 1 : m_mapSites.Keys.Max() + 1;
						int iNumber = 1;
						while (m_mapSites.Values.Any(s => s.m_strName == "Site " + iNumber))
						{
							iNumber++;
						}
						pSite.m_strName = "Site " + iNumber;
						m_mapSites[pSite.m_iId] = pSite;
						return Reply(new Site[] { pSite });
					case "REMOVE":
						m_mapSites.Remove(pSite.m_iId);
						WriteFile(ReadFile().Where(s => s.m_iId != pSite.m_iId));
						return Reply(new Site[0]);
					case "STORE":
						WriteFile(ReadFile().Where(s => s.m_iId != pSite.m_iId).Concat(new Site[] { pSite }).OrderBy(s => s.m_iId));
						return Reply(new Site[0]);
					case "STOREALL":
						WriteFile(m_mapSites.Values);
						return Reply(new Site[0]);
					case "START":
					case "STOP":
						pSite.m_bStarted = aParts[0] == "START";
						return Reply(new Site[] { pSite });
				}
				return "ERR unknown request";
			}
		}

		private static string Reply(IEnumerable<Site> p_aSites)
		{
			return string.Join("\n", new string[] { "OK " + p_aSites.Count() }.Concat(p_aSites.Select(s => s.ToString())));
		}

		private IEnumerable<Site> ReadFile()
		{
			return File.Exists(m_strFile) ? File.ReadAllLines(m_strFile).Where(l => l.Trim().Length > 0).Select(Site.Parse).ToList() : new List<Site>();
		}

		private void WriteFile(IEnumerable<Site> p_aSites)
		{
			File.WriteAllLines(m_strFile, p_aSites.Select(s => s.ToString()).ToArray());
		}

		private void Serve(TcpClient p_pClient)
		{
			using (p_pClient)
			{
				StreamReader pReader = new StreamReader(p_pClient.GetStream());
				StreamWriter pWriter = new StreamWriter(p_pClient.GetStream());
				string strRequest;
				while ((strRequest = pReader.ReadLine()) != null)
				{
					pWriter.Write(Handle(strRequest) + "\n");
					pWriter.Flush();
				}
			}
		}

		public static void Main(string[] p_aArgs)
		{
			int iPort = p_aArgs.Length > 0 ? int.Parse(p_aArgs[0]) : DEFAULT_PORT;
			Server pServer = new Server(p_aArgs.Length > 1 ? p_aArgs[1] : "SimpleFileTransferServer.conf");
			TcpListener pListener = new TcpListener(IPAddress.Loopback, iPort);
			pListener.Start();
			Console.WriteLine("Listening on port " + ((IPEndPoint)pListener.LocalEndpoint).Port);
			while (true)
			{
				TcpClient pClient = pListener.AcceptTcpClient();
				new Thread(() => pServer.Serve(pClient)) { IsBackground = true }.Start();
			}
		}
	}
}
