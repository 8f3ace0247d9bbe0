namespace Bravaren.MMC
{
	public partial class MMCSiteViewWnd
	{
		// Destroys the view window and frees its native view, once.
		private unsafe void ReleaseNative()
		{
			if (m_hWnd != null)
			{
				// Read the view before DestroyWindow, which drops the handle from the map this
				// lookup uses.
				CView* pView = NativeModule.GetWindowLongPtrW(m_hWnd, NativeModule.GWLP_VIEW);
				NativeModule.DestroyWindow(m_hWnd);
				m_hWnd = null;
				// delete frees with FreeHGlobal and ignores the size, so the view must come from
				// @new.
				NativeModule.delete(pView, 88uL);
			}
		}
	}
}
