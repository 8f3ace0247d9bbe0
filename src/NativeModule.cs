/*
 * View windows live in s_mapWindows by handle. CreateViewWindow adds a Label that holds the CView
 * pointer in its Tag. GetWindowLongPtrW, SetWindowPos and UpdateView look the label up, and
 * DestroyWindow removes and disposes it. Memory comes from AllocHGlobal, and site names and states
 * come from the DLL.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Bravaren.MMC;

public struct HWND__
{
	private int unused;
}

internal unsafe struct CView
{
	public HWND__* m_hWnd;
}

internal struct CSiteView
{
	public CView m_View;
	public IntPtr m_pSiteNode;
}

// The calls of the module into "SimpleFileTransfer SnapInN.dll" (src/native). No Win32 here: a view
// window is a Windows Forms control made inside the handle it is given, and the window calls act on it.
internal static unsafe class NativeModule
{
	/// <summary>
	/// The index at which GetWindowLongPtrW returns the view pointer; any other index gives null.
	/// </summary>
	public const int GWLP_VIEW = 16;

	public static IntPtr g_hModule;

	/// <summary>
	/// An entry lives from CreateViewWindow until DestroyWindow, and looking up any other handle
	/// throws KeyNotFoundException.
	/// </summary>
	private static Dictionary<IntPtr, Control> s_mapWindows = new Dictionary<IntPtr, Control>();

	[DllImport("SimpleFileTransfer SnapInN.dll", CharSet=CharSet.Unicode, CallingConvention=CallingConvention.StdCall)]
	public static extern IntPtr RootNode_Create(int p_iCallbackId);
	[DllImport("SimpleFileTransfer SnapInN.dll", CharSet=CharSet.Unicode, CallingConvention=CallingConvention.StdCall)]
	private static extern int SiteNode_IsStarted(IntPtr p_pThis);
	[DllImport("SimpleFileTransfer SnapInN.dll", CharSet=CharSet.Unicode, CallingConvention=CallingConvention.StdCall)]
	private static extern IntPtr SiteNode_GetName(IntPtr p_pThis);

	public static char* LoadResourceString(uint p_uiId, IntPtr p_hModule)
	{
		return (char*)RessourceLoader.StringResource((int)p_uiId).ToPointer();
	}

	public static string SiteStatus(IntPtr p_pSiteNode)
	{
		// A nonzero IsStarted result picks the started text; zero picks the stopped one.
		return RessourceLoader.LoadString((int)(SiteNode_IsStarted(p_pSiteNode) != 0 ? RessourceID.IDS_STARTED : RessourceID.IDS_STOPPED));
	}

	public static void* @new(ulong p_ulSize)
	{
		return Marshal.AllocHGlobal((IntPtr)(long)p_ulSize).ToPointer();
	}

	public static void delete(void* p_pMemory, ulong p_ulSize)
	{
		Marshal.FreeHGlobal((IntPtr)p_pMemory);
	}

	public static CSiteView* ConstructSiteView(CSiteView* p_pThis)
	{
		*p_pThis = new CSiteView();
		return p_pThis;
	}

	public static HWND__* CreateViewWindow(CView* p_pView, HWND__* p_hParent, int p_iX, int p_iY, int p_iWidth, int p_iHeight)
	{
		Label pWindow = new Label();
		pWindow.Tag = (IntPtr)p_pView;
		pWindow.Parent = Control.FromHandle((IntPtr)p_hParent);
		pWindow.SetBounds(p_iX, p_iY, p_iWidth, p_iHeight);
		// Reading Handle creates the native window, and that value is both the view's m_hWnd and
		// the map key.
		p_pView->m_hWnd = (HWND__*)pWindow.Handle.ToPointer();
		s_mapWindows[pWindow.Handle] = pWindow;
		return p_pView->m_hWnd;
	}

	public static void DestroyWindow(HWND__* p_hWnd)
	{
		Control pWindow = s_mapWindows[(IntPtr)p_hWnd];
		s_mapWindows.Remove((IntPtr)p_hWnd);
		pWindow.Dispose();
	}

	public static CView* GetWindowLongPtrW(HWND__* p_hWnd, int p_iIndex)
	{
		// Turns the Tag that CreateViewWindow set back into the CView pointer.
		return p_iIndex == GWLP_VIEW ? (CView*)((IntPtr)s_mapWindows[(IntPtr)p_hWnd].Tag).ToPointer() : null;
	}

	public static int SetWindowPos(HWND__* p_hWnd, long p_hWndInsertAfter, int p_iX, int p_iY, int p_iWidth, int p_iHeight, uint p_uiFlags)
	{
		s_mapWindows[(IntPtr)p_hWnd].SetBounds(p_iX, p_iY, p_iWidth, p_iHeight);
		return 1;
	}

	public static void UpdateView(CView* p_pView, bool p_bErase)
	{
		// The cast relies on CView being the first field of CSiteView, so only views built as a
		// CSiteView may be passed.
		IntPtr pSiteNode = ((CSiteView*)p_pView)->m_pSiteNode;
		s_mapWindows[(IntPtr)p_pView->m_hWnd].Text = Marshal.PtrToStringUni(SiteNode_GetName(pSiteNode)) + Environment.NewLine + SiteStatus(pSiteNode);
	}

	public static void __ExceptionPtrCopy(void* p_pTarget, void* p_pSource)
	{
		// Copies 16 bytes, the same span that __ExceptionPtrDestroy clears as two longs.
		Buffer.MemoryCopy(p_pSource, p_pTarget, 16, 16);
	}

	public static void __ExceptionPtrDestroy(void* p_pTarget)
	{
		((long*)p_pTarget)[0] = 0;
		((long*)p_pTarget)[1] = 0;
	}
}
