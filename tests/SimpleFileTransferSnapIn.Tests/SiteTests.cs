/*
 * Checks the site actions (Delete, Store, Start and Stop) against the list, the server's memory
 * and its file. Also checks that a site's own view shows its name and state, follows the result
 * pane's size, and is destroyed when the root is selected again.
 */
using System.Drawing;
using System.Windows.Forms;
using Microsoft.ManagementConsole.Console;
using Xunit;

namespace Bravaren.MMC.Tests
{
	public class SiteTests
	{
		[Fact]
		public void DeleteRemovesTheSiteFromServerFileAndList()
		{
			using (TestServer pServer = new TestServer("1 0 Web", "2 0 Mail").Start())
			using (MMCConsole pConsole = pServer.OpenConsole())
			{
				pConsole.SelectRow("Web");
				pConsole.ClickAction("Delete");
				// One Delete reaches the list, the server's memory and the configuration file.
				Assert.Equal(new[] { "Mail|Stopped" }, TestServer.Rows(pConsole));
				Assert.Equal(new[] { "2 0 Mail" }, pServer.Request("LIST"));
				Assert.Equal(new[] { "2 0 Mail" }, pServer.StoredSites());
			}
		}

		[Fact]
		public void DeleteOfASiteAnotherClientRemovedKeepsTheConnection()
		{
			using (TestServer pServer = new TestServer("1 0 Web", "2 0 Mail").Start())
			using (MMCConsole pConsole = pServer.OpenConsole())
			{
				// Another client removes Web first, so the console's Delete asks for a site the
				// server no longer has.
				pServer.Request("REMOVE 1");
				pConsole.SelectRow("Web");
				pConsole.ClickAction("Delete");
				// The server replies "ERR no such site", and the console stays connected on the
				// root view.
				Assert.Equal("RootView", pConsole.CurrentView.GetType().Name);
				pConsole.ClickAction("New");
				// Web still shows because the list was not refreshed; on the server the new site
				// gets id 3, one above Mail's 2.
				Assert.Equal(new[] { "Web|Stopped", "Mail|Stopped", "Site 1|Stopped" }, TestServer.Rows(pConsole));
			}
		}

		[Fact]
		public void StoreWritesThatSiteIntoTheConfigurationFile()
		{
			using (TestServer pServer = new TestServer("1 0 Web").Start())
			using (MMCConsole pConsole = pServer.OpenConsole())
			{
				pConsole.ClickAction("New");
				pConsole.ClickAction("New");
				pConsole.SelectRow("Site 2");
				pConsole.ClickAction("Store");
				// Store writes only the selected site: Site 2, with id 3, joins Web, while Site 1
				// with id 2 stays out of the file.
				Assert.Equal(new[] { "1 0 Web", "3 0 Site 2" }, pServer.StoredSites());
			}
		}

		[Fact]
		public void StartAndStopChangeTheStateOnTheServerAndTheStatusColumn()
		{
			using (TestServer pServer = new TestServer("1 0 Web").Start())
			using (MMCConsole pConsole = pServer.OpenConsole())
			{
				pConsole.SelectRow("Web");
				pConsole.ClickAction("Start");
				Assert.Equal(new[] { "Web|Started" }, TestServer.Rows(pConsole));
				Assert.Equal(new[] { "1 1 Web" }, pServer.Request("LIST"));
				pConsole.ClickAction("Stop");
				Assert.Equal(new[] { "Web|Stopped" }, TestServer.Rows(pConsole));
				Assert.Equal(new[] { "1 0 Web" }, pServer.Request("LIST"));
			}
		}

		[Fact]
		public unsafe void TheSiteViewShowsTheSiteAndFollowsThePane()
		{
			using (TestServer pServer = new TestServer("1 1 Web").Start())
			using (MMCConsole pConsole = pServer.OpenConsole())
			{
				pConsole.SelectScopeNode(pConsole.SnapIn.RootNode.Children[0]);
				MMCSiteViewWnd pControl = ((MMCSiteView)pConsole.CurrentView).m_pControl;
				// The handle maps back to the Label that CreateViewWindow made inside the site
				// view control.
				Control pWindow = Control.FromHandle((System.IntPtr)pControl.m_hWnd);
				Assert.Same(pControl, pWindow.Parent);
				Assert.Equal("Web\nStarted", pWindow.Text.Replace("\r", ""));

				Size sizeBefore = pWindow.Size;
				pConsole.Size = new Size(700, 400);
				Assert.NotEqual(sizeBefore, pWindow.Size);
				Assert.Equal(pConsole.ResultPane.ClientSize, pWindow.Size);

				pConsole.SelectScopeNode(pConsole.SnapIn.RootNode);
				// Selecting the root releases the view: the label is disposed and m_hWnd is reset
				// to null.
				Assert.True(pWindow.IsDisposed);
				Assert.True(pControl.m_hWnd == null);
			}
		}
	}
}
