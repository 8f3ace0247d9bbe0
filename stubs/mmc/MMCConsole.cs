// Stand-in for the MMC 3.0 console (mmc.exe): a Windows Forms window with the scope tree, the result
// pane and the actions pane, doing MMC's part for one snap-in and no more.
// Usage: mono mmc.exe <snap-in assembly>
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.ManagementConsole;
using Action = Microsoft.ManagementConsole.Action;

namespace Microsoft.ManagementConsole.Console
{
	public class MMCConsole : Form
	{
		private TreeView m_pTree = new TreeView();
		private Panel m_pResult = new Panel();
		private FlowLayoutPanel m_pActions = new FlowLayoutPanel();
		private TreeNode m_pSelectedTreeNode;
		private bool m_bRendering;

		// Creates the snap-in class marked [SnapInSettings] and selects its root node.
		public MMCConsole(string p_strAssembly)
		{
			// Loads the first SnapIn subclass marked [SnapInSettings] from the assembly path on
			// the command line, whereas MMC loads snap-ins through their registration.
			Type pType = Assembly.LoadFrom(p_strAssembly).GetTypes().First(t => typeof(SnapIn).IsAssignableFrom(t) && t.IsDefined(typeof(SnapInSettingsAttribute), false));
			SnapIn = (SnapIn)Activator.CreateInstance(pType);
			Text = ((SnapInSettingsAttribute)pType.GetCustomAttributes(typeof(SnapInSettingsAttribute), false)[0]).DisplayName;
			Size = new Size(900, 500);
			m_pTree.Dock = DockStyle.Left;
			m_pTree.Width = 220;
			m_pTree.HideSelection = false;
			m_pTree.AfterSelect += (s, e) => { if (!m_bRendering) { SelectScopeNode((ScopeNode)e.Node.Tag); } };
			m_pActions.Dock = DockStyle.Right;
			m_pActions.Width = 160;
			m_pActions.FlowDirection = FlowDirection.TopDown;
			m_pResult.Dock = DockStyle.Fill;
			Controls.Add(m_pResult);
			Controls.Add(m_pTree);
			Controls.Add(m_pActions);
			SelectScopeNode(SnapIn.RootNode);
		}

		public SnapIn SnapIn { get; private set; }

		public ScopeNode SelectedNode { get; private set; }

		public View CurrentView { get; private set; }

		// The list of a list view, else null.
		public ListView ResultList { get; private set; }

		public Panel ResultPane
		{
			get { return m_pResult; }
		}

		// Shows the node's default view: OnInitialize, then OnShow.
		public void SelectScopeNode(ScopeNode p_pNode)
		{
			// This stub shows only the first view description, while MMC opens the one at
			// ViewDescriptions.DefaultIndex.
			ViewDescription pDescription = p_pNode.ViewDescriptions[0];
			View pView = (View)Activator.CreateInstance(pDescription.ViewType);
			pView.ScopeNode = p_pNode;
			pView.m_pfnSelectScopeNode = SelectScopeNode;
			SelectedNode = p_pNode;
			CurrentView = pView;
			ResultList = null;
			foreach (Control pOld in m_pResult.Controls.Cast<Control>().ToArray())
			{
				pOld.Dispose();
			}
			FormViewDescription pForm = pDescription as FormViewDescription;
			if (pForm != null)
			{
				Control pControl = (Control)Activator.CreateInstance(pForm.ControlType);
				((IFormViewControl)pControl).Initialize((FormView)pView);
				pControl.Parent = m_pResult;
			}
			pView.Initialize();
			if (CurrentView == pView)
			{
				pView.Show();
			}
			if (CurrentView == pView)
			{
				Render();
			}
		}

		public void SelectRow(string p_strName)
		{
			ResultList.Items.Cast<ListViewItem>().First(i => i.Text == p_strName).Selected = true;
		}

		// Clicks the action of that name in the actions pane.
		public void ClickAction(string p_strName)
		{
			m_pActions.Controls.OfType<Button>().Last(c => c.Text == p_strName && c.Enabled).PerformClick();
		}

		private void Render()
		{
			m_bRendering = true;
			// The tree and list are rebuilt only on selection or an action click, so node changes
			// appear in this stub only then, while MMC updates them as nodes change.
			m_pTree.Nodes.Clear();
			m_pTree.Nodes.Add(TreeNodeOf(SnapIn.RootNode));
			m_pTree.ExpandAll();
			m_pTree.SelectedNode = m_pSelectedTreeNode;
			m_bRendering = false;
			MessageViewDescription pMessage = SelectedNode.ViewDescriptions[0] as MessageViewDescription;
			MmcListView pList = CurrentView as MmcListView;
			if (pList != null)
			{
				ListView pOld = ResultList;
				ResultList = new ListView();
				ResultList.View = System.Windows.Forms.View.Details;
				ResultList.FullRowSelect = true;
				ResultList.MultiSelect = false;
				ResultList.HideSelection = false;
				ResultList.Dock = DockStyle.Fill;
				foreach (MmcListViewColumn pColumn in pList.Columns)
				{
					ResultList.Columns.Add(pColumn.Title, pColumn.Width);
				}
				foreach (ScopeNode pChild in SelectedNode.Children)
				{
					ListViewItem pItem = new ListViewItem(new string[] { pChild.DisplayName }.Concat(pChild.SubItemDisplayNames).ToArray());
					pItem.Tag = pChild;
					ResultList.Items.Add(pItem);
					pItem.Selected = pChild == pList.SelectionData.SelectionObject;
				}
				ResultList.SelectedIndexChanged += (s, e) => SelectionChanged();
				ResultList.Parent = m_pResult;
				if (pOld != null)
				{
					pOld.Dispose();
				}
			}
			else if (pMessage != null && CurrentView is MessageView)
			{
				Label pLabel = new Label();
				pLabel.Dock = DockStyle.Fill;
				pLabel.Padding = new Padding(12);
				// This stub shows only the title and body text of a message view; MMC also shows
				// its icon.
				pLabel.Text = pMessage.Title + Environment.NewLine + Environment.NewLine + pMessage.BodyText;
				pLabel.Parent = m_pResult;
			}
			SelectionChanged();
		}

		private TreeNode TreeNodeOf(ScopeNode p_pNode)
		{
			TreeNode pTreeNode = new TreeNode(p_pNode.DisplayName, p_pNode.Children.Select(TreeNodeOf).ToArray());
			pTreeNode.Tag = p_pNode;
			if (p_pNode == SelectedNode)
			{
				m_pSelectedTreeNode = pTreeNode;
			}
			return pTreeNode;
		}

		// Shows the view's actions and, while a list row is selected, the selection's actions.
		private void SelectionChanged()
		{
			object pSelection = ResultList != null && ResultList.SelectedItems.Count > 0 ? ResultList.SelectedItems[0].Tag : null;
			CurrentView.SelectionData.SelectionObject = pSelection;
			m_pActions.Controls.Clear();
			AddActions(CurrentView.ActionsPaneItems, false);
			if (pSelection != null)
			{
				AddActions(CurrentView.SelectionData.ActionsPaneItems, true);
			}
		}

		private void AddActions(ActionsPaneItemCollection p_aItems, bool p_bSelection)
		{
			View pView = CurrentView;
			foreach (ActionsPaneItem pItem in p_aItems)
			{
				Action pAction = pItem as Action;
				Control pControl = pAction != null ? (Control)new Button() : new Label();
				pControl.Width = m_pActions.Width - 10;
				pControl.Height = pAction != null ? 26 : 8;
				if (pAction != null)
				{
					pControl.Text = pAction.DisplayName;
					pControl.Enabled = pAction.Enabled;
					pControl.Click += (s, e) => { pView.DoAction(pAction, p_bSelection); if (CurrentView == pView) { Render(); } };
				}
				m_pActions.Controls.Add(pControl);
			}
		}

		[STAThread]
		public static void Main(string[] p_aArgs)
		{
			Application.Run(new MMCConsole(p_aArgs[0]));
		}
	}
}
