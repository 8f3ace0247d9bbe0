/*
 * Hosts the views of an MMC snap-in and the helpers they lean on. A message view offers a
 * reconnect action. The root list view connects when shown and handles creating sites and storing
 * all of them. A form view embeds a natively created site-view window inside a WinForms control,
 * then reads the native view back from that window to bind its site node and refresh it. Support
 * types run registered handlers under a lock when the AppDomain unloads or the process exits, wrap
 * module-load failures, and route numbered native callbacks to registered objects by index.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.ExceptionServices;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;
using System.Threading;
using System.Collections;
using System.Drawing;
using Microsoft.Win32.SafeHandles;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Microsoft.ManagementConsole;
using Action = Microsoft.ManagementConsole.Action;

namespace std
{
	/// <summary>
	/// Opaque 16-byte value that only native helpers touch; its size comes from the layout
	/// attribute, not from the single long field.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	[NativeCppClass]
	internal struct exception_ptr
	{
		private long data;

		[SpecialName]
		public unsafe static void CopyFrom(exception_ptr* target, exception_ptr* source)
		{
			// Only the target is tested, so a null target turns the copy into a no-op.
			if (target != null)
			{
				NativeModule.__ExceptionPtrCopy((void*)target, (void*)source);
			}
		}
		[SpecialName]
		public unsafe static void Destroy(exception_ptr* target)
		{
			NativeModule.__ExceptionPtrDestroy((void*)target);
		}
	}
}

namespace vc.cppcli.attributes.ai
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	internal class CppInlineNamespaceAttribute : Attribute
	{
		/// <summary>
		/// The name argument is not stored; the attribute matters only by being present on the
		/// assembly.
		/// </summary>
		public CppInlineNamespaceAttribute(string name)
		{
		}
	}
}

namespace vc.cppcli.attributes.ae
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	internal class CppInlineNamespaceAttribute : Attribute
	{
		public CppInlineNamespaceAttribute(string name)
		{
		}
	}
}

namespace vc.cppcli.attributes.af
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	internal class CppInlineNamespaceAttribute : Attribute
	{
		public CppInlineNamespaceAttribute(string name)
		{
		}
	}
}

namespace vc.cppcli.attributes.f
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	internal class CppInlineNamespaceAttribute : Attribute
	{
		public CppInlineNamespaceAttribute(string name)
		{
		}
	}
}

namespace vc.cppcli.attributes.z
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	internal class CppInlineNamespaceAttribute : Attribute
	{
		public CppInlineNamespaceAttribute(string name)
		{
		}
	}
}

namespace vc.cppcli.attributes.d
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	internal class CppInlineNamespaceAttribute : Attribute
	{
		public CppInlineNamespaceAttribute(string name)
		{
		}
	}
}

namespace CrtImplementationDetails
{
	[Serializable]
	internal class Exception : System.Exception
	{
		protected Exception(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
		public Exception(string message, System.Exception innerException)
			: base(message, innerException)
		{
		}
		public Exception(string message)
			: base(message)
		{
		}
	}
	[Serializable]
	internal class ModuleLoadException : System.Exception
	{
		public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";
		protected ModuleLoadException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
		public ModuleLoadException(string message, System.Exception innerException)
			: base(message, innerException)
		{
		}
		public ModuleLoadException(string message)
			: base(message)
		{
		}
	}
	[Serializable]
	internal class ModuleLoadExceptionHandlerException : ModuleLoadException
	{
		/// <summary>
		/// Placeholders in order: {0} exception type, {1} message, {2} primary (inner) exception,
		/// {3} nested exception.
		/// </summary>
		private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";
		private System.Exception nested;
		protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			// Reads back the value under the same key that GetObjectData writes, so the nested
			// exception survives serialization.
			NestedException = (System.Exception)info.GetValue("NestedException", typeof(System.Exception));
		}
		public ModuleLoadExceptionHandlerException(string message, System.Exception innerException, System.Exception nestedException)
			: base(message, innerException)
		{
			NestedException = nestedException;
		}
		public System.Exception NestedException
		{
			get
			{
				return nested;
			}
			set
			{
				nested = value;
			}
		}
		public override string ToString()
		{
			// A null message or missing exception becomes an empty string, so the framed sections
			// still print.
			return string.Format(formatString, GetType(), Message ?? string.Empty, InnerException?.ToString() ?? string.Empty, NestedException?.ToString() ?? string.Empty);
		}
		[SecurityCritical]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("NestedException", NestedException, typeof(System.Exception));
		}
	}
	/// <summary>
	/// Handlers sit on a Stack, so at unload they run in reverse order of registration, the last
	/// one added running first.
	/// </summary>
	internal class ModuleUninitializer : Stack
	{
		private static object @lock;
		internal static ModuleUninitializer _ModuleUninitializer;
		[SecuritySafeCritical]
		internal void AddHandler(EventHandler handler)
		{
			bool lockTaken = false;
			// The lock flag is passed by ref so the finally block releases the monitor only if
			// Enter actually took it.
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
				RuntimeHelpers.PrepareConstrainedRegions();
				Monitor.Enter(@lock, ref lockTaken);
				// Prepares the handler for a constrained execution region now, ahead of its call
				// during unload.
				RuntimeHelpers.PrepareDelegate(handler);
				Push(handler);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(@lock);
				}
			}
		}
		[SecurityCritical]
		static ModuleUninitializer()
		{
			// The lock object is created before the singleton, so AddHandler always finds a lock
			// once the instance is reachable.
			@lock = new object();
			_ModuleUninitializer = new ModuleUninitializer();
		}
		[SecuritySafeCritical]
		private ModuleUninitializer()
		{
			EventHandler value = SingletonDomainUnload;
			// The same method is subscribed to both events, so registered handlers run whether the
			// domain unloads or the process exits.
			AppDomain.CurrentDomain.DomainUnload += value;
			AppDomain.CurrentDomain.ProcessExit += value;
		}
		[SecurityCritical]
		[PrePrepareMethod]
		private void SingletonDomainUnload(object source, EventArgs arguments)
		{
			bool lockTaken = false;
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
				RuntimeHelpers.PrepareConstrainedRegions();
				Monitor.Enter(@lock, ref lockTaken);
				// Holds the lock for the whole pass, so AddHandler calls from other threads wait
				// until every handler has run.
				IEnumerator enumerator = GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						((EventHandler)enumerator.Current).Invoke(source, arguments);
					}
				}
				finally
				{
					if (enumerator is IDisposable disposable)
					{
						disposable.Dispose();
					}
				}
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(@lock);
				}
			}
		}
	}
	[Serializable]
	internal class OpenMPWithMultipleAppdomainsException : System.Exception
	{
		protected OpenMPWithMultipleAppdomainsException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
		public OpenMPWithMultipleAppdomainsException()
		{
		}
	}
}

namespace vc.cppcli.attributes.ak
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	internal class CppInlineNamespaceAttribute : Attribute
	{
		public CppInlineNamespaceAttribute(string name)
		{
		}
	}
}

namespace Bravaren.MMC
{
	public class MMCMessageView : MessageView
	{
		public unsafe MMCMessageView()
		{
			// One action with image index 0 whose label is loaded from the module's string
			// resources; its tag is matched in OnAction.
			base.ActionsPaneItems.Add(new Action(new string(NativeModule.LoadResourceString((uint)RessourceID.IDS_CONNECTAGAIN, NativeModule.g_hModule)), "", 0, ActionCodes.IDM_CONNECT));
			// Keeps this object reachable until after the native resource calls above.
			GC.KeepAlive(this);
		}

		protected override void OnAction(Action action, AsyncStatus status)
		{
			base.OnAction(action, status);
			// Setting m_bAutoConnect before reselecting the node lets MMCRootView.OnShow make one
			// Connect attempt.
			if ((ActionCodes)action.Tag == ActionCodes.IDM_CONNECT)
			{
				((MMCRootNode)base.ScopeNode).m_bAutoConnect = true;
				((MMCRootNode)base.ScopeNode).SetConnectedView();
				SelectScopeNode(base.ScopeNode);
			}
		}
	}
	public class MMCRootView : MmcListView
	{
		public MMCRootView()
		{
		}

		protected unsafe override void OnInitialize(AsyncStatus status)
		{
			base.OnInitialize(status);
			// Widens the name column to 250 and adds a status column of width 100, both labels
			// coming from resources.
			base.Columns[0].SetWidth(250);
			base.Columns.Add(new MmcListViewColumn(new string(NativeModule.LoadResourceString((uint)RessourceID.IDS_STATUS, NativeModule.g_hModule)), 100));
			// The ActionsPaneItems entries show when nothing is selected; the SelectionData
			// entries below apply to a selected item, so refresh appears in both.
			base.ActionsPaneItems.Add(new Action(new string(NativeModule.LoadResourceString((uint)RessourceID.IDS_NEW, NativeModule.g_hModule)), "", 1, ActionCodes.IDM_NEW));
			base.ActionsPaneItems.Add(new ActionSeparator());
			base.ActionsPaneItems.Add(new Action(new string(NativeModule.LoadResourceString((uint)RessourceID.IDS_STOREALL, NativeModule.g_hModule)), "", 3, ActionCodes.IDM_STOREALL));
			base.ActionsPaneItems.Add(new Action(new string(NativeModule.LoadResourceString((uint)RessourceID.IDS_REFRESH, NativeModule.g_hModule)), "", 6, ActionCodes.IDM_REFRESH));
			base.SelectionData.ActionsPaneItems.Add(new Action(new string(NativeModule.LoadResourceString((uint)RessourceID.IDS_DELETE, NativeModule.g_hModule)), "", 7, ActionCodes.IDM_DELETE));
			base.SelectionData.ActionsPaneItems.Add(new Action(new string(NativeModule.LoadResourceString((uint)RessourceID.IDS_STORE, NativeModule.g_hModule)), "", 2, ActionCodes.IDM_STORE));
			base.SelectionData.ActionsPaneItems.Add(new ActionSeparator());
			base.SelectionData.ActionsPaneItems.Add(new Action(new string(NativeModule.LoadResourceString((uint)RessourceID.IDS_START, NativeModule.g_hModule)), "", 4, ActionCodes.IDM_START));
			base.SelectionData.ActionsPaneItems.Add(new Action(new string(NativeModule.LoadResourceString((uint)RessourceID.IDS_STOP, NativeModule.g_hModule)), "", 5, ActionCodes.IDM_STOP));
			base.SelectionData.ActionsPaneItems.Add(new ActionSeparator());
			base.SelectionData.ActionsPaneItems.Add(new Action(new string(NativeModule.LoadResourceString((uint)RessourceID.IDS_REFRESH, NativeModule.g_hModule)), "", 6, ActionCodes.IDM_REFRESH));
			GC.KeepAlive(this);
		}

		protected override void OnAction(Action action, AsyncStatus status)
		{
			base.OnAction(action, status);
			// Only IDM_NEW and IDM_STOREALL are handled here; any other tag passes through with no
			// effect.
			switch ((ActionCodes)action.Tag)
			{
			case ActionCodes.IDM_NEW:
			{
				// NewSite receives a null site node. The error view appears only when the call
				// fails and the root is not connected, so a failure while connected leaves the
				// view as it is.
				MMCSiteNode pSNode = null;
				if (Constants.S_OK != ((MMCRootNode)base.ScopeNode).NewSite(pSNode) && !((MMCRootNode)base.ScopeNode).IsConnected())
				{
					((MMCRootNode)base.ScopeNode).SetErrorView();
					SelectScopeNode(base.ScopeNode);
				}
				break;
			}
			case ActionCodes.IDM_STOREALL:
				((MMCRootNode)base.ScopeNode).StoreAllSites();
				break;
			}
		}

		protected override void OnShow()
		{
			base.OnShow();
			// Example: when not connected and m_bAutoConnect is true, a successful Connect clears
			// the flag so later shows do not retry; a false flag or a failed Connect takes the
			// error path instead.
			if (!((MMCRootNode)base.ScopeNode).IsConnected())
			{
				if (((MMCRootNode)base.ScopeNode).m_bAutoConnect && Constants.S_OK == ((MMCRootNode)base.ScopeNode).Connect())
				{
					((MMCRootNode)base.ScopeNode).m_bAutoConnect = false;
				}
				else
				{
					((MMCRootNode)base.ScopeNode).Disconnect();
					// Removes child nodes left from the lost connection before the error view is
					// shown.
					base.ScopeNode.Children.Clear();
					((MMCRootNode)base.ScopeNode).SetErrorView();
					SelectScopeNode(base.ScopeNode);
				}
			}
		}
	}
	public partial class MMCSiteViewWnd : UserControl, IFormViewControl
	{
		/// <summary>
		/// Native child window created in the constructor; it stays null if creation never ran,
		/// which OnSizeChanged checks for.
		/// </summary>
		public unsafe HWND__* m_hWnd;

		private FormView m_pForm;

		private Control oldParent;

		/// <summary>
		/// Allocates 88 bytes for the native site view, constructs it, then creates its window as a
		/// child of this control at the control's current size.
		/// </summary>
		public unsafe MMCSiteViewWnd()
		{
			bool bConstructed = false;
			try
			{
				CSiteView* pMemory = (CSiteView*)NativeModule.@new(88uL);
				bool bSiteViewConstructed = false;
				CSiteView* pSiteView;
				try
				{
					if (pMemory != null)
					{
						pSiteView = NativeModule.ConstructSiteView(pMemory);
						bSiteViewConstructed = true;
					}
					else
					{
						pSiteView = null;
						bSiteViewConstructed = true;
					}
				}
				finally
				{
					// The memory is freed only if construction threw before the flag was set; a
					// null allocation passes a null view on.
					if (!bSiteViewConstructed)
					{
						NativeModule.delete(pMemory, 88uL);
					}
				}
				// Reading base.Handle forces this control's window to exist first, so it can serve
				// as the native window's parent.
				m_hWnd = NativeModule.CreateViewWindow((CView*)pSiteView, (HWND__*)base.Handle.ToPointer(), 0, 0, base.Width, base.Height);
				GC.KeepAlive(this);
				bConstructed = true;
			}
			finally
			{
				// If any step threw, the managed control is disposed so it does not linger
				// half-built.
				if (!bConstructed)
				{
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Links form and control both ways; the form must be an MMCSiteView or the cast throws.
		/// </summary>
		public virtual void Initialize(FormView p_pForm)
		{
			m_pForm = p_pForm;
			((MMCSiteView)p_pForm).m_pControl = this;
		}

		/// <summary>
		/// Moves the SizeChanged subscription from the old parent to the new one so the control
		/// keeps filling its parent's client area.
		/// </summary>
		protected override void OnParentChanged(EventArgs e)
		{
			if (oldParent != null)
			{
				oldParent.SizeChanged -= ParentSizeChanged;
			}
			if (base.Parent != null)
			{
				base.Parent.SizeChanged += ParentSizeChanged;
			}
			base.OnParentChanged(e);
			oldParent = base.Parent;
			if (base.Parent != null)
			{
				base.Size = base.Parent.ClientSize;
			}
		}

		protected void ParentSizeChanged(object sender, EventArgs e)
		{
			base.Size = base.Parent.ClientSize;
		}

		protected unsafe override void OnSizeChanged(EventArgs e)
		{
			if (m_hWnd != null)
			{
				// Resizes the native window to match the control; the flags value is passed as is.
				NativeModule.SetWindowPos(m_hWnd, 0L, 0, 0, base.Width, base.Height, 288u);
			}
			base.OnSizeChanged(e);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			// ReleaseNative runs first, and base disposal sits in finally so it still happens if
			// the native release throws.
			if (disposing)
			{
				try
				{
					ReleaseNative();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
	public class MMCSiteView : FormView
	{
		public MMCSiteViewWnd m_pControl;

		public MMCSiteView()
		{
		}

		/// <summary>
		/// Enables or disables the first action whose tag equals p_iId, enabling it when
		/// p_iActivate is nonzero; an id with no match changes nothing.
		/// </summary>
		public void _SetAction(int p_iId, int p_iActivate)
		{
			for (int i = 0; i < base.ActionsPaneItems.Count; i++)
			{
				if ((int)(ActionCodes)base.ActionsPaneItems[i].Tag == p_iId)
				{
					((Action)base.ActionsPaneItems[i]).Enabled = (p_iActivate != 0);
					break;
				}
			}
		}

		protected unsafe override void OnInitialize(AsyncStatus status)
		{
			base.OnInitialize(status);
			((CSiteView*)NativeModule.GetWindowLongPtrW(m_pControl.m_hWnd, NativeModule.GWLP_VIEW))->m_pSiteNode = ((MMCSiteNode)base.ScopeNode).m_pSiteNode;
			Update();
		}

		public unsafe void Update()
		{
			// Asks the native view attached to the control's window to redraw its contents,
			// passing false as the flag.
			NativeModule.UpdateView(NativeModule.GetWindowLongPtrW(m_pControl.m_hWnd, NativeModule.GWLP_VIEW), false);
			GC.KeepAlive(this);
		}
	}
}

/// <summary>
/// Opaque fixed-size values; each size comes from its layout attribute, not from the long field.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 27)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlob27
{
	private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 28)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBlob28
{
	private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 30)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlob30
{
	private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 31)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlob31
{
	private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBlob32
{
	private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 33)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBlob33
{
	private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 34)]
[NativeCppClass]
[UnsafeValueType]
internal struct NativeBlob34
{
	private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 36)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlob36
{
	private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 37)]
[UnsafeValueType]
[NativeCppClass]
internal struct NativeBlob37
{
	private long data;
}

internal partial class AppDomainPtrScheisse : MarshalByRefObject
{
	/// <summary>
	/// Stays null until PrepareAppDomain runs; Register uses it as the check for one-time setup.
	/// </summary>
	private static CallbackDelegate pDelegate = null;

	/// <summary>
	/// A callback id is its index in this list; slots are set to null rather than removed, so other
	/// ids stay valid.
	/// </summary>
	private static ArrayList aCallbackObject = new ArrayList();

	/// <summary>
	/// Dispatches on the type code: 14 to 17 call the matching method on the registered object, 12
	/// clears the slot, and any other code is ignored.
	/// </summary>
	private static void InternalCallback(int p_iCallbackId, int p_iCallbackType, int p_iParam)
	{
		switch (p_iCallbackType)
		{
		case 16:
			((Bravaren.MMC.CRpcClientCallback)aCallbackObject[p_iCallbackId]).OnShutdown();
			break;
		case 17:
			((Bravaren.MMC.CRpcClientCallback)aCallbackObject[p_iCallbackId]).OnError(p_iParam);
			break;
		case 14:
			((Bravaren.MMC.CRpcClientCallback)aCallbackObject[p_iCallbackId]).OnConnected();
			break;
		case 15:
			((Bravaren.MMC.CRpcClientCallback)aCallbackObject[p_iCallbackId]).OnDisconnected();
			break;
		case 12:
			aCallbackObject[p_iCallbackId] = null;
			break;
		}
	}

	/// <summary>
	/// Returns the index ArrayList.Add assigns, which becomes the callback id; ids grow and are
	/// never reused.
	/// </summary>
	public static int Register(object p_pCallback)
	{
		if (pDelegate == null)
		{
			PrepareAppDomain();
		}
		return aCallbackObject.Add(p_pCallback);
	}

	/// <summary>
	/// Only the slot is cleared; p_iAppDomainId is not used.
	/// </summary>
	public static void Unregister(int p_iAppDomainId, int p_iCallbackId)
	{
		aCallbackObject[p_iCallbackId] = null;
	}
}
