/*
 * Drives the list view of the snap-in's root node. Every command calls into the native library
 * through P/Invoke, passing the native root pointer held by the MMCRootNode scope node, and the
 * results update that node's child site nodes. OnShow connects and enumerates sites when the scope
 * node's auto-connect flag is set, then clears the flag. Refresh disconnects, clears the children
 * and sets the flag again before calling OnShow, so each refresh rebuilds the list. Failed native
 * calls switch the scope node to its error view when the connection check returns S_OK.
 */
using System;
using Microsoft.ManagementConsole;
using System.Runtime.InteropServices;
using Action = Microsoft.ManagementConsole.Action;

namespace Bravaren.MMC
{
	internal class RootView : MmcListView
	{
		/// <summary>
		/// Each native entry point takes the root node pointer first, and every int result is
		/// compared with Constants.S_OK.
		/// </summary>
		[DllImport("SimpleFileTransfer SnapInN.dll", CharSet=CharSet.Unicode, CallingConvention=CallingConvention.StdCall)]
		internal static extern int RootNode_IsConnected(IntPtr p_pThis);
		[DllImport("SimpleFileTransfer SnapInN.dll", CharSet=CharSet.Unicode, CallingConvention=CallingConvention.StdCall)]
		internal static extern int RootNode_Connect(IntPtr p_pThis);
		[DllImport("SimpleFileTransfer SnapInN.dll", CharSet=CharSet.Unicode, CallingConvention=CallingConvention.StdCall)]
		internal static extern void RootNode_Disconnect(IntPtr p_pThis);

		/// <summary>
		/// Returns the new site pointer and its name as a pointer to a UTF-16 string, which callers
		/// marshal into a managed string.
		/// </summary>
		[DllImport("SimpleFileTransfer SnapInN.dll", CharSet=CharSet.Unicode, CallingConvention=CallingConvention.StdCall)]
		internal static extern int RootNode_AddSite(IntPtr p_pThis, out IntPtr p_ppSiteNode, out IntPtr p_pstrSiteName);
		[DllImport("SimpleFileTransfer SnapInN.dll", CharSet=CharSet.Unicode, CallingConvention=CallingConvention.StdCall)]
		private static extern int RootNode_RemoveSite(IntPtr p_pThis, IntPtr p_pSiteNode);
		[DllImport("SimpleFileTransfer SnapInN.dll", CharSet=CharSet.Unicode, CallingConvention=CallingConvention.StdCall)]
		private static extern int RootNode_EnumSites(IntPtr p_pThis, uint p_ulEnumIndex, out IntPtr p_ppSiteNode, out IntPtr p_pstrSiteName);

		[DllImport("SimpleFileTransfer SnapInN.dll", CharSet=CharSet.Unicode, CallingConvention=CallingConvention.StdCall)]
		internal static extern int RootNode_StoreAllSites(IntPtr p_pThis);
		[DllImport("SimpleFileTransfer SnapInN.dll", CharSet=CharSet.Unicode, CallingConvention=CallingConvention.StdCall)]
		private static extern int RootNode_StoreSite(IntPtr p_pThis, IntPtr p_pSiteNode);
		[DllImport("SimpleFileTransfer SnapInN.dll", CharSet=CharSet.Unicode, CallingConvention=CallingConvention.StdCall)]
		private static extern int RootNode_StartSite(IntPtr p_pThis, IntPtr p_pSiteNode);
		[DllImport("SimpleFileTransfer SnapInN.dll", CharSet=CharSet.Unicode, CallingConvention=CallingConvention.StdCall)]
		private static extern int RootNode_StopSite(IntPtr p_pThis, IntPtr p_pSiteNode);

		public RootView() : base()
		{
		}

		protected override void OnInitialize(AsyncStatus status)
		{
			base.OnInitialize(status);

			// Widens the default name column and adds a Status column with a localized header.
			this.Columns[0].SetWidth(250);
			this.Columns.Add(new MmcListViewColumn(RessourceLoader.LoadString((int)RessourceID.IDS_STATUS), 100));

			// Actions on the view itself: the third argument is the image index, and the tag is
			// the ActionCodes value that OnAction switches on.
			this.ActionsPaneItems.Add(new Action(RessourceLoader.LoadString((int)RessourceID.IDS_NEW), "", 1, ActionCodes.IDM_NEW));
			this.ActionsPaneItems.Add(new ActionSeparator());
			this.ActionsPaneItems.Add(new Action(RessourceLoader.LoadString((int)RessourceID.IDS_STOREALL), "", 3, ActionCodes.IDM_STOREALL));
			this.ActionsPaneItems.Add(new Action(RessourceLoader.LoadString((int)RessourceID.IDS_REFRESH), "", 6, ActionCodes.IDM_REFRESH));

			// Actions offered only for a selected site, which reach OnSelectionAction. Refresh
			// reuses the same tag so it can be forwarded to OnAction.
			this.SelectionData.ActionsPaneItems.Add(new Action(RessourceLoader.LoadString((int)RessourceID.IDS_DELETE), "", 7, ActionCodes.IDM_DELETE));
			this.SelectionData.ActionsPaneItems.Add(new Action(RessourceLoader.LoadString((int)RessourceID.IDS_STORE), "", 2, ActionCodes.IDM_STORE));
			this.SelectionData.ActionsPaneItems.Add(new ActionSeparator());
			this.SelectionData.ActionsPaneItems.Add(new Action(RessourceLoader.LoadString((int)RessourceID.IDS_START), "", 4, ActionCodes.IDM_START));
			this.SelectionData.ActionsPaneItems.Add(new Action(RessourceLoader.LoadString((int)RessourceID.IDS_STOP), "", 5, ActionCodes.IDM_STOP));
			this.SelectionData.ActionsPaneItems.Add(new ActionSeparator());
			this.SelectionData.ActionsPaneItems.Add(new Action(RessourceLoader.LoadString((int)RessourceID.IDS_REFRESH), "", 6, ActionCodes.IDM_REFRESH));
		}

		protected override void OnAction(Action action, AsyncStatus status)
		{
			base.OnAction(action, status);

			// Codes without a case fall through the switch and do nothing.
			ActionCodes code = (ActionCodes)action.Tag;
			switch (code)
			{
				case ActionCodes.IDM_NEW:
					IntPtr pNewSite;
					IntPtr pBSTR;
					// On failure it returns before InsertSite, so the out pointers of a failed
					// call are never used. The error view is shown only when the connection check
					// returns S_OK.
					if (RootNode_AddSite(((MMCRootNode)ScopeNode).m_pRootNode, out pNewSite, out pBSTR) != Constants.S_OK)
					{
						if (RootNode_IsConnected(((MMCRootNode)ScopeNode).m_pRootNode) == Constants.S_OK)
						{
							((MMCRootNode)ScopeNode).SetErrorView();
							SelectScopeNode(ScopeNode);
						}
						return;
					}

					((MMCRootNode)ScopeNode).InsertSite(pNewSite, Marshal.PtrToStringUni(pBSTR));
					break;
				case ActionCodes.IDM_STOREALL:
					RootNode_StoreAllSites(((MMCRootNode)ScopeNode).m_pRootNode);
					break;
				case ActionCodes.IDM_REFRESH:
					// Drops the native connection and all site nodes, then sets the auto-connect
					// flag so OnShow reconnects and enumerates the sites again.
					RootNode_Disconnect(((MMCRootNode)ScopeNode).m_pRootNode);
					ScopeNode.Children.Clear();
					((MMCRootNode)ScopeNode).m_bAutoConnect = true;
					OnShow();
					break;
			}
		}

		protected override void OnSelectionAction(Action action, AsyncStatus status)
		{
			base.OnSelectionAction(action, status);

			IntPtr pRootNode = ((MMCRootNode)ScopeNode).m_pRootNode;
			MMCSiteNode pSiteNode = (MMCSiteNode)SelectionData.SelectionObject;
			// Starts at S_OK so that Refresh and unhandled codes never trigger the error check at
			// the end.
			int hr = Constants.S_OK;
			switch ((ActionCodes)action.Tag)
			{
				case ActionCodes.IDM_DELETE:
					hr = RootNode_RemoveSite(pRootNode, pSiteNode.m_pSiteNode);
					// The child node is removed only after the native removal succeeds, keeping
					// the tree and the native list in step.
					if (hr == Constants.S_OK)
					{
						ScopeNode.Children.Remove(pSiteNode);
					}
					break;
				case ActionCodes.IDM_STORE:
					hr = RootNode_StoreSite(pRootNode, pSiteNode.m_pSiteNode);
					break;
				case ActionCodes.IDM_START:
					hr = RootNode_StartSite(pRootNode, pSiteNode.m_pSiteNode);
					// The status is refreshed whether or not the start call succeeded, and the
					// same holds for Stop.
					pSiteNode.UpdateStatus();
					break;
				case ActionCodes.IDM_STOP:
					hr = RootNode_StopSite(pRootNode, pSiteNode.m_pSiteNode);
					pSiteNode.UpdateStatus();
					break;
				case ActionCodes.IDM_REFRESH:
					// Forwarded because OnAction handles IDM_REFRESH for the whole view.
					OnAction(action, status);
					break;
			}
			if (hr != Constants.S_OK && RootNode_IsConnected(pRootNode) == Constants.S_OK)
			{
				((MMCRootNode)ScopeNode).SetErrorView();
				SelectScopeNode(ScopeNode);
			}
		}

		protected override void OnShow()
		{
			base.OnShow()	;
			if (RootNode_IsConnected(((MMCRootNode)ScopeNode).m_pRootNode) == Constants.S_OK)
			{
				// When auto-connect is cleared or Connect fails, the view disconnects, drops all
				// site nodes and switches to the error view instead of enumerating. Connect is not
				// called at all when the flag is cleared.
				if (!((MMCRootNode)ScopeNode).m_bAutoConnect || RootNode_Connect(((MMCRootNode)ScopeNode).m_pRootNode) != Constants.S_OK)
				{
					RootNode_Disconnect(((MMCRootNode)ScopeNode).m_pRootNode);
					ScopeNode.Children.Clear();
					((MMCRootNode)ScopeNode).SetErrorView();
					SelectScopeNode(ScopeNode);
				}
				else
				{
					IntPtr pEnumSite;
					IntPtr pBSTR;
					// Sites are requested by index starting at zero, and each call yields one site
					// pointer and name that are inserted as a child. The loop ends at the first
					// call returning S_OK. Afterwards the flag is cleared, so a later OnShow takes
					// the error branch until Refresh sets it again.
					uint ulEnumIndex = 0;
					while (RootNode_EnumSites(((MMCRootNode)ScopeNode).m_pRootNode, ulEnumIndex, out pEnumSite, out pBSTR) != Constants.S_OK)
					{
						String strEnumSiteName = Marshal.PtrToStringUni(pBSTR);
						((MMCRootNode)ScopeNode).InsertSite(pEnumSite, strEnumSiteName);
						ulEnumIndex++;
					}

					((MMCRootNode)ScopeNode).m_bAutoConnect = false;
				}
			}
		}
	}
}
