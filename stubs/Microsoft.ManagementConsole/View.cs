// Stand-in for MMC 3.0's managed SDK (Microsoft.ManagementConsole): the views of the result pane and
// their actions, with only the members the Simple File Transfer snap-in uses. The console stand-in
// (stubs/mmc) drives them through the internal members.
using System.Collections.ObjectModel;

namespace Microsoft.ManagementConsole
{
	/// <summary>
	/// AsyncStatus has no members in this stub, while the SDK's class lets a view report progress
	/// and completion.
	/// </summary>
	public class AsyncStatus
	{
	}

	public class ActionsPaneItem
	{
		public object Tag { get; set; }
	}

	public class Action : ActionsPaneItem
	{
		/// <summary>
		/// This stub drops the description and image index, while the SDK's Action keeps them as
		/// Description and ImageIndex.
		/// </summary>
		public Action(string p_strDisplayName, string p_strDescription, int p_iImageIndex, object p_pTag)
		{
			DisplayName = p_strDisplayName;
			Tag = p_pTag;
			Enabled = true;
		}

		public string DisplayName { get; set; }

		public bool Enabled { get; set; }
	}

	public class ActionSeparator : ActionsPaneItem
	{
	}

	public class ActionsPaneItemCollection : Collection<ActionsPaneItem>
	{
	}

	public class SelectionData
	{
		public SelectionData()
		{
			ActionsPaneItems = new ActionsPaneItemCollection();
		}

		public ActionsPaneItemCollection ActionsPaneItems { get; private set; }

		// The scope node of the list row that is selected, or null.
		public object SelectionObject { get; internal set; }
	}

	public abstract class View
	{
		internal System.Action<ScopeNode> m_pfnSelectScopeNode;

		protected View()
		{
			ActionsPaneItems = new ActionsPaneItemCollection();
			SelectionData = new SelectionData();
		}

		public ScopeNode ScopeNode { get; internal set; }

		public ActionsPaneItemCollection ActionsPaneItems { get; private set; }

		public SelectionData SelectionData { get; private set; }

		public void SelectScopeNode(ScopeNode p_pScopeNode)
		{
			m_pfnSelectScopeNode(p_pScopeNode);
		}

		protected virtual void OnInitialize(AsyncStatus status)
		{
		}

		protected virtual void OnShow()
		{
		}

		protected virtual void OnAction(Action action, AsyncStatus status)
		{
		}

		protected virtual void OnSelectionAction(Action action, AsyncStatus status)
		{
		}

		internal void Initialize()
		{
			OnInitialize(new AsyncStatus());
		}

		internal void Show()
		{
			OnShow();
		}

		internal void DoAction(Action p_pAction, bool p_bSelection)
		{
			if (p_bSelection)
			{
				OnSelectionAction(p_pAction, new AsyncStatus());
			}
			else
			{
				OnAction(p_pAction, new AsyncStatus());
			}
		}
	}

	public class MmcListViewColumn
	{
		public MmcListViewColumn(string p_strTitle, int p_iWidth)
		{
			Title = p_strTitle;
			Width = p_iWidth;
		}

		public string Title { get; private set; }

		public int Width { get; private set; }

		public void SetWidth(int p_iWidth)
		{
			Width = p_iWidth;
		}
	}

	public class MmcListViewColumnCollection : Collection<MmcListViewColumn>
	{
	}

	public class MmcListView : View
	{
		public MmcListView()
		{
			Columns = new MmcListViewColumnCollection();
			Columns.Add(new MmcListViewColumn("Name", 100));
		}

		public MmcListViewColumnCollection Columns { get; private set; }
	}

	public class MessageView : View
	{
	}

	public class FormView : View
	{
	}

	public interface IFormViewControl
	{
		void Initialize(FormView p_pView);
	}
}
