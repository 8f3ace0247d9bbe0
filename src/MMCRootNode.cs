/*
 * Root scope node of the snap-in. It creates a native root object from a CRpcClientCallback passed
 * through AppDomainPtrScheisse.Register, so that native connection events can switch this node
 * between a list of sites and a connection-error message. Connecting, disconnecting, adding sites
 * and storing sites are RootView calls on the native pointer kept in m_pRootNode. NewSite adds a
 * child MMCSiteNode only after a successful native add.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.ManagementConsole;

namespace Bravaren.MMC
{
	public class MMCRootNode : ScopeNode
	{
		public IntPtr m_pRootNode;

		public bool m_bAutoConnect = true;

		public MMCRootNode()
		{
			DisplayName = RessourceLoader.LoadString((int)RessourceID.IDS_DISPLAYNAME);
			// The pointer returned here is what every RootView call below works on, and the
			// callback lets native events reach SetConnectedView and SetErrorView.
			m_pRootNode = NativeModule.RootNode_Create(AppDomainPtrScheisse.Register(new CRpcClientCallback(this)));
			// The node starts in the connected view until a disconnect, shutdown or error event
			// switches it.
			SetConnectedView();
		}

		public void SetErrorView()
		{
			MessageViewDescription pDescription = new MessageViewDescription();
			pDescription.DisplayName = RessourceLoader.LoadString((int)RessourceID.IDS_CONNECTIONERROR);
			pDescription.Title = RessourceLoader.LoadString((int)RessourceID.IDS_CONNECTIONNOTPOSSIBLE);
			pDescription.BodyText = RessourceLoader.LoadString((int)RessourceID.IDS_CONNECTIONNOTPOSSIBLETEXT);
			pDescription.ViewType = typeof(MMCMessageView);
			// Clearing first keeps exactly one view description, so switching between the error
			// and connected views replaces the view rather than adding to it.
			ViewDescriptions.Clear();
			ViewDescriptions.Add(pDescription);
		}

		public void SetConnectedView()
		{
			MmcListViewDescription pDescription = new MmcListViewDescription();
			pDescription.DisplayName = RessourceLoader.LoadString((int)RessourceID.IDS_SITES);
			pDescription.ViewType = typeof(RootView);
			ViewDescriptions.Clear();
			ViewDescriptions.Add(pDescription);
		}

		public void InsertSite(IntPtr p_pSiteNode, string p_strSiteName)
		{
			Children.Add(new MMCSiteNode(p_pSiteNode, p_strSiteName));
		}

		public bool IsConnected()
		{
			return RootView.RootNode_IsConnected(m_pRootNode) != Constants.S_OK;
		}

		public int Connect()
		{
			return RootView.RootNode_Connect(m_pRootNode);
		}

		public void Disconnect()
		{
			RootView.RootNode_Disconnect(m_pRootNode);
		}

		public int NewSite(MMCSiteNode p_pSiteNode)
		{
			IntPtr pNewSite;
			IntPtr pBSTR;
			int hr = RootView.RootNode_AddSite(m_pRootNode, out pNewSite, out pBSTR);
			// The child node is added only on S_OK; the HRESULT goes back to the caller in every
			// case.
			if (hr == Constants.S_OK)
			{
				InsertSite(pNewSite, Marshal.PtrToStringUni(pBSTR));
			}
			return hr;
		}

		public int StoreAllSites()
		{
			return RootView.RootNode_StoreAllSites(m_pRootNode);
		}
	}
}
