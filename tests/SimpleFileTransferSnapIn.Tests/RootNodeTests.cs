/*
 * Drives the snap-in through MMCConsole against a TestServer seeded with lines of the form id,
 * started flag, name. The tests cover the first view, the site list, New, Store all and Refresh.
 * They also cover the error view shown when the server is absent or stops. Each test opens a fresh
 * server and console and disposes both.
 */
using System.Linq;
using Microsoft.ManagementConsole.Console;
using Xunit;

namespace Bravaren.MMC.Tests
{
	public class RootNodeTests
	{
		[Fact]
		public void StartSelectsTheRootNodeWithItsSitesList()
		{
			using (TestServer pServer = new TestServer().Start())
			using (MMCConsole pConsole = pServer.OpenConsole())
			{
				Assert.Same(pConsole.SnapIn.RootNode, pConsole.SelectedNode);
				Assert.Equal("Simple File Transfer", pConsole.SelectedNode.DisplayName);
				Assert.Equal("RootView", pConsole.CurrentView.GetType().Name);
				// The root list has two columns, and Rows reads the second one as the status.
				Assert.Equal(new[] { "Name", "Status" }, pConsole.ResultList.Columns.Cast<System.Windows.Forms.ColumnHeader>().Select(c => c.Text));
			}
		}

		[Fact]
		public void TheListShowsEachSiteOfTheServerWithItsState()
		{
			using (TestServer pServer = new TestServer("1 1 Web", "2 0 Übertragung").Start())
			using (MMCConsole pConsole = pServer.OpenConsole())
			{
				// The second seed line's 0 flag shows as Stopped, and its non-ASCII name must
				// reach the list unchanged.
				Assert.Equal(new[] { "Web|Started", "Übertragung|Stopped" }, TestServer.Rows(pConsole));
				Assert.Equal(new[] { "Web", "Übertragung" }, pConsole.SnapIn.RootNode.Children.Select(n => n.DisplayName));
			}
		}

		[Fact]
		public void WithNoServerTheErrorViewConnectsAgain()
		{
			// Start is not called, so nothing listens on the port and the console opens on the
			// error view.
			using (TestServer pServer = new TestServer("1 0 Web"))
			using (MMCConsole pConsole = pServer.OpenConsole())
			{
				Assert.IsType<MMCMessageView>(pConsole.CurrentView);
				Assert.Contains("Connection not possible", pConsole.ResultPane.Controls[0].Text);
				// Connecting again while the server is still down keeps the error view.
				pConsole.ClickAction("Connect again");
				Assert.IsType<MMCMessageView>(pConsole.CurrentView);

				pServer.Start();
				pConsole.ClickAction("Connect again");
				Assert.Equal(new[] { "Web|Stopped" }, TestServer.Rows(pConsole));
			}
		}

		[Fact]
		public void NewMakesASiteOnTheServer()
		{
			using (TestServer pServer = new TestServer("1 0 Web").Start())
			using (MMCConsole pConsole = pServer.OpenConsole())
			{
				pConsole.ClickAction("New");
				// Site 1 is the first free "Site n" name, and the server gives it id 2, one above
				// the highest id.
				Assert.Equal(new[] { "Web|Stopped", "Site 1|Stopped" }, TestServer.Rows(pConsole));
				Assert.Equal(new[] { "Web", "Site 1" }, pConsole.SnapIn.RootNode.Children.Select(n => n.DisplayName));
				Assert.Equal(new[] { "1 0 Web", "2 0 Site 1" }, pServer.Request("LIST"));
			}
		}

		[Fact]
		public void StoreAllWritesEverySiteIntoTheConfigurationFile()
		{
			using (TestServer pServer = new TestServer("1 0 Web").Start())
			using (MMCConsole pConsole = pServer.OpenConsole())
			{
				pConsole.ClickAction("New");
				// ADD changes only the server's memory; the file keeps its seed line until Store
				// all.
				Assert.Equal(new[] { "1 0 Web" }, pServer.StoredSites());
				pConsole.ClickAction("Store all");
				Assert.Equal(new[] { "1 0 Web", "2 0 Site 1" }, pServer.StoredSites());
			}
		}

		[Fact]
		public void RefreshReadsTheSitesAfresh()
		{
			using (TestServer pServer = new TestServer("1 0 Web", "2 0 Mail").Start())
			using (MMCConsole pConsole = pServer.OpenConsole())
			{
				// Changes made by another client reach the list only on Refresh.
				pServer.Request("ADD");
				pServer.Request("REMOVE 1");
				pConsole.ClickAction("Refresh");
				Assert.Equal(new[] { "Mail|Stopped", "Site 1|Stopped" }, TestServer.Rows(pConsole));

				pServer.Request("START 2");
				// Having a row selected does not stop Refresh from showing Mail's new Started
				// state.
				pConsole.SelectRow("Site 1");
				pConsole.ClickAction("Refresh");
				Assert.Equal(new[] { "Mail|Started", "Site 1|Stopped" }, TestServer.Rows(pConsole));
			}
		}

		[Fact]
		public void TheServerGoingAwayClearsTheSitesAndShowsTheErrorView()
		{
			using (TestServer pServer = new TestServer("1 0 Web").Start())
			using (MMCConsole pConsole = pServer.OpenConsole())
			{
				pServer.Stop();
				// With the server killed, the New action fails, which clears the root's children
				// and brings up the error view.
				pConsole.ClickAction("New");
				Assert.IsType<MMCMessageView>(pConsole.CurrentView);
				Assert.Empty(pConsole.SnapIn.RootNode.Children);

				pServer.Start();
				pConsole.ClickAction("Connect again");
				Assert.Equal(new[] { "Web|Stopped" }, TestServer.Rows(pConsole));
			}
		}

		[Fact]
		public void RefreshWithTheServerGoneShowsTheErrorView()
		{
			using (TestServer pServer = new TestServer("1 0 Web").Start())
			using (MMCConsole pConsole = pServer.OpenConsole())
			{
				pServer.Stop();
				// Refresh also goes to the server, so it fails the same way New does.
				pConsole.ClickAction("Refresh");
				Assert.IsType<MMCMessageView>(pConsole.CurrentView);
				Assert.Empty(pConsole.SnapIn.RootNode.Children);
			}
		}
	}
}
