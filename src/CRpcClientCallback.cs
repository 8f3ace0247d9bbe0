namespace Bravaren.MMC
{
	// The connection events of the root node's native module, raised through AppDomainPtrScheisse.
	public class CRpcClientCallback
	{
		private MMCRootNode m_pRootNode;

		public CRpcClientCallback(MMCRootNode p_pRootNode)
		{
			m_pRootNode = p_pRootNode;
		}

		public void OnConnected()
		{
			m_pRootNode.SetConnectedView();
		}

		public void OnDisconnected()
		{
			m_pRootNode.Children.Clear();
			m_pRootNode.SetErrorView();
		}

		public void OnShutdown()
		{
			OnDisconnected();
		}

		public void OnError(int p_iCode)
		{
			OnDisconnected();
		}
	}
}
