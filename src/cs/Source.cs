/*
 * Declares the Win32, C runtime and native entry points this module calls, then wraps them in
 * small static helpers that index raw arrays, release strings and buffers, and link native pointer
 * slots to managed objects through GCHandle. Every typed array helper reads the first 8 bytes of
 * its block as a base pointer and adds index × element size. Every handle-holder helper keeps a
 * GCHandle's raw value in one pointer-sized slot, so an Alloc must be matched by one Free before
 * the slot is reused. Module startup takes a shared reference inside a constrained region and
 * records a stage message that load failures report; unload or failure gives the reference back
 * and runs the exit callbacks. A depth-counted loader-lock object guards the setup of the
 * exit-callback tables, each a 256-byte block of 32 encoded pointer slots.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Threading;
using CrtImplementationDetails;
using certificate;
using connectionsec;
using Bravaren.MMC;
using rpc;
using std;

internal partial class Module1
{
    /// <summary>
    /// FixedAddressValueType keeps the address of this static fixed for its whole lifetime, so
    /// native code can hold a pointer to it. The same holds for every field marked this way in this
    /// class.
    /// </summary>
    [FixedAddressValueType]
    internal static a.eu SavedContextA;

    [FixedAddressValueType]
    internal static a.eu SavedContextB;

    /// <summary>
    /// Switched from 0 to 1 by Interlocked.Exchange in OnAppDomainUnload, so only the first unload
    /// notification to see 0 drops the startup reference and runs the exit callbacks.
    /// ResetShutdownState puts it back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int shutdownStarted;

    /// <summary>
    /// Each Progress field has its own Reset method that puts it back to Progress.NotStarted. None
    /// of the Reset methods touches any other field.
    /// </summary>
    [FixedAddressValueType]
    internal static Progress PendingProgress;

    [FixedAddressValueType]
    internal static Progress ActiveProgress;

    /// <summary>
    /// OnAppDomainUnload does nothing while this is 0, so unload handling runs only after it holds
    /// a nonzero value. ResetUnloadCounter sets it back to 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int unloadCounter;

    /// <summary>
    /// Cleared to false by ResetInitializingFlag.
    /// </summary>
    [FixedAddressValueType]
    internal static bool isInitializing;

    [FixedAddressValueType]
    internal static Progress FirstProgress;

    [FixedAddressValueType]
    internal static Progress SecondProgress;

    /// <summary>
    /// Reverses EncodePointer within the same process. The exit-table pointers stored by
    /// _initatexit_m and _initatexit_app_domain are kept encoded, so they have to pass through this
    /// before they can be used as addresses.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    public static extern unsafe void* DecodePointer([In] void* _Ptr);

    /// <summary>
    /// End of the app-domain exit-callback table. _initatexit_app_domain sets it equal to the begin
    /// pointer, and equal begin and end mark an empty list.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitend_app_domain;

    /// <summary>
    /// Transforms a pointer with a value known only to this process, so that only DecodePointer in
    /// the same process gives back the usable address.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [SecurityCritical]
    public static extern unsafe void* EncodePointer([In] void* _Ptr);

    /// <summary>
    /// Raw GCHandle value for the loader-lock object. Null means no object exists, which is how
    /// GetStoredValue and HasLoaderLockObject tell the two cases apart.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe void* storedValueHandle;

    /// <summary>
    /// Nesting depth for AcquireLoaderLock and ReleaseLoaderLock. For example, two acquires
    /// followed by two releases take it through 1, 2, 1, 0, and the object is discarded at the
    /// final 0.
    /// </summary>
    [FixedAddressValueType]
    internal static int loaderLockDepth;

    /// <summary>
    /// Capacity of the app-domain exit table, counted in pointer slots: 256 bytes ÷ 8 bytes per
    /// slot = 32.
    /// </summary>
    [FixedAddressValueType]
    internal static ulong __exit_list_size_app_domain;

    /// <summary>
    /// Start of the app-domain exit table. It is stored in the form EncodePointer returns, not as a
    /// plain address.
    /// </summary>
    [FixedAddressValueType]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;

    /// <summary>
    /// Imports declared this way use the Cdecl convention and SetLastError = true, so the runtime
    /// saves the thread's last Win32 error after each call for Marshal.GetLastWin32Error.
    /// PreserveSig hands back the native return value as is instead of turning it into an
    /// exception.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void* malloc(ulong p0);

    /// <summary>
    /// With flags 0 the store is closed without any force or check option. CloseCertStore passes 0
    /// for every handle it closes.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int CertCloseStore(void* p0, uint p1);

    /// <summary>
    /// Adds the sibling store p1 to the collection store p0. The last two values are the update
    /// flags and the priority of the sibling within the collection.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int CertAddStoreToCollection(void* p0, void* p1, uint p2, uint p3);

    /// <summary>
    /// Returns a store handle that must later be passed to CertCloseStore, which CloseCertStore
    /// does for the three store slots it receives.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void* CertOpenStore(sbyte* p0, uint p1, ulong p2, uint p3, void* p4);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int GetWindowRect(HWND__* p0, tagRECT* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int ShowWindow(HWND__* p0, int p1);

    /// <summary>
    /// A nonzero last argument makes the window repaint after it is moved or resized.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int MoveWindow(HWND__* p0, int p1, int p2, int p3, int p4, int p5);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int InvalidateRect(HWND__* p0, tagRECT* p1, int p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe HWND__* GetParent(HWND__* p0);

    /// <summary>
    /// Compares at most p2 wide characters without regard to case and returns a negative, zero or
    /// positive value, as wcscmp does. CompareWideStringsN and CompareWideStringsNBuffer both use
    /// it.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int _wcsnicmp(char* p0, char* p1, ulong p2);

    /// <summary>
    /// Applies every move collected since BeginDeferWindowPos in one step, then frees the batch.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int EndDeferWindowPos(void* p0);

    /// <summary>
    /// Returns the handle to use for the rest of the batch, which may differ from p0. A null result
    /// means the batch has failed and been destroyed, so the caller abandons the batch instead of
    /// calling EndDeferWindowPos.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void* DeferWindowPos(void* p0, HWND__* p1, HWND__* p2, int p3, int p4, int p5, int p6,
        uint p7);

    /// <summary>
    /// Starts a batch of window moves with room for p0 windows. DeferWindowPos then adds moves one
    /// at a time, and EndDeferWindowPos applies them together.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void* BeginDeferWindowPos(int p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int GetClientRect(HWND__* p0, tagRECT* p1);

    /// <summary>
    /// Converts a rectangle from dialog units to pixels in place, based on the dialog's font.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int MapDialogRect(HWND__* p0, tagRECT* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe HWND__* SetFocus(HWND__* p0);

    /// <summary>
    /// Has no DllImport: MethodImplOptions.Unmanaged marks its body as native code rather than an
    /// export looked up in a named library. The same holds for the other externs declared without a
    /// library name.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void NativeStringRelease([In] [Out] WideString* p0);

    /// <summary>
    /// Frees an item ID list, such as the one ILCombine returns or the one SHGetFolderLocation
    /// writes.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void ILFree(_ITEMIDLIST* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void NativeStringRelease([In] [Out] char* p0);

    /// <summary>
    /// Writes a file-system path into p1, which must hold at least MAX_PATH (260) wide characters.
    /// Returns zero when the list names no file-system location.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int SHGetPathFromIDListW(_ITEMIDLIST* p0, char* p1);

    /// <summary>
    /// Returns a new list that joins the two inputs. The inputs stay with the caller, and the
    /// result is released with ILFree.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe _ITEMIDLIST* ILCombine(_ITEMIDLIST* p0, _ITEMIDLIST* p1);

    /// <summary>
    /// Writes a COM pointer to the desktop shell folder, and the caller must Release it.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int SHGetDesktopFolder([Out] IShellFolder** p0);

    /// <summary>
    /// Writes, through p4, a new item ID list for the folder identified by p1. The caller releases
    /// that list with ILFree.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int SHGetFolderLocation(HWND__* p0, int p1, void* p2, uint p3, [Out] _ITEMIDLIST** p4);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int SetWindowTheme(HWND__* p0, char* p1, char* p2);

    /// <summary>
    /// FindResourceW, LoadResource and LockResource are called in that order to reach the bytes of
    /// a resource. The resulting pointer stays valid while the module is loaded and needs no unlock
    /// or free.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe HRSRC__* FindResourceW(HINSTANCE__* p0, char* p1, char* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void* LoadResource(HINSTANCE__* p0, HRSRC__* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void* LockResource(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe uint ShowMessage(HWND__* p0, char* p1, char* p2, uint p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe HWND__* GetDlgItem(HWND__* p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int EndDialog(HWND__* p0, long p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int GetWindowLongW(HWND__* p0, int p1);

    /// <summary>
    /// Writes p2 into the window's pointer-sized data at byte offset p1 and returns the value that
    /// was there before.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe long SetWindowLongPtrW(HWND__* p0, int p1, long p2);

    /// <summary>
    /// Reads the window's pointer-sized data at byte offset p1. It returns 0 both when nothing was
    /// stored and when the call fails.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe long GetWindowLongPtrW(HWND__* p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void DirectoryParserDestroy([In] [Out] ODirectoryParserW* p0);

    /// <summary>
    /// What the return value means depends on the flags in p4. p3 is the size in bytes of the
    /// _SHFILEINFOW buffer.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe ulong SHGetFileInfoW(char* p0, uint p1, _SHFILEINFOW* p2, uint p3, uint p4);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int DirectoryParserOpen([In] [Out] ODirectoryParserW* p0, char* p1, uint p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void DirectoryParserClose(ODirectoryParserW* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe ODirectoryParserW* DirectoryParserConstruct(ODirectoryParserW* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void DeleteArray(void* p0, ulong p1);

    /// <summary>
    /// Releases an object given its size in bytes. Each ScalarDelete method in this class passes
    /// the size of its own type, for example 152 for CertificateData.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void delete(void* p0, ulong p1);

    /// <summary>
    /// The C runtime free. It accepts a null pointer and does nothing with it, which is what
    /// happens to a string that StringMoveAssign has emptied when its buffer is later freed.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void free(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void DialogDestroy([In] [Out] GDialog* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe GDialog* DialogConstruct(GDialog* p0, uint p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int DirectoryParserFindNext([In] [Out] ODirectoryParserW* p0, [Out] _WIN32_FIND_DATA_EXW* p1);

    /// <summary>
    /// Releases memory that COM allocated for the caller. A null pointer is accepted.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void CoTaskMemFree(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int MessageBoxA(HWND__* p0, sbyte* p1, sbyte* p2, uint p3);

    /// <summary>
    /// With a source length of -1 the source is read up to and including its terminator, and the
    /// count returned includes that terminator. Passing a null destination and size 0 returns the
    /// needed count without writing anything.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int MultiByteToWideChar(uint p0, uint p1, sbyte* p2, int p3, [Out] char* p4, int p5);

    /// <summary>
    /// p2 is the buffer size and counts the terminator. The result leaves the terminator out.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int GetWindowTextW(HWND__* p0, [Out] char* p1, int p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int SetWindowTextW(HWND__* p0, char* p1);

    /// <summary>
    /// p2 works both ways: it holds the buffer size in characters on the way in, and the characters
    /// written or needed on the way out.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int GetComputerNameExW(_COMPUTER_NAME_FORMAT p0, char* p1, uint* p2);

    /// <summary>
    /// Returns the text length without the terminator, so a buffer for GetWindowTextW needs one
    /// more character than this.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int GetWindowTextLengthW(HWND__* p0);

    /// <summary>
    /// Copies p2 bytes. The source and destination ranges may overlap.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void* memmove(void* p0, void* p1, ulong p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int vswprintf([Out] char* p0, char* p1, sbyte* p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int _vscwprintf(char* p0, sbyte* p1);

    /// <summary>
    /// Returns 0 when the button is unchecked, 1 when it is checked and 2 when it is indeterminate.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe uint IsDlgButtonChecked(HWND__* p0, int p1);

    /// <summary>
    /// p2 receives nonzero when the text parsed as a number. A nonzero p3 allows a leading minus
    /// sign.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe uint GetDlgItemInt(HWND__* p0, int p1, int* p2, int p3);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void SockaddrToAddress(ulong* p0, ushort* p1, [Out] sockaddr* p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern int NativeStatusA();

    /// <summary>
    /// Returns 1 when the text is a valid address of family p0, 0 when it is not, and -1 on error.
    /// p2 receives the address in binary form.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int InetPtonW(int p0, char* p1, [Out] void* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe char* wcschr(char* p0, [MarshalAs(UnmanagedType.U2)] char p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern int NativeStatusB();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int MessageBoxW(HWND__* p0, char* p1, char* p2, uint p3);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void CertificateKeyDestroy([In] [Out] CertificateKey* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void CertificateDataDestroy([In] [Out] CertificateData* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern uint GetLastError();

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe uint CertificateBuilderCreateContext(CertificateBuilder* p0, [Out] _CERT_CONTEXT** p1, [Out] byte* p2, uint p3,
        void* p4, [MarshalAs(UnmanagedType.U1)] bool p5, CertificateKey* p6, uint p7);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe uint CertificateBuilderEncode(CertificateBuilder* p0, CertificateData* p1, [Out] byte** p2, [Out] uint* p3,
        CertificateKey* p4, uint p5);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe uint CertificateBuilderBuild(CertificateBuilder* p0, CertificateData* p1, CertificateKey* p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe CertificateKey* CertificateKeyConstruct([In] [Out] CertificateKey* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void CertificateBuilderDestroy(CertificateBuilder* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe CertificateBuilder* CertificateBuilderConstruct([In] [Out] CertificateBuilder* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void CertificateDataSetFlags(CertificateData* p0, uint p1, uint p2, uint p3);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void CertificateDataSetValue(CertificateData* p0, int p1, uint p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void CertificateDataSetAnsiString(CertificateData* p0, sbyte* p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void CertificateDataSetShort(CertificateData* p0, ushort p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void CertificateDataAddName(CertificateData* p0, uint p1, char* p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void CertificateDataSetSubject(CertificateData* p0, char* p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void CertificateDataSetValidity(CertificateData* p0, _FILETIME p1, _FILETIME p2);

    /// <summary>
    /// Writes the current UTC time as a count of 100-nanosecond intervals.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void GetSystemTimeAsFileTime(_FILETIME* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void CertificateDataSetSerial(CertificateData* p0, void* p1, uint p2);

    /// <summary>
    /// Fills a 16-byte GUID and returns 0 on success.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int CoCreateGuid([Out] _GUID* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe CertificateData* CertificateDataConstruct(CertificateData* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void* @new(ulong p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe long DialogShowModal(GDialog* p0, HWND__* p1, HINSTANCE__* p2);

    /// <summary>
    /// When called with a null buffer it stores the needed byte count in p3, so the property is
    /// read with two calls: one for the size and one to fill the buffer.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int CertGetCertificateContextProperty(_CERT_CONTEXT* p0, uint p1, void* p2,
        uint* p3);

    /// <summary>
    /// Returns the certificate the user chose, or null if the user cancels. A returned context must
    /// be released with CertFreeCertificateContext.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe _CERT_CONTEXT* CryptUIDlgSelectCertificateFromStore(void* p0, HWND__* p1,
        char* p2, char* p3, uint p4, uint p5, void* p6);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int CertFreeCertificateContext(_CERT_CONTEXT* p0);

    /// <summary>
    /// Returns the number of characters including the terminator, so the result is never below 1.
    /// With a null buffer it reports the size needed.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe uint CertGetNameStringW(_CERT_CONTEXT* p0, uint p1, uint p2, void* p3, char* p4,
        uint p5);

    /// <summary>
    /// Passing the previous result as p5 continues the search and frees that previous context, so a
    /// loop over results does not free it again. A null result ends the search.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe _CERT_CONTEXT* CertFindCertificateInStore(void* p0, uint p1, uint p2, uint p3,
        void* p4, [In] [Out] _CERT_CONTEXT* p5);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void AddressToSockaddr([In] [Out] sockaddr* p0, ulong* p1, ushort p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe long SendMessageW(HWND__* p0, uint p1, ulong p2, long p3);

    /// <summary>
    /// Checks button p3 and clears every other button whose id lies between p1 and p2.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int CheckRadioButton(HWND__* p0, int p1, int p2, int p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe char* RtlIpv6AddressToStringW(in6_addr* p0, char* p1);

    /// <summary>
    /// Writes the text form of the address into p1 and returns a pointer to its terminating null,
    /// so the length is the returned pointer minus p1. The IPv6 version above works the same way.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe char* RtlIpv4AddressToStringW(in_addr* p0, char* p1);

    /// <summary>
    /// When the buffer in p3 is too small, it returns ERROR_BUFFER_OVERFLOW and writes the needed
    /// size to p4, so callers size the buffer and call again.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe uint GetAdaptersAddresses(uint p0, uint p1, [Out] void* p2,
        [Out] _IP_ADAPTER_ADDRESSES_LH* p3, [Out] uint* p4);

    /// <summary>
    /// On failure it returns null and leaves the old block allocated, so the old pointer has to be
    /// kept until the result is checked.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void* realloc(void* p0, ulong p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int DestroyIcon(HICON__* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe HINSTANCE__* GetModuleHandleW(char* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void* LoadImageW(HINSTANCE__* p0, char* p1, uint p2, int p3, int p4, uint p5);

    /// <summary>
    /// The block must come from the heap passed as p0. FreeProcessHeapMemory always passes the
    /// process heap.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int HeapFree(void* p0, uint p1, void* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void* GetProcessHeap();

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern int RpcUninitialize();

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern int RpcInitialize(uint p0);

    /// <summary>
    /// Frees the storage held in a STGMEDIUM in the way its type and release fields direct.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void ReleaseStgMedium([In] tagSTGMEDIUM* p0);

    /// <summary>
    /// Each GlobalLock raises the lock count of a movable block, and each one must be matched by a
    /// GlobalUnlock.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int GlobalUnlock(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void* LocalFree(void* p0);

    /// <summary>
    /// Writes a string allocated with LocalAlloc to p1, and the caller frees it with LocalFree.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int ConvertSidToStringSidW(void* p0, [Out] char** p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void* GlobalLock(void* p0);

    /// <summary>
    /// Returns the same id for the same name throughout the session, or 0 on failure.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe uint RegisterClipboardFormatW(char* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int CoCreateInstance(_GUID* p0, IUnknown* p1, uint p2, _GUID* p3,
        [Out] void** p4);

    /// <summary>
    /// Every successful call, including one that returns S_FALSE, must be paired with
    /// CoUninitialize on the same thread.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int CoInitializeEx(void* p0, uint p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int EnableWindow(HWND__* p0, int p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int CloseHandle(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int RpcClientClose(CRpcClient* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void RpcClientDestroy(CRpcClient* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int RpcClientDisconnect(CRpcClient* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int RpcClientConnect(CRpcClient* p0, sockaddr* p1, int p2, void* p3);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern ushort htons(ushort p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int RpcClientOpenInstance(CRpcClient* p0, uint p1, ulong* p2, ulong p3, [Out] uint* p4,
        [Out] uint* p5);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe CRpcClient* RpcClientConstruct(CRpcClient* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void ClientSniSetServerName(CClientSNI* p0, char* p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe CClientSNI* ClientSniConstruct(CClientSNI* p0, CCryptModule* p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe CClientNegotiateSingle* ClientNegotiateSingleConstruct(CClientNegotiateSingle* p0, _GUID* p1,
        CCryptModule* p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int ClientCryptSspiInitialize(CClientCryptSSPI* p0, char* p1, uint p2, _SecHandle* p3, char* p4);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe CClientCryptSSPI* ClientCryptSspiConstruct(CClientCryptSSPI* p0, _GUID* p1,
        CKeyProvider* p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int KeyProviderAesInitialize(CKeyProviderAesNoTag* p0, uint p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe CKeyProviderAesNoTag* KeyProviderAesConstruct(CKeyProviderAesNoTag* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int RpcSignalWait(CRpcSignal* p0);

    /// <summary>
    /// p1 is the timeout in milliseconds. It returns 0 when the object is signaled, 0x102 on
    /// timeout and 0xFFFFFFFF on failure.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe uint WaitForSingleObject(void* p0, uint p1);

    /// <summary>
    /// p2 selects which parts of the descriptor go into the string. The string written to p3 is
    /// freed with LocalFree, and p4 receives its length.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int ConvertSecurityDescriptorToStringSecurityDescriptorW(void* p0, uint p1, uint p2,
        [Out] char** p3, [Out] uint* p4);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern void CoUninitialize();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void OutputDebugStringA(sbyte* p0);

    /// <summary>
    /// Fills up to p5 bytes at p4 and writes the number of bytes written, or needed, to p6.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int QueryActCtxW(uint p0, void* p1, void* p2, uint p3, void* p4, ulong p5,
        [Out] ulong* p6);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int GetModuleHandleExW(uint p0, char* p1, HINSTANCE__** p2);

    /// <summary>
    /// A return value equal to p2 means the path was cut short to fit the buffer.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe uint GetModuleFileNameW(HINSTANCE__* p0, [Out] char* p1, uint p2);

    /// <summary>
    /// Returns INVALID_HANDLE_VALUE on failure, not null.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void* CreateActCtxW(tagACTCTXW* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int FindActCtxSectionStringW(uint p0, _GUID* p1, uint p2, char* p3,
        [Out] tagACTCTX_SECTION_KEYED_DATA* p4);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe HINSTANCE__* LoadLibraryW(char* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int ActivateActCtx(void* p0, ulong* p1);

    /// <summary>
    /// Takes the cookie returned by ActivateActCtx. Activations have to be undone in the reverse
    /// order of activation.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern int DeactivateActCtx(uint p0, ulong p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void SetLastError(uint p0);

    /// <summary>
    /// Builds a property-sheet page that reads and writes permissions through the
    /// ISecurityInformation object it is given.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe _PSP* CreateSecurityPage([In] [Out] ISecurityInformation* p0);

    /// <summary>
    /// The descriptor written to p2 is self-relative and is freed with LocalFree.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int ConvertStringSecurityDescriptorToSecurityDescriptorW(char* p0, uint p1,
        [Out] void** p2, [Out] uint* p3);

    /// <summary>
    /// Replaces the generic-rights bits in *p0 with the specific rights listed in the mapping.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void MapGenericMask([In] [Out] uint* p0, _GENERIC_MAPPING* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int GetSecurityDescriptorControl(void* p0, [Out] ushort* p1, [Out] uint* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void* LocalAlloc(uint p0, ulong p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int MakeSelfRelativeSD(void* p0, [Out] void* p1, [Out] uint* p2);

    /// <summary>
    /// Every size argument works both ways. If a buffer is too small the call fails with
    /// ERROR_INSUFFICIENT_BUFFER and the needed sizes are written back.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int MakeAbsoluteSD(void* p0, [Out] void* p1, [Out] uint* p2, [Out] _ACL* p3,
        [Out] uint* p4, [Out] _ACL* p5, [Out] uint* p6, [Out] void* p7, [Out] uint* p8, [Out] void* p9,
        [Out] uint* p10);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int wcsicmp(char* p0, char* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int SetWindowPos(HWND__* p0, HWND__* p1, int p2, int p3, int p4, int p5, uint p6);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int DeleteObject(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int GetObjectW(void* p0, int p1, [Out] void* p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern void InitControls();

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void RpcSessionRegisterSignal(CRpcSession* p0, CRpcSignal* p1, uint p2);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void ReceiveBufferDestroy(CRpcReceiveBuffer* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void* ReceiveBufferRead(CRpcReceiveBuffer* p0, ulong p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void* ReceiveBufferPeek(CRpcReceiveBuffer* p0, ulong p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe CRpcSendBuffer* SendBufferConstruct(CRpcSendBuffer* p0, CRpcConnection* p1,
        ushort p2, uint p3, ushort p4, ushort p5,
        [MarshalAs(UnmanagedType.U1)] bool p6);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void SendBufferDestroy(CRpcSendBuffer* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void* SendBufferReserve(CRpcSendBuffer* p0, ulong p1);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void RpcSessionQuery(CRpcSession* p0, uint p1, [Out] uint* p2);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void __ExceptionPtrDestroy(void* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void __std_exception_copy(__std_exception_data* p0,
        [Out] __std_exception_data* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void __ExceptionPtrCopy(void* p0, void* p1);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void __std_exception_destroy(__std_exception_data* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern int _purecall();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int DestroyWindow(HWND__* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe HWND__* CreateWindowExW(uint p0, char* p1, char* p2, uint p3, int p4, int p5, int p6,
        int p7, HWND__* p8, HMENU__* p9, HINSTANCE__* p10, void* p11);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int DialogCreateIndirect(GDialog* p0, HWND__* p1, HINSTANCE__* p2, DLGTEMPLATE* p3);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe GDialog* DialogConstruct(GDialog* p0);

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void* _getFiberPtrId();

    /// <summary>
    /// Runs C runtime exit processing without ending the process. ShutdownNativeRuntime calls it
    /// only while nativeRuntimeStarted is set.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void _cexit();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void Sleep(uint p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void abort();

    [SuppressUnmanagedCodeSecurity]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern void __security_init_cookie();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    internal static extern unsafe void** __current_exception_context();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern void terminate();

    [SuppressUnmanagedCodeSecurity]
    [DllImport("", CallingConvention = CallingConvention.Cdecl, EntryPoint = "", SetLastError = true)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    internal static extern unsafe void** __current_exception();

    /// <summary>
    /// Closes up to three certificate stores, each read through its slot: the general store first,
    /// then the machine store, then the service store. A null handle is skipped. The slots keep
    /// their values afterwards, so the same handles must not be closed again through them.
    /// </summary>
    internal static unsafe void CloseCertStore(void** hCertStoreMachine, void** hCertStoreService, void** hCertStore)
    {
        void* store = *(void**)hCertStore;
        if (store != null)
        {
            CertCloseStore(store, 0U);
        }
        var machineStore = *(void**)hCertStoreMachine;
        if (machineStore != null)
        {
            CertCloseStore(machineStore, 0U);
        }
        var serviceStore = *(void**)hCertStoreService;
        if (serviceStore != null)
        {
            CertCloseStore(serviceStore, 0U);
        }
    }

    /// <summary>
    /// Passes the caller's buffer to DirectoryParserFindNext as the extended find-data type and
    /// returns the parser's result unchanged.
    /// </summary>
    internal static unsafe int FindNextFileWrapper(ODirectoryParserW* c, [Out] _WIN32_FIND_DATAW* p_stcData)
    {
        return DirectoryParserFindNext(c, (_WIN32_FIND_DATA_EXW*)p_stcData);
    }

    /// <summary>
    /// Returns 0 for every dialog.
    /// </summary>
    internal static unsafe long BrowseFolderDialogHandler(DlgBrowseFolder* c)
    {
        return 0L;
    }

    /// <summary>
    /// The first 8 bytes of the block hold the element buffer. A null buffer returns at once;
    /// otherwise the buffer goes to free. The field still holds the old address afterwards, so the
    /// block must not be freed or read again through it.
    /// </summary>
    internal static unsafe void FreeArrayBuffer(LayoutBlock48* c)
    {
        void* buffer = *(void**)c;
        if (buffer == null)
        {
            return;
        }
        free(buffer);
    }

    /// <summary>
    /// Address of slot p_ulIndex: the base pointer from the block's first 8 bytes plus index × 8,
    /// so index 3 lands at base + 24. The index is widened to long before the multiplication, so it
    /// cannot overflow 32 bits. The caller must keep the index below the element count.
    /// </summary>
    internal static unsafe void** ElementAt(LayoutBlock48* c, uint p_ulIndex)
    {
        return (void**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    /// <summary>
    /// Compares the first p_ulCount characters of two strings without regard to case, reading each
    /// character pointer from the first field of its WideString. For example, "Site1" and "SITE2"
    /// give 0 with count 4 and a negative value with count 5.
    /// </summary>
    internal static unsafe int CompareWideStringsN(WideString* c, [In][Out] WideString* p_strCompare, uint p_ulCount)
    {
        char* compareText = *(char**)p_strCompare;
        return _wcsnicmp(*(char**)c, compareText, p_ulCount);
    }

    /// <summary>
    /// A WideString keeps its character pointer in its first 8 bytes, so this returns that pointer
    /// directly without copying any characters.
    /// </summary>
    internal static unsafe char* GetStringBuffer(WideString* c)
    {
        return *(char**)c;
    }

    /// <summary>
    /// Computes the same address as ElementAt for this block.
    /// </summary>
    internal static unsafe void** ConstElementAt(LayoutBlock48* c, uint p_ulIndex)
    {
        return (void**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    /// <summary>
    /// Same comparison as CompareWideStringsN, but on raw buffers. A count of 0 compares nothing
    /// and returns 0.
    /// </summary>
    internal static unsafe int CompareWideStringsNBuffer(char* p_strOrigin, char* p_strCompare, uint p_ulCount)
    {
        return _wcsnicmp(p_strOrigin, p_strCompare, p_ulCount);
    }

    /// <summary>
    /// Returns the pointer stored at offset 0 of the window's extra memory, cast to GWnd*. A window
    /// with nothing stored there gives null.
    /// </summary>
    internal static unsafe GWnd* GetWindowObject(HWND__* p_hWnd)
    {
        return (GWnd*)GetWindowLongPtrW(p_hWnd, 0);
    }

    /// <summary>
    /// Placement form: it returns _Where unchanged and ignores _Size, so the caller has to supply
    /// storage of the right size.
    /// </summary>
    internal static unsafe void* @new(ulong _Size, void* _Where)
    {
        return _Where;
    }

    /// <summary>
    /// Each WideString element is a single 8-byte pointer, so index 2 maps to base + 16.
    /// </summary>
    internal static unsafe WideString* ElementAt(LayoutBlock33* c, uint p_ulIndex)
    {
        return (WideString*)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe WideString* ConstElementAt(LayoutBlock33* c, uint p_ulIndex)
    {
        return (WideString*)(*(long*)c + (long)p_ulIndex * 8L);
    }

    /// <summary>
    /// Releases the string's allocation, which starts 8 bytes before the stored character pointer.
    /// Bit 0 of A_0 then decides whether the 8-byte WideString object itself is deleted: A_0 = 1
    /// frees both, A_0 = 0 frees only the characters. Returns c either way.
    /// </summary>
    internal static unsafe void* StringScalarDelete(WideString* c, uint A_0)
    {
        // Stepping back 8 bytes from the character pointer reaches the start of the allocation,
        // which is the address free expects.
        free(*(byte**)c - 8L);
        if ((A_0 & 1U) != 0U)
        {
            delete(c, 8UL);
        }
        return c;
    }

    /// <summary>
    /// Releases only the characters, using the same minus-8 rule, and leaves the WideString object
    /// where it is.
    /// </summary>
    internal static unsafe void FreeStringBuffer(WideString* c)
    {
        free(*(byte**)c - 8L);
    }

    /// <summary>
    /// Returns 1 for every dialog.
    /// </summary>
    internal static unsafe int GenerateCertificateDialogHandler(DlgGenerateCertificate* c)
    {
        return 1;
    }

    /// <summary>
    /// Move assignment: frees this string's allocation, takes over p_strRight's pointer without
    /// copying any characters, and leaves p_strRight holding 8. A later free of the right side then
    /// passes 8 − 8 = 0 to free, which releases nothing. c and p_strRight must be different
    /// strings. Returns c so assignments can chain.
    /// </summary>
    internal static unsafe WideString* StringMoveAssign(WideString* c, [In][Out] WideString* p_strRight)
    {
        // The old buffer is released before the pointer is overwritten; once the pointer is
        // overwritten its address would be lost.
        free(*(byte**)c - 8L);
        *(long*)c = *(long*)p_strRight;
        *(long*)p_strRight = 8L;
        return c;
    }

    /// <summary>
    /// Counts the UTF-16 characters a string in code page 0, the system ANSI code page, converts
    /// to, leaving out the terminator. MultiByteToWideChar counts the terminator when the length is
    /// -1, so "abc" gives 4 − 1 = 3. A failed conversion returns 0, which becomes -1 here.
    /// </summary>
    internal static unsafe int GetWideLength(sbyte* p_strSrc)
    {
        return MultiByteToWideChar(0U, 1U, p_strSrc, -1, null, 0) - 1;
    }
    
    /// <summary>
    /// Unsigned form of GetWideLength. A failed conversion gives 0 − 1, which wraps to 4294967295
    /// instead of -1.
    /// </summary>
    internal static unsafe uint GetWideLengthUnsigned(sbyte* p_strString)
    {
        return (uint)(MultiByteToWideChar(0U, 1U, p_strString, -1, null, 0) - 1);
    }

    /// <summary>
    /// Converts into p_strDest, where p_iDestLength counts the terminator. The result is the
    /// characters written minus the terminator, so "abc" into 10 slots returns 3. A buffer too
    /// small for the string plus its terminator makes the conversion fail, and -1 comes back.
    /// </summary>
    internal static unsafe int ConvertMultiByteToWide(char* p_strDest, int p_iDestLength, sbyte* p_strSrc)
    {
        return MultiByteToWideChar(0U, 1U, p_strSrc, -1, p_strDest, p_iDestLength) - 1;
    }


    /// <summary>
    /// Same conversion and the same -1 on failure as ConvertMultiByteToWide.
    /// </summary>
    internal static unsafe int Copy(char* p_strDest, int p_iDestLength, sbyte* p_strSrc)
    {
        return MultiByteToWideChar(0U, 1U, p_strSrc, -1, p_strDest, p_iDestLength) - 1;
    }

    /// <summary>
    /// Returns 0 for every dialog.
    /// </summary>
    internal static unsafe long NewSiteDialogHandler(DlgNewSite* c)
    {
        return 0L;
    }

    /// <summary>
    /// OBuffer keeps its data pointer in its first 8 bytes. This returns that pointer without
    /// copying, and FreeBuffer releases it.
    /// </summary>
    internal static unsafe void* GetBufferData(OBuffer* c)
    {
        return *(void**)c;
    }

    internal static unsafe long SiteBindingDialogHandler(DlgSiteBinding* c)
    {
        return 0L;
    }

    /// <summary>
    /// Runs CertificateDataDestroy and then, when bit 0 of A_0 is set, deletes the 152-byte object
    /// itself. With A_0 = 0 only the contents are destroyed and the storage stays.
    /// </summary>
    internal static unsafe void* CertificateDataScalarDelete(CertificateData* c, uint A_0)
    {
        CertificateDataDestroy(c);
        if ((A_0 & 1U) != 0U)
        {
            delete(c, 152UL);
        }
        return c;
    }

    /// <summary>
    /// Same pattern as the CertificateData version, for a 24-byte CertificateKey.
    /// </summary>
    internal static unsafe void* CertificateKeyScalarDelete(CertificateKey* c, uint A_0)
    {
        CertificateKeyDestroy(c);
        if ((A_0 & 1U) != 0U)
        {
            delete(c, 24UL);
        }
        return c;
    }

    /// <summary>
    /// Returns the base pointer, which is the address of element 0.
    /// </summary>
    internal static unsafe WideString* GetData(LayoutBlock34* c)
    {
        return *(WideString**)c;
    }

    /// <summary>
    /// WideString slots of 8 bytes each: index 4 maps to base + 32.
    /// </summary>
    internal static unsafe WideString* ElementAt(LayoutBlock34* c, uint p_ulIndex)
    {
        return (WideString*)(*(long*)c + (long)p_ulIndex * 8L);
    }

    /// <summary>
    /// PointerSlot follows the same layout as WideString: its allocation starts 8 bytes before the
    /// stored pointer.
    /// </summary>
    internal static unsafe void FreeStringBuffer(PointerSlot* c)
    {
        free(*(byte**)c - 8L);
    }

    internal static unsafe WideString* ConstElementAt(LayoutBlock34* c, uint p_ulIndex)
    {
        return (WideString*)(*(long*)c + (long)p_ulIndex * 8L);
    }

    /// <summary>
    /// Formats into pszBuffer using a prepared argument list. No size is passed, so the buffer must
    /// already hold the result plus its terminator; CountFormattedWideChars + 1 gives that size.
    /// </summary>
    internal static unsafe int FormatWideStringToBuffer([Out] char* pszBuffer, char* pszFormat, sbyte* args)
    {
        return vswprintf(pszBuffer, pszFormat, args);
    }

    /// <summary>
    /// Returns the number of characters the format would produce, without the terminator, or -1 for
    /// an invalid format. For example, "%d" with 42 gives 2, so the buffer needs 3.
    /// </summary>
    internal static unsafe int CountFormattedWideChars(char* pszFormat, sbyte* args)
    {
        return _vscwprintf(pszFormat, args);
    }

    /// <summary>
    /// Forwards all four values to SendMessageW and returns its result unchanged.
    /// </summary>
    internal static unsafe long SendMessage(HWND__* hWnd, uint Msg, ulong wParam, long lParam)
    {
        return SendMessageW(hWnd, Msg, wParam, lParam);
    }

    /// <summary>
    /// Each slot holds an 8-byte pointer to a user record, so index 1 is base + 8.
    /// </summary>
    internal static unsafe stcUserEx** ElementAt(LayoutBlock45* c, uint p_ulIndex)
    {
        return (stcUserEx**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe stcUserEx** ConstElementAt(LayoutBlock45* c, uint p_ulIndex)
    {
        return (stcUserEx**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    /// <summary>
    /// Calls RpcInitialize(1) and returns c whatever RpcInitialize reports. RpcInitDestroy is the
    /// matching call that undoes it.
    /// </summary>
    internal static unsafe _rpcInit* RpcInitConstruct(_rpcInit* c)
    {
        RpcInitialize(1U);
        return c;
    }

    /// <summary>
    /// Calls RpcUninitialize to undo the RpcInitialize made by RpcInitConstruct.
    /// </summary>
    internal static unsafe void RpcInitDestroy(_rpcInit* c)
    {
        RpcUninitialize();
    }

    internal static unsafe void UsersDialogUpdateItem(DlgUsersIntegrated* c, stcUserEx* p_pUser, uint p_ulItem)
    {
    }

    /// <summary>
    /// Runs UserDestroy and then, when bit 0 of A_0 is set, deletes the 56-byte record itself.
    /// </summary>
    internal static unsafe void* UserScalarDelete(stcUserEx* c, uint A_0)
    {
        UserDestroy(c);
        if ((A_0 & 1U) != 0U)
        {
            delete(c, 56UL);
        }
        return c;
    }

    /// <summary>
    /// Returns 1 for every dialog.
    /// </summary>
    internal static unsafe long UsersDialogHandler(DlgUsersIntegrated* c)
    {
        return 1L;
    }

    /// <summary>
    /// The slot's first 8 bytes are a GCHandle value; converting it back gives the handle, and its
    /// Target is cast to MMCSiteNode. A null slot throws InvalidOperationException, a target of
    /// another type throws InvalidCastException, and a null target returns null.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe MMCSiteNode GetSiteNodeFromHandle(SiteNodeHandle* c)
    {
        var pointer = new IntPtr(*(void**)c);
        var handle = (GCHandle)pointer;
        return (MMCSiteNode)handle.Target;
    }

    /// <summary>
    /// Frees the GCHandle so the node can be collected, then nulls the slot. A second call finds a
    /// null slot and throws instead of freeing twice.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe void FreeSiteNodeHandle(SiteNodeHandle* c)
    {
        var pointer = new IntPtr(*(void**)c);
        var handle = (GCHandle)pointer;
        handle.Free();
        *(void**)c = null;
    }

    /// <summary>
    /// Allocates a normal GCHandle to t, which keeps t from being collected until
    /// FreeSiteNodeHandle runs, and stores its raw value in the slot. Any handle already in the
    /// slot is overwritten without being freed.
    /// </summary>
    internal static unsafe SiteNodeHandle* AllocSiteNodeHandle(SiteNodeHandle* c, MMCSiteNode t)
    {
        IntPtr pointer = (IntPtr)GCHandle.Alloc(t);
        *(void**)c = pointer.ToPointer();
        return c;
    }

    /// <summary>
    /// Same null-checked release as the other FreeArrayBuffer methods, applied to the user array.
    /// </summary>
    internal static unsafe void FreeArrayBuffer(LayoutBlock45* c)
    {
        void* buffer = *(void**)c;
        if (buffer == null)
        {
            return;
        }
        free(buffer);
    }

    /// <summary>
    /// Gives the block back to the process heap with flags 0. The block must have been allocated
    /// from that heap.
    /// </summary>
    internal static unsafe void FreeProcessHeapMemory(void* p_pvMemory)
    {
        HeapFree(GetProcessHeap(), 0U, p_pvMemory);
    }

    /// <summary>
    /// Runs RpcClientDestroy and then, when bit 0 of A_0 is set, deletes the 176-byte client
    /// itself.
    /// </summary>
    internal static unsafe void* RpcClientScalarDelete(CRpcClient* c, uint A_0)
    {
        RpcClientDestroy(c);
        if ((A_0 & 1U) != 0U)
        {
            delete(c, 176UL);
        }
        return c;
    }

    /// <summary>
    /// Calls Disconnect on the managed root node held by the slot at p, then frees the GCHandle and
    /// deletes the 8-byte holder. p must point to a slot whose handle targets a root node. Always
    /// returns 0.
    /// </summary>
    internal static unsafe uint DisconnectAndReleaseRootNode(void* p)
    {
        GetRootNodeFromHandle((RootNodeHandle*)p).Disconnect();
        if (p != null)
        {
            FreeRootNodeHandle((RootNodeHandle*)p);
            delete(p, 8UL);
        }
        return 0;
    }

    /// <summary>
    /// The holder is nothing but the 8-byte handle slot, so freeing the handle and optionally
    /// deleting 8 bytes releases all of it.
    /// </summary>
    internal static unsafe void* RootNodeHolderScalarDelete(RootNodeHolder* c, uint A_0)
    {
        FreeRootNodeHandle((RootNodeHandle*)c);
        if ((A_0 & 1U) != 0U)
        {
            delete(c, 8UL);
        }
        return c;
    }

    /// <summary>
    /// Frees the handle. Bit 0 is not checked here, so the holder's own storage stays with the
    /// caller.
    /// </summary>
    internal static unsafe void RootNodeHolderDestroy(RootNodeHolder* c)
    {
        FreeRootNodeHandle((RootNodeHandle*)c);
    }

    /// <summary>
    /// Gives the holder a handle with a null target. SetRootNode fills it in later, and
    /// RootNodeHolderDestroy frees it.
    /// </summary>
    internal static unsafe RootNodeHolder* RootNodeHolderConstruct(RootNodeHolder* c)
    {
        AllocRootNodeHandle((RootNodeHandle*)c);
        return c;
    }

    /// <summary>
    /// Same lookup as GetSiteNodeFromHandle, with the target cast to MMCRootNode.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe MMCRootNode GetRootNodeFromHandle(RootNodeHandle* c)
    {
        var pointer = new IntPtr(*(void**)c);
        var handle = (GCHandle)pointer;
        return (MMCRootNode)handle.Target;
    }

    /// <summary>
    /// Changes the target of the existing handle in place, so the slot keeps the same value. The
    /// slot must already hold a handle made by AllocRootNodeHandle.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe RootNodeHandle* SetRootNode(RootNodeHandle* c, MMCRootNode t)
    {
        var pointer = new IntPtr(*(void**)c);
        var handle = (GCHandle)pointer;
        handle.Target = t;
        return c;
    }

    /// <summary>
    /// Frees the handle and nulls the slot. Calling it again then throws.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeRootNodeHandle(RootNodeHandle* c)
    {
        var pointer = new IntPtr(*(void**)c);
        var handle = (GCHandle)pointer;
        handle.Free();
        *(void**)c = null;
    }

    /// <summary>
    /// Allocates a normal GCHandle with a null target, so the slot holds a valid handle before any
    /// root node exists. GetRootNodeFromHandle returns null until SetRootNode runs.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe RootNodeHandle* AllocRootNodeHandle(RootNodeHandle* c)
    {
        IntPtr pointer = (IntPtr)GCHandle.Alloc(null);
        *(void**)c = pointer.ToPointer();
        return c;
    }

    /// <summary>
    /// Passes the data pointer to free without a null test; free accepts null.
    /// </summary>
    internal static unsafe void FreeBuffer(OBuffer* c)
    {
        free(*(void**)c);
    }

    /// <summary>
    /// Runs SiteNodeDataDestroy and then, when bit 0 of A_0 is set, deletes the 40-byte object
    /// itself.
    /// </summary>
    internal static unsafe void* SiteNodeDataScalarDelete(SiteNodeData* c, uint A_0)
    {
        SiteNodeDataDestroy(c);
        if ((A_0 & 1U) != 0U)
        {
            delete(c, 40UL);
        }
        return c;
    }

    internal static unsafe void FreeArrayBuffer(LayoutBlock40* c)
    {
        void* buffer = *(void**)c;
        if (buffer == null)
        {
            return;
        }
        free(buffer);
    }

    /// <summary>
    /// Each binding slot holds an 8-byte pointer, so index 2 is base + 16.
    /// </summary>
    internal static unsafe stcBindingEx** ElementAt(LayoutBlock40* c, uint p_ulIndex)
    {
        return (stcBindingEx**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe stcBindingEx** ConstElementAt(LayoutBlock40* c, uint p_ulIndex)
    {
        return (stcBindingEx**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    /// <summary>
    /// Forwards to free.
    /// </summary>
    internal static unsafe void free_const(void* _Memory)
    {
        free(_Memory);
        return;
    }

    internal static unsafe void SiteViewReset(CSiteView* c)
    {
    }

    /// <summary>
    /// Treats the site view as its CView base, closes it through ViewClose, and returns 0 whatever
    /// ViewClose did.
    /// </summary>
    internal static unsafe int SiteViewClose(CSiteView* c)
    {
        ViewClose((CView*)c);
        return 0;
    }

    /// <summary>
    /// Returns 1 for every notification.
    /// </summary>
    internal static unsafe long SiteViewOnNotify(CSiteView* c, uint p_uiId, [Out] tagNMHDR* p_phdr)
    {
        return 1L;
    }

    /// <summary>
    /// Returns the same pointer as the interface type. No reference count changes.
    /// </summary>
    internal static unsafe ISecurityInformation* AsSecurityInformation(ISecurityInformation* c)
    {
        return c;
    }

    internal static unsafe IUnknown* AsUnknown(IUnknown* c)
    {
        return c;
    }

    /// <summary>
    /// Reports an empty list: a null array, a count of 0, and a result of 0 (S_OK).
    /// </summary>
    internal static unsafe int GetInheritTypes(CSFTServerSecurityInformation* c, [Out] _SI_INHERIT_TYPE** ppInheritTypes,
        [Out] uint* pcInheritTypes)
    {
        *(void**)ppInheritTypes = null;
        *(int*)pcInheritTypes = 0;
        return 0;
    }

    /// <summary>
    /// Returns 0 (S_OK) for every message and page type.
    /// </summary>
    internal static unsafe int PropertySheetPageCallback(CSFTServerSecurityInformation* c, HWND__* hwnd, uint uMsg, _SI_PAGE_TYPE uPage)
    {
        return 0;
    }

    /// <summary>
    /// Same lookup as GetSiteNodeFromHandle.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe MMCSiteNode GetSiteNode(SiteNodeHandle* c)
    {
        var pointer = new IntPtr(*(void**)c);
        var handle = (GCHandle)pointer;
        return (MMCSiteNode)handle.Target;
    }

    /// <summary>
    /// Changes the target of the existing handle in place. The slot must already hold a handle made
    /// by AllocSiteNodeHandle.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static unsafe SiteNodeHandle* SetSiteNode(SiteNodeHandle* c, MMCSiteNode t)
    {
        var pointer = new IntPtr(*(void**)c);
        var handle = (GCHandle)pointer;
        handle.Target = t;
        return c;
    }

    /// <summary>
    /// Makes a handle with a null target, so the slot is valid before any site node is set.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe SiteNodeHandle* AllocSiteNodeHandle(SiteNodeHandle* c)
    {
        IntPtr pointer = (IntPtr)GCHandle.Alloc(null);
        *(void**)c = pointer.ToPointer();
        return c;
    }

    /// <summary>
    /// Forwards straight to LoadLibraryW and returns its module handle, or null.
    /// </summary>
    internal static unsafe HINSTANCE__* IsolationAwarePrivatezlybNQyVOeNelJ([In] char* s)
    {
        return LoadLibraryW(s);
    }

    /// <summary>
    /// Forwards every argument to QueryActCtxW and returns its result. The IsolationAware methods
    /// below forward to their own functions in the same way.
    /// </summary>
    internal static unsafe int IsolationAwareQueryActCtxW([In] uint dwFlags, [In] void* hActCtx,
        [In] void* pvSubInstance, [In] uint ulInfoClass, [In] [Out] void* pvBuffer, [In] ulong cbBuffer,
        [Out] ulong* pcbWrittenOrRequired)
    {
        return QueryActCtxW(dwFlags, hActCtx, pvSubInstance, ulInfoClass, pvBuffer, cbBuffer, pcbWrittenOrRequired);
    }

    internal static unsafe void* IsolationAwareCreateActCtxW([In] tagACTCTXW* pActCtx)
    {
        return CreateActCtxW(pActCtx);
    }

    internal static unsafe int IsolationAwareFindActCtxSectionStringW([In] uint dwFlags,
        [In] _GUID* lpExtensionGuid, [In] uint ulSectionId, [In] char* lpStringToFind,
        [Out] tagACTCTX_SECTION_KEYED_DATA* ReturnedData)
    {
        return FindActCtxSectionStringW(dwFlags, lpExtensionGuid, ulSectionId, lpStringToFind, ReturnedData);
    }

    internal static unsafe int IsolationAwareActivateActCtx([In] void* hActCtx, [In] [Out] ulong* lpCookie)
    {
        return ActivateActCtx(hActCtx, lpCookie);
    }

    internal static int IsolationAwareDeactivateActCtx([In] uint dwFlags, [In] ulong ulCookie)
    {
        return DeactivateActCtx(dwFlags, ulCookie);
    }

    /// <summary>
    /// p1 is the size in bytes of the buffer at pv. GetObjectW returns the number of bytes written,
    /// or 0 on failure.
    /// </summary>
    internal static unsafe int GetObject([In] void* h, [In] int c, [In] [Out] void* pv)
    {
        return GetObjectW(h, c, pv);
    }

    /// <summary>
    /// Placement form with a tag argument: returns _Where and ignores both the size and the tag.
    /// </summary>
    internal static unsafe void* @new(ulong __unnamed000, void* _Where, ak.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal static unsafe void ExceptionPtrDestroy(exception_ptr* c)
    {
        __ExceptionPtrDestroy(c);
    }

    /// <summary>
    /// Copies _Rhs into c through __ExceptionPtrCopy, so both refer to the same exception, and
    /// returns c so assignments can chain.
    /// </summary>
    [SpecialName]
    internal static unsafe exception_ptr* ExceptionPtrAssign(exception_ptr* c, [In] exception_ptr* _Rhs)
    {
        __ExceptionPtrCopy(c, _Rhs);
        return c;
    }

    internal static void EmptyHandler()
    {
    }

    /// <summary>
    /// Destroys and deletes the 48-byte buffer only when c is non-null.
    /// </summary>
    internal static unsafe void CloseReceiveBuffer(CRpcReceiveBuffer* c)
    {
        if (c != null)
        {
            ReceiveBufferDestroy(c);
            delete(c, 48UL);
        }
    }

    /// <summary>
    /// Same null-checked release as CloseReceiveBuffer, applied to p_pReceiveBuffer.
    /// </summary>
    internal static unsafe void ReleaseReceiveBuffer(CRpcConnection* c, [In] [Out] CRpcReceiveBuffer* p_pReceiveBuffer)
    {
        if (p_pReceiveBuffer != null)
        {
            ReceiveBufferDestroy(p_pReceiveBuffer);
            delete(p_pReceiveBuffer, 48UL);
        }
    }

    /// <summary>
    /// Runs ReceiveBufferDestroy and then, when bit 0 of A_0 is set, deletes the 48 bytes of the
    /// buffer itself.
    /// </summary>
    internal static unsafe void* ReceiveBufferScalarDelete(CRpcReceiveBuffer* c, uint A_0)
    {
        ReceiveBufferDestroy(c);
        if ((A_0 & 1U) != 0U)
        {
            delete(c, 48UL);
        }
        return c;
    }

    /// <summary>
    /// Sets no fields, so the object keeps whatever bytes its storage already held.
    /// </summary>
    internal static unsafe stcElementPosition* ElementPositionConstruct(stcElementPosition* c)
    {
        return c;
    }

    /// <summary>
    /// The column array's buffer is released only when it is non-null, and the field keeps its old
    /// value afterwards.
    /// </summary>
    internal static unsafe void FreeArrayBuffer(LayoutBlock29* c)
    {
        void* buffer = *(void**)c;
        if (buffer == null)
        {
            return;
        }
        free(buffer);
    }

    /// <summary>
    /// Each column slot is an 8-byte pointer, so index 5 maps to base + 40.
    /// </summary>
    internal static unsafe ListColumn** ElementAt(LayoutBlock29* c, uint p_ulIndex)
    {
        return (ListColumn**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe ListColumn** ConstElementAt(LayoutBlock29* c, uint p_ulIndex)
    {
        return (ListColumn**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    /// <summary>
    /// Returns the base pointer itself, which is the address of element 0, or null when the field
    /// is null.
    /// </summary>
    internal static unsafe ListColumn** GetData(LayoutBlock29* c)
    {
        return *(ListColumn***)c;
    }

    internal static unsafe ListColumn** GetConstData(LayoutBlock29* c)
    {
        return *(ListColumn***)c;
    }

    /// <summary>
    /// GetAt and ConstGetAt compute the same address as ElementAt, so index 5 again maps to base +
    /// 40.
    /// </summary>
    internal static unsafe ListColumn** GetAt(LayoutBlock29* c, uint p_ulIndex)
    {
        return (ListColumn**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe ListColumn** ConstGetAt(LayoutBlock29* c, uint p_ulIndex)
    {
        return (ListColumn**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    /// <summary>
    /// Copies p_Array into c through CopyArray and returns c so assignments can chain. The Assign
    /// methods of the other blocks work the same way.
    /// </summary>
    internal static unsafe LayoutBlock29* Assign(LayoutBlock29* c, LayoutBlock29* p_Array)
    {
        CopyArray(c, p_Array);
        return c;
    }

    internal static unsafe void FreeArrayBuffer(LayoutBlock30* c)
    {
        void* buffer = *(void**)c;
        if (buffer == null)
        {
            return;
        }
        free(buffer);
    }

    /// <summary>
    /// Group slots are 8-byte pointers, so index 3 maps to base + 24.
    /// </summary>
    internal static unsafe ListGroup** ElementAt(LayoutBlock30* c, uint p_ulIndex)
    {
        return (ListGroup**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe ListGroup** ConstElementAt(LayoutBlock30* c, uint p_ulIndex)
    {
        return (ListGroup**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe ListGroup** GetData(LayoutBlock30* c)
    {
        return *(ListGroup***)c;
    }

    internal static unsafe ListGroup** GetConstData(LayoutBlock30* c)
    {
        return *(ListGroup***)c;
    }

    internal static unsafe ListGroup** GetAt(LayoutBlock30* c, uint p_ulIndex)
    {
        return (ListGroup**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe ListGroup** ConstGetAt(LayoutBlock30* c, uint p_ulIndex)
    {
        return (ListGroup**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    /// <summary>
    /// Copies through CopyArray and returns c.
    /// </summary>
    internal static unsafe LayoutBlock30* Assign(LayoutBlock30* c, LayoutBlock30* p_Array)
    {
        CopyArray(c, p_Array);
        return c;
    }

    internal static unsafe void FreeArrayBuffer(LayoutBlock31* c)
    {
        void* buffer = *(void**)c;
        if (buffer == null)
        {
            return;
        }
        free(buffer);
    }

    /// <summary>
    /// Item slots are 8-byte pointers, so index 10 maps to base + 80.
    /// </summary>
    internal static unsafe ListItem** ElementAt(LayoutBlock31* c, uint p_ulIndex)
    {
        return (ListItem**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe ListItem** ConstElementAt(LayoutBlock31* c, uint p_ulIndex)
    {
        return (ListItem**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe ListItem** GetData(LayoutBlock31* c)
    {
        return *(ListItem***)c;
    }

    internal static unsafe ListItem** GetConstData(LayoutBlock31* c)
    {
        return *(ListItem***)c;
    }

    internal static unsafe ListItem** GetAt(LayoutBlock31* c, uint p_ulIndex)
    {
        return (ListItem**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe ListItem** ConstGetAt(LayoutBlock31* c, uint p_ulIndex)
    {
        return (ListItem**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe LayoutBlock31* Assign(LayoutBlock31* c, LayoutBlock31* p_Array)
    {
        CopyArray(c, p_Array);
        return c;
    }

    internal static unsafe void FreeArrayBuffer(LayoutBlock43* c)
    {
        void* buffer = *(void**)c;
        if (buffer == null)
        {
            return;
        }
        free(buffer);
    }

    /// <summary>
    /// stcElementPosition elements are stored inline at 24 bytes each, not as pointers, so index 2
    /// maps to base + 48.
    /// </summary>
    internal static unsafe stcElementPosition* ElementAt(LayoutBlock43* c, uint p_ulIndex)
    {
        return (stcElementPosition*)(*(long*)c + (long)p_ulIndex * 24L);
    }

    internal static unsafe stcElementPosition* ConstElementAt(LayoutBlock43* c, uint p_ulIndex)
    {
        return (stcElementPosition*)(*(long*)c + (long)p_ulIndex * 24L);
    }

    /// <summary>
    /// Returns the address of the first inline element.
    /// </summary>
    internal static unsafe stcElementPosition* GetData(LayoutBlock43* c)
    {
        return *(stcElementPosition**)c;
    }

    internal static unsafe stcElementPosition* GetConstData(LayoutBlock43* c)
    {
        return *(stcElementPosition**)c;
    }

    /// <summary>
    /// Same 24-byte stride as ElementAt, so index 4 maps to base + 96.
    /// </summary>
    internal static unsafe stcElementPosition* GetAt(LayoutBlock43* c, uint p_ulIndex)
    {
        return (stcElementPosition*)(*(long*)c + (long)p_ulIndex * 24L);
    }

    internal static unsafe stcElementPosition* ConstGetAt(LayoutBlock43* c, uint p_ulIndex)
    {
        return (stcElementPosition*)(*(long*)c + (long)p_ulIndex * 24L);
    }

    internal static unsafe LayoutBlock43* Assign(LayoutBlock43* c, LayoutBlock43* p_Array)
    {
        CopyArray(c, p_Array);
        return c;
    }

    internal static unsafe void FreeArrayBuffer(LayoutBlock41* c)
    {
        void* buffer = *(void**)c;
        if (buffer == null)
        {
            return;
        }
        free(buffer);
    }

    /// <summary>
    /// stcColumnDrawInfo elements are stored inline at 32 bytes each, so index 3 maps to base + 96.
    /// </summary>
    internal static unsafe stcColumnDrawInfo* ElementAt(LayoutBlock41* c, uint p_ulIndex)
    {
        return (stcColumnDrawInfo*)(*(long*)c + (long)p_ulIndex * 32L);
    }

    internal static unsafe stcColumnDrawInfo* ConstElementAt(LayoutBlock41* c, uint p_ulIndex)
    {
        return (stcColumnDrawInfo*)(*(long*)c + (long)p_ulIndex * 32L);
    }

    internal static unsafe stcColumnDrawInfo* GetData(LayoutBlock41* c)
    {
        return *(stcColumnDrawInfo**)c;
    }

    internal static unsafe stcColumnDrawInfo* GetConstData(LayoutBlock41* c)
    {
        return *(stcColumnDrawInfo**)c;
    }

    /// <summary>
    /// Same 32-byte stride as ElementAt for this block.
    /// </summary>
    internal static unsafe stcColumnDrawInfo* GetAt(LayoutBlock41* c, uint p_ulIndex)
    {
        return (stcColumnDrawInfo*)(*(long*)c + (long)p_ulIndex * 32L);
    }

    internal static unsafe stcColumnDrawInfo* ConstGetAt(LayoutBlock41* c, uint p_ulIndex)
    {
        return (stcColumnDrawInfo*)(*(long*)c + (long)p_ulIndex * 32L);
    }

    internal static unsafe LayoutBlock41* Assign(LayoutBlock41* c, LayoutBlock41* p_Array)
    {
        CopyArray(c, p_Array);
        return c;
    }

    internal static unsafe void FreeArrayBuffer(LayoutBlock47* c)
    {
        void* buffer = *(void**)c;
        if (buffer == null)
        {
            return;
        }
        free(buffer);
    }

    /// <summary>
    /// Untyped pointer slots of 8 bytes each, so index 6 maps to base + 48.
    /// </summary>
    internal static unsafe void** ElementAt(LayoutBlock47* c, uint p_ulIndex)
    {
        return (void**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe void** ConstElementAt(LayoutBlock47* c, uint p_ulIndex)
    {
        return (void**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe void** GetData(LayoutBlock47* c)
    {
        return *(void***)c;
    }

    internal static unsafe void** GetConstData(LayoutBlock47* c)
    {
        return *(void***)c;
    }

    internal static unsafe void** GetAt(LayoutBlock47* c, uint p_ulIndex)
    {
        return (void**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe void** ConstGetAt(LayoutBlock47* c, uint p_ulIndex)
    {
        return (void**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe LayoutBlock47* Assign(LayoutBlock47* c, LayoutBlock47* p_Array)
    {
        CopyArray(c, p_Array);
        return c;
    }

    internal static unsafe void FreeArrayBuffer(LayoutBlock35* c)
    {
        void* buffer = *(void**)c;
        if (buffer == null)
        {
            return;
        }
        free(buffer);
    }

    /// <summary>
    /// Tree item slots are 8-byte pointers, so index 1 maps to base + 8.
    /// </summary>
    internal static unsafe TreeItem** ElementAt(LayoutBlock35* c, uint p_ulIndex)
    {
        return (TreeItem**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe TreeItem** ConstElementAt(LayoutBlock35* c, uint p_ulIndex)
    {
        return (TreeItem**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe TreeItem** GetData(LayoutBlock35* c)
    {
        return *(TreeItem***)c;
    }

    internal static unsafe TreeItem** GetConstData(LayoutBlock35* c)
    {
        return *(TreeItem***)c;
    }

    internal static unsafe TreeItem** GetAt(LayoutBlock35* c, uint p_ulIndex)
    {
        return (TreeItem**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe TreeItem** ConstGetAt(LayoutBlock35* c, uint p_ulIndex)
    {
        return (TreeItem**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe LayoutBlock35* Assign(LayoutBlock35* c, LayoutBlock35* p_Array)
    {
        CopyArray(c, p_Array);
        return c;
    }

    internal static unsafe void FreeArrayBuffer(LayoutBlock46* c)
    {
        void* buffer = *(void**)c;
        if (buffer == null)
        {
            return;
        }
        free(buffer);
    }

    /// <summary>
    /// uint elements of 4 bytes each, not pointers, so index 5 maps to base + 20.
    /// </summary>
    internal static unsafe uint* ElementAt(LayoutBlock46* c, uint p_ulIndex)
    {
        return (uint*)(*(long*)c + (long)p_ulIndex * 4L);
    }

    internal static unsafe uint* ConstElementAt(LayoutBlock46* c, uint p_ulIndex)
    {
        return (uint*)(*(long*)c + (long)p_ulIndex * 4L);
    }

    internal static unsafe uint* GetData(LayoutBlock46* c)
    {
        return *(uint**)c;
    }

    internal static unsafe uint* GetConstData(LayoutBlock46* c)
    {
        return *(uint**)c;
    }

    /// <summary>
    /// Same 4-byte stride as ElementAt for this block.
    /// </summary>
    internal static unsafe uint* GetAt(LayoutBlock46* c, uint p_ulIndex)
    {
        return (uint*)(*(long*)c + (long)p_ulIndex * 4L);
    }

    internal static unsafe uint* ConstGetAt(LayoutBlock46* c, uint p_ulIndex)
    {
        return (uint*)(*(long*)c + (long)p_ulIndex * 4L);
    }

    internal static unsafe LayoutBlock46* Assign(LayoutBlock46* c, LayoutBlock46* p_Array)
    {
        CopyArray(c, p_Array);
        return c;
    }

    internal static unsafe void FreeArrayBuffer(LayoutBlock44* c)
    {
        void* buffer = *(void**)c;
        if (buffer == null)
        {
            return;
        }
        free(buffer);
    }

    /// <summary>
    /// Page slots are 8-byte pointers, so index 2 maps to base + 16.
    /// </summary>
    internal static unsafe stcPage** ElementAt(LayoutBlock44* c, uint p_ulIndex)
    {
        return (stcPage**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe stcPage** ConstElementAt(LayoutBlock44* c, uint p_ulIndex)
    {
        return (stcPage**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe stcPage** GetData(LayoutBlock44* c)
    {
        return *(stcPage***)c;
    }

    internal static unsafe stcPage** GetConstData(LayoutBlock44* c)
    {
        return *(stcPage***)c;
    }

    internal static unsafe stcPage** GetAt(LayoutBlock44* c, uint p_ulIndex)
    {
        return (stcPage**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe stcPage** ConstGetAt(LayoutBlock44* c, uint p_ulIndex)
    {
        return (stcPage**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe LayoutBlock44* Assign(LayoutBlock44* c, LayoutBlock44* p_Array)
    {
        CopyArray(c, p_Array);
        return c;
    }

    internal static unsafe void FreeArrayBuffer(LayoutBlock26* c)
    {
        void* buffer = *(void**)c;
        if (buffer == null)
        {
            return;
        }
        free(buffer);
    }

    /// <summary>
    /// Font handle slots of 8 bytes each, so index 3 maps to base + 24.
    /// </summary>
    internal static unsafe HFONT__** ElementAt(LayoutBlock26* c, uint p_ulIndex)
    {
        return (HFONT__**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe HFONT__** ConstElementAt(LayoutBlock26* c, uint p_ulIndex)
    {
        return (HFONT__**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe HFONT__** GetData(LayoutBlock26* c)
    {
        return *(HFONT__***)c;
    }

    internal static unsafe HFONT__** GetConstData(LayoutBlock26* c)
    {
        return *(HFONT__***)c;
    }

    internal static unsafe HFONT__** GetAt(LayoutBlock26* c, uint p_ulIndex)
    {
        return (HFONT__**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe HFONT__** ConstGetAt(LayoutBlock26* c, uint p_ulIndex)
    {
        return (HFONT__**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe LayoutBlock26* Assign(LayoutBlock26* c, LayoutBlock26* p_Array)
    {
        CopyArray(c, p_Array);
        return c;
    }

    internal static unsafe void FreeArrayBuffer(LayoutBlock27* c)
    {
        void* buffer = *(void**)c;
        if (buffer == null)
        {
            return;
        }
        free(buffer);
    }

    /// <summary>
    /// Icon handle slots of 8 bytes each. Releasing the buffer does not destroy the icons it points
    /// to.
    /// </summary>
    internal static unsafe HICON__** ElementAt(LayoutBlock27* c, uint p_ulIndex)
    {
        return (HICON__**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe HICON__** ConstElementAt(LayoutBlock27* c, uint p_ulIndex)
    {
        return (HICON__**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe HICON__** GetData(LayoutBlock27* c)
    {
        return *(HICON__***)c;
    }

    internal static unsafe HICON__** GetConstData(LayoutBlock27* c)
    {
        return *(HICON__***)c;
    }

    internal static unsafe HICON__** GetAt(LayoutBlock27* c, uint p_ulIndex)
    {
        return (HICON__**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe HICON__** ConstGetAt(LayoutBlock27* c, uint p_ulIndex)
    {
        return (HICON__**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe LayoutBlock27* Assign(LayoutBlock27* c, LayoutBlock27* p_Array)
    {
        CopyArray(c, p_Array);
        return c;
    }

    internal static unsafe void FreeArrayBuffer(LayoutBlock42* c)
    {
        void* buffer = *(void**)c;
        if (buffer == null)
        {
            return;
        }
        free(buffer);
    }

    /// <summary>
    /// Draw item slots are 8-byte pointers, so index 7 maps to base + 56.
    /// </summary>
    internal static unsafe stcDrawItem** ElementAt(LayoutBlock42* c, uint p_ulIndex)
    {
        return (stcDrawItem**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe stcDrawItem** ConstElementAt(LayoutBlock42* c, uint p_ulIndex)
    {
        return (stcDrawItem**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe stcDrawItem** GetData(LayoutBlock42* c)
    {
        return *(stcDrawItem***)c;
    }

    internal static unsafe stcDrawItem** GetConstData(LayoutBlock42* c)
    {
        return *(stcDrawItem***)c;
    }

    internal static unsafe stcDrawItem** GetAt(LayoutBlock42* c, uint p_ulIndex)
    {
        return (stcDrawItem**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe stcDrawItem** ConstGetAt(LayoutBlock42* c, uint p_ulIndex)
    {
        return (stcDrawItem**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe LayoutBlock42* Assign(LayoutBlock42* c, LayoutBlock42* p_Array)
    {
        CopyArray(c, p_Array);
        return c;
    }

    internal static unsafe void FreeArrayBuffer(LayoutBlock28* c)
    {
        void* buffer = *(void**)c;
        if (buffer == null)
        {
            return;
        }
        free(buffer);
    }

    /// <summary>
    /// Window handle slots of 8 bytes each. Freeing the buffer leaves the windows themselves alone.
    /// </summary>
    internal static unsafe HWND__** ElementAt(LayoutBlock28* c, uint p_ulIndex)
    {
        return (HWND__**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe HWND__** ConstElementAt(LayoutBlock28* c, uint p_ulIndex)
    {
        return (HWND__**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe HWND__** GetData(LayoutBlock28* c)
    {
        return *(HWND__***)c;
    }

    internal static unsafe HWND__** GetConstData(LayoutBlock28* c)
    {
        return *(HWND__***)c;
    }

    internal static unsafe HWND__** GetAt(LayoutBlock28* c, uint p_ulIndex)
    {
        return (HWND__**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe HWND__** ConstGetAt(LayoutBlock28* c, uint p_ulIndex)
    {
        return (HWND__**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe LayoutBlock28* Assign(LayoutBlock28* c, LayoutBlock28* p_Array)
    {
        CopyArray(c, p_Array);
        return c;
    }

    /// <summary>
    /// Returns the address of the WideString slot, base + index × 8, not a copy of the string.
    /// </summary>
    internal static unsafe WideString* GetAt(LayoutBlock33* c, uint p_ulIndex)
    {
        return (WideString*)(*(long*)c + (long)p_ulIndex * 8L);
    }

    /// <summary>
    /// Hands the slot at base + index × 8 and p_NewElement to StringAssign, so the slot must
    /// already hold a valid string.
    /// </summary>
    internal static unsafe void SetAt(LayoutBlock33* c, uint p_ulIndex, [In] [Out] WideString* p_NewElement)
    {
        StringAssign((WideString*)(*(long*)c + (long)p_ulIndex * 8L), p_NewElement);
    }

    internal static unsafe WideString* GetData(LayoutBlock33* c)
    {
        return *(WideString**)c;
    }

    internal static unsafe WideString* GetConstData(LayoutBlock33* c)
    {
        return *(WideString**)c;
    }

    internal static unsafe WideString* ConstGetAt(LayoutBlock33* c, uint p_ulIndex)
    {
        return (WideString*)(*(long*)c + (long)p_ulIndex * 8L);
    }


    internal static unsafe LayoutBlock33* Assign(LayoutBlock33* c, LayoutBlock33* p_Array)
    {
        CopyArray(c, p_Array);
        return c;
    }

    internal static unsafe void FreeArrayBuffer(LayoutBlock25* c)
    {
        void* buffer = *(void**)c;
        if (buffer == null)
        {
            return;
        }
        free(buffer);
    }

    /// <summary>
    /// Ribbon page slots are 8-byte pointers, so index 2 maps to base + 16.
    /// </summary>
    internal static unsafe GRibbonPage** ElementAt(LayoutBlock25* c, uint p_ulIndex)
    {
        return (GRibbonPage**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe GRibbonPage** ConstElementAt(LayoutBlock25* c, uint p_ulIndex)
    {
        return (GRibbonPage**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe GRibbonPage** GetData(LayoutBlock25* c)
    {
        return *(GRibbonPage***)c;
    }

    internal static unsafe GRibbonPage** GetConstData(LayoutBlock25* c)
    {
        return *(GRibbonPage***)c;
    }

    internal static unsafe GRibbonPage** GetAt(LayoutBlock25* c, uint p_ulIndex)
    {
        return (GRibbonPage**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe GRibbonPage** ConstGetAt(LayoutBlock25* c, uint p_ulIndex)
    {
        return (GRibbonPage**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe LayoutBlock25* Assign(LayoutBlock25* c, LayoutBlock25* p_Array)
    {
        CopyArray(c, p_Array);
        return c;
    }

    internal static unsafe void FreeArrayBuffer(LayoutBlock24* c)
    {
        void* buffer = *(void**)c;
        if (buffer == null)
        {
            return;
        }
        free(buffer);
    }

    /// <summary>
    /// Combo item slots are 8-byte pointers, so index 4 maps to base + 32.
    /// </summary>
    internal static unsafe ComboItem** ElementAt(LayoutBlock24* c, uint p_ulIndex)
    {
        return (ComboItem**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe ComboItem** ConstElementAt(LayoutBlock24* c, uint p_ulIndex)
    {
        return (ComboItem**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe ComboItem** GetData(LayoutBlock24* c)
    {
        return *(ComboItem***)c;
    }

    internal static unsafe ComboItem** GetConstData(LayoutBlock24* c)
    {
        return *(ComboItem***)c;
    }

    internal static unsafe ComboItem** GetAt(LayoutBlock24* c, uint p_ulIndex)
    {
        return (ComboItem**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe ComboItem** ConstGetAt(LayoutBlock24* c, uint p_ulIndex)
    {
        return (ComboItem**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe LayoutBlock24* Assign(LayoutBlock24* c, LayoutBlock24* p_Array)
    {
        CopyArray(c, p_Array);
        return c;
    }

    internal static unsafe void FreeArrayBuffer(LayoutBlock32* c)
    {
        void* buffer = *(void**)c;
        if (buffer == null)
        {
            return;
        }
        free(buffer);
    }

    /// <summary>
    /// Navigation item slots are 8-byte pointers, so index 1 maps to base + 8.
    /// </summary>
    internal static unsafe NavigationBarItem** ElementAt(LayoutBlock32* c, uint p_ulIndex)
    {
        return (NavigationBarItem**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe NavigationBarItem** ConstElementAt(LayoutBlock32* c, uint p_ulIndex)
    {
        return (NavigationBarItem**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe NavigationBarItem** GetData(LayoutBlock32* c)
    {
        return *(NavigationBarItem***)c;
    }

    internal static unsafe NavigationBarItem** GetConstData(LayoutBlock32* c)
    {
        return *(NavigationBarItem***)c;
    }

    internal static unsafe NavigationBarItem** GetAt(LayoutBlock32* c, uint p_ulIndex)
    {
        return (NavigationBarItem**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe NavigationBarItem** ConstGetAt(LayoutBlock32* c, uint p_ulIndex)
    {
        return (NavigationBarItem**)(*(long*)c + (long)p_ulIndex * 8L);
    }

    internal static unsafe LayoutBlock32* Assign(LayoutBlock32* c, LayoutBlock32* p_Array)
    {
        CopyArray(c, p_Array);
        return c;
    }

    /// <summary>
    /// Identity casts: this and the three methods after it return the same pointer as the interface
    /// type they name, with no reference count change.
    /// </summary>
    internal static unsafe ISimpleFileServerConfig* AsServerConfig(ISimpleFileServerConfig* c)
    {
        return c;
    }

    internal static unsafe rpc.IInstance* AsInstance(rpc.IInstance* SimpleFileServerInstance)
    {
        return SimpleFileServerInstance;
    }

    internal static unsafe IUserManagementServer* AsUserManagementServer(IUserManagementServer* c)
    {
        return c;
    }

    internal static unsafe ISiteConfig* AsSiteConfig(ISiteConfig* c)
    {
        return c;
    }

    /// <summary>
    /// Releases the control array's buffer when it is non-null, following the FreeArrayBuffer
    /// pattern.
    /// </summary>
    internal static unsafe void FreeCtrlArray(LayoutBlock23* c)
    {
        void* buffer = *(void**)c;
        if (buffer == null)
        {
            return;
        }
        free(buffer);
    }

    /// <summary>
    /// CView.stcCtrl elements are stored inline at 48 bytes each, so index 2 maps to base + 96.
    /// </summary>
    internal static unsafe CView.stcCtrl* ElementAt(LayoutBlock23* c, uint p_ulIndex)
    {
        return (CView.stcCtrl*)(*(long*)c + (long)p_ulIndex * 48L);
    }

    internal static unsafe void FreeArrayBuffer(LayoutBlock36* c)
    {
        void* buffer = *(void**)c;
        if (buffer == null)
        {
            return;
        }
        free(buffer);
    }

    /// <summary>
    /// _GUID elements are stored inline at 16 bytes each, so index 3 maps to base + 48.
    /// </summary>
    internal static unsafe _GUID* ElementAt(LayoutBlock36* c, uint p_ulIndex)
    {
        return (_GUID*)(*(long*)c + (long)p_ulIndex * 16L);
    }

    internal static unsafe CView.stcCtrl* ConstElementAt(LayoutBlock23* c, uint p_ulIndex)
    {
        return (CView.stcCtrl*)(*(long*)c + (long)p_ulIndex * 48L);
    }

    internal static unsafe _GUID* ConstElementAt(LayoutBlock36* c, uint p_ulIndex)
    {
        return (_GUID*)(*(long*)c + (long)p_ulIndex * 16L);
    }

    /// <summary>
    /// Reports a failure that happened while an earlier load failure was being handled. Both the
    /// original exception and the new one are kept, under the ModuleLoadException.Nested message.
    /// </summary>
    internal static void ThrowNestedLoadFailure(Exception innerException, Exception nestedException)
    {
        throw new ModuleLoadExceptionHandlerException(ModuleLoadException.Nested, innerException, nestedException);
    }

    /// <summary>
    /// Throws a ModuleLoadException carrying only the message.
    /// </summary>
    internal static void ThrowLoadFailure(string errorMessage)
    {
        throw new ModuleLoadException(errorMessage);
    }

    /// <summary>
    /// Throws a ModuleLoadException that carries the message and the exception that caused it.
    /// LoadNativeModule throws through this.
    /// </summary>
    internal static void ThrowLoadFailureWithInner(string errorMessage, Exception innerException)
    {
        throw new ModuleLoadException(errorMessage, innerException);
    }

    /// <summary>
    /// Adds the handler to ModuleUninitializer's handler list. RegisterUnloadEvents passes
    /// OnAppDomainUnload through here.
    /// </summary>
    internal static void RegisterUninitializeHandler(EventHandler handler)
    {
        ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
    }

    /// <summary>
    /// Reason values 0 and 1 give false and every other value gives true; for example, 2 gives
    /// true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool __scrt_is_safe_for_managed_code()
    {
        uint reason = __scrt_native_dllmain_reason;
        switch (reason)
        {
            case 0U:
            case 1U:
                return false;
            default:
                return true;
        }
    }

    /// <summary>
    /// Always returns 0.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe int KeepObjectAlive(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }

    /// <summary>
    /// Because &amp;&amp; binds tighter than ||, this reads as (cjf() &amp;&amp; !bew) || (cjg()
    /// &amp;&amp; !bfc &amp;&amp; state is uninitialized). The startup-state test applies only to
    /// the second branch.
    /// </summary>
    [SecuritySafeCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ShouldRunNativeStartup()
    {
        return cjf() && !bew
               || cjg() && !bfc && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized;
    }

    /// <summary>
    /// Returns the moduleInitialized flag unchanged.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsModuleInitialized()
    {
        return moduleInitialized;
    }

    /// <summary>
    /// Each Reset method below restores one shared field to its starting value and touches nothing
    /// else.
    /// </summary>
    internal static void ResetUnloadCounter()
    {
        unloadCounter = 0;
    }

    internal static void ResetShutdownState()
    {
        shutdownStarted = 0;
    }

    internal static void ResetInitializingFlag()
    {
        isInitializing = false;
    }

    internal static void ResetFirstProgress()
    {
        FirstProgress = Progress.NotStarted;
    }

    internal static void ResetPendingProgress()
    {
        PendingProgress = Progress.NotStarted;
    }

    internal static void ResetSecondProgress()
    {
        SecondProgress = Progress.NotStarted;
    }

    internal static void ResetActiveProgress()
    {
        ActiveProgress = Progress.NotStarted;
    }

    /// <summary>
    /// Records this stage's message before calling cjj, so a failure report that reads the message
    /// handle afterwards names the default-appdomain stage.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe void InitializeDefaultAppDomain(LanguageSupport* c)
    {
        SetFailureMessage((FailureMessageHandle*)c, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        cjj();
    }

    /// <summary>
    /// Records the stage message first, then registers OnAppDomainUnload with ModuleUninitializer,
    /// so a failure during registration is reported with this message.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void RegisterUnloadEvents(LanguageSupport* c)
    {
        SetFailureMessage((FailureMessageHandle*)c, "The C++ module failed to load during registration for the unload events.\n");
        RegisterUninitializeHandler(new EventHandler(OnAppDomainUnload));
    }

    /// <summary>
    /// Forwards to _app_exit_callback. OnAppDomainUnload and ReleaseStartupReference both call it
    /// after dropping their reference.
    /// </summary>
    [SecurityCritical]
    internal static void RunAppExitCallback()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Runs _exit_callback, clears bew, stops the native runtime if it was started, then clears
    /// bfc. Always returns 0.
    /// </summary>
    [SecurityCritical]
    internal static unsafe int ShutdownNativeRuntime(void* cookie)
    {
        _exit_callback();
        bew = false;
        // The started flag lets _cexit run once for each start. After it runs, the startup state
        // goes back to uninitialized and the flag is cleared, so a second call skips this block.
        if (nativeRuntimeStarted)
        {
            _cexit();
            __scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
            nativeRuntimeStarted = false;
        }
        bfc = false;
        return 0;
    }

    /// <summary>
    /// Runs at most once per reset of shutdownStarted, and only while unloadCounter is nonzero. The
    /// exit callback always runs on that path, and cka runs only when this decrement drops the last
    /// startup reference.
    /// </summary>
    [SecurityCritical]
    [PrePrepareMethod]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static void OnAppDomainUnload([In] [Out] object A_0, [In] [Out] EventArgs A_1)
    {
        if (unloadCounter != 0 && Interlocked.Exchange(ref shutdownStarted, 1) == 0)
        {
            // The decrement comes first and its result is kept. With a count of 2 it gives 1, so
            // only the exit callback runs; with a count of 1 it gives 0, so cka runs after the
            // callback.
            bool isLastReference = Interlocked.Decrement(ref startupReferenceCount) == 0;
            RunAppExitCallback();
            if (isLastReference)
            {
                cka();
            }
        }
    }

    /// <summary>
    /// Gives back the reference LoadNativeModule took when loading fails, using the same decrement
    /// and callback order as OnAppDomainUnload. An exception from this cleanup is rethrown as a
    /// nested load failure that keeps innerException, the failure that started the cleanup.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void ReleaseStartupReference(LanguageSupport* c, Exception innerException)
    {
        try
        {
            bool isLastReference = Interlocked.Decrement(ref startupReferenceCount) == 0;
            RunAppExitCallback();
            if (isLastReference)
            {
                cka();
            }
        }
        catch (Exception exception)
        {
            ThrowNestedLoadFailure(innerException, exception);
        }
        catch
        {
            ThrowNestedLoadFailure(innerException, null);
        }
    }

    /// <summary>
    /// Sets only the first field: an empty GCHandle that will hold the current failure message.
    /// LanguageSupportDestroy frees it.
    /// </summary>
    [SecurityCritical]
    internal static unsafe LanguageSupport* LanguageSupportConstruct(LanguageSupport* c)
    {
        AllocFailureMessageHandle((FailureMessageHandle*)c);
        return c;
    }

    /// <summary>
    /// Frees the message handle. Calling it a second time throws, because the slot is null by then.
    /// </summary>
    [SecurityCritical]
    internal static unsafe void LanguageSupportDestroy(LanguageSupport* c)
    {
        FreeFailureMessageHandle((FailureMessageHandle*)c);
    }

    /// <summary>
    /// Takes a startup reference, then runs cjx. On any failure it gives the reference back only if
    /// it was taken and throws a ModuleLoadException carrying the most recently recorded stage
    /// message together with the cause.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void LoadNativeModule(LanguageSupport* c)
    {
        bool referenceTaken = false;
        // Prepares the constrained region ahead of time, so the catch and finally code can run
        // even under resource pressure.
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            SetFailureMessage((FailureMessageHandle*)c, "The C++ module failed to load.\n");
            RuntimeHelpers.PrepareConstrainedRegions();
            // Empty try with the work in finally: a thread abort cannot land between the increment
            // and setting referenceTaken, so the flag always matches whether the reference was
            // taken.
            try
            {
            }
            finally
            {
                Interlocked.Increment(ref startupReferenceCount);
                referenceTaken = true;
            }

            // Any stage that calls SetFailureMessage on c before it fails changes the text the
            // catch blocks report.
            cjx(c);
        }
        catch (Exception exception)
        {
            // Releases only after a successful increment; otherwise the shared count would drop
            // below the number of references actually taken.
            if (referenceTaken)
            {
                ReleaseStartupReference(c, exception);
            }

            // The message is read after the release, so it names the last stage recorded. The
            // thrown exception carries that text and the original exception.
            ThrowLoadFailureWithInner(GetFailureMessage((FailureMessageHandle*)c), exception);
        }
        catch
        {
            if (referenceTaken)
            {
                ReleaseStartupReference(c, null);
            }

            // Same path for a throw that is not an Exception, with null as the cause.
            ThrowLoadFailureWithInner(GetFailureMessage((FailureMessageHandle*)c), null);
        }
    }

    /// <summary>
    /// Returns the message string held by the handle, or null before any stage has set one. A null
    /// slot throws.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe string GetFailureMessage(FailureMessageHandle* c)
    {
        var pointer = new IntPtr(*(void**)c);
        var handle = (GCHandle)pointer;
        return (string)handle.Target;
    }

    /// <summary>
    /// Replaces the target of the existing handle, so each stage overwrites the previous message
    /// while the handle itself stays the same.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe FailureMessageHandle* SetFailureMessage(FailureMessageHandle* c, [In] [Out] string t)
    {
        var pointer = new IntPtr(*(void**)c);
        var handle = (GCHandle)pointer;
        handle.Target = t;
        return c;
    }

    /// <summary>
    /// Frees the handle and nulls the slot, so a later read or free throws.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void FreeFailureMessageHandle(FailureMessageHandle* c)
    {
        var pointer = new IntPtr(*(void**)c);
        var handle = (GCHandle)pointer;
        handle.Free();
        *(void**)c = null;
    }

    /// <summary>
    /// Allocates a normal GCHandle with a null target, which SetFailureMessage fills in later.
    /// </summary>
    [DebuggerStepThrough]
    [SecuritySafeCritical]
    internal static unsafe FailureMessageHandle* AllocFailureMessageHandle(FailureMessageHandle* c)
    {
        IntPtr pointer = (IntPtr)GCHandle.Alloc(null);
        *(void**)c = pointer.ToPointer();
        return c;
    }

    /// <summary>
    /// Widens count to ulong and forwards it to the overload that takes ulong. A negative count
    /// would wrap to a huge value, so count must be zero or more.
    /// </summary>
    [SecurityCritical]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void __ehvec_dtor(void* ptr, ulong size, int count, delegate*<void*, void> destructor)
    {
        __ehvec_dtor(ptr, size, (ulong)count, destructor);
    }

    /// <summary>
    /// Returns the object behind the stored GCHandle, or null when the slot is empty. The
    /// loader-lock and monitor helpers all read the object through here.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe object GetStoredValue()
    {
        if (storedValueHandle != null)
        {
            var ptr = new IntPtr(storedValueHandle);
            return GCHandle.FromIntPtr(ptr).Target;
        }

        return null;
    }

    /// <summary>
    /// Clears the raw slot first, then passes value to SetStoredValue. The handle value previously
    /// in the slot is dropped here, not freed.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe void StoreValue([In] [Out] object value)
    {
        storedValueHandle = null;
        SetStoredValue(value);
    }

    /// <summary>
    /// True exactly when GetStoredValue finds an object.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool HasLoaderLockObject()
    {
        return GetStoredValue() != null;
    }

    /// <summary>
    /// The first acquire creates the lock object; every acquire then raises the depth. For example,
    /// three nested calls leave the depth at 3.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void AcquireLoaderLock()
    {
        if (!HasLoaderLockObject())
        {
            // Creating the object resets the depth to 0, so the increment below starts the count
            // at 1.
            StoreValue(new object());
            loaderLockDepth = 0;
        }

        loaderLockDepth++;
    }

    /// <summary>
    /// Must pair with AcquireLoaderLock. From depth 1 a release reaches 0 and FreeStoredValue
    /// discards the object; an unpaired release drops the depth to -1, so it never reaches 0 again
    /// and the object is kept.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void ReleaseLoaderLock()
    {
        loaderLockDepth--;
        if (loaderLockDepth == 0)
        {
            FreeStoredValue();
        }
    }

    /// <summary>
    /// Locks on the stored object. Monitor.Enter throws ArgumentNullException when no object
    /// exists, which is why TryEnterLoaderMonitor checks first. Each entry needs a matching exit on
    /// the same thread.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void EnterLoaderMonitor()
    {
        Monitor.Enter(GetStoredValue());
    }

    /// <summary>
    /// Monitor.Exit throws SynchronizationLockException if the calling thread does not hold the
    /// lock.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    internal static void ExitLoaderMonitor()
    {
        Monitor.Exit(GetStoredValue());
    }

    /// <summary>
    /// Returns true only when an object existed and its monitor was entered. False means nothing
    /// was locked and no exit is owed.
    /// </summary>
    [DebuggerStepThrough]
    [SecurityCritical]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryEnterLoaderMonitor()
    {
        bool result = false;
        if (HasLoaderLockObject())
        {
            EnterLoaderMonitor();
            result = true;
        }

        return result;
    }

    /// <summary>
    /// Returns true only when an object existed and its monitor was exited.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryExitLoaderMonitor()
    {
        bool result = false;
        if (HasLoaderLockObject())
        {
            ExitLoaderMonitor();
            result = true;
        }

        return result;
    }

    /// <summary>
    /// Raises the depth, then reports whether the object exists, which after a normal acquire is
    /// true. The depth is raised even if false comes back.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool AcquireAndCheckLoaderLock()
    {
        AcquireLoaderLock();
        return HasLoaderLockObject();
    }

    /// <summary>
    /// Forwards to ReleaseLoaderLock and follows the same pairing rule.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static void ReleaseLoaderLockStep()
    {
        ReleaseLoaderLock();
    }

    /// <summary>
    /// Builds the exit-callback table under the loader lock: a 256-byte block whose pointer is
    /// stored encoded as both begin and end, with capacity 32. Returns 1 when the table was set up
    /// and 0 when the lock check failed.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_m()
    {
        int result = 0;
        if (AcquireAndCheckLoaderLock())
        {
            // 256 bytes at 8 bytes per function pointer gives the 32-slot capacity set below.
            // AllocHGlobal throws OutOfMemoryException rather than returning null.
            IntPtr pointer = Marshal.AllocHGlobal(256);
            __onexitbegin_m = (delegate*<void>*)EncodePointer(pointer.ToPointer());
            // End equal to begin means the list starts empty.
            __onexitend_m = __onexitbegin_m;
            __exit_list_size_m = 32UL;
            result = 1;
        }

        return result;
    }

    /// <summary>
    /// Same table setup as _initatexit_m, but for the app-domain list, and it returns 1 even when
    /// the lock check fails and no table is built.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain()
    {
        if (AcquireAndCheckLoaderLock())
        {
            IntPtr pointer = Marshal.AllocHGlobal(256);
            __onexitbegin_app_domain = (delegate*<void>*)EncodePointer(pointer.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32UL;
        }

        return 1;
    }

    /// <summary>
    /// Returns the handle of the module that defines ThisModule, which ResolveNativeFunctionPointer
    /// uses to look up method tokens.
    /// </summary>
    [DebuggerStepThrough]
    internal static ModuleHandle GetThisModuleHandle()
    {
        return typeof(ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// Treats the function-pointer value as a metadata method token: the int cast keeps its low 32
    /// bits, the token is resolved in this module, and the method's entry address is returned as a
    /// callable pointer. A token that names no method in this module makes ResolveMethodHandle
    /// throw.
    /// </summary>
    [SecurityCritical]
    [DebuggerStepThrough]
    internal static unsafe delegate*<void*> ResolveNativeFunctionPointer(delegate*<void*> methodToken)
    {
        ModuleHandle handle = GetThisModuleHandle();
        RuntimeMethodHandle methodHandle = handle.ResolveMethodHandle((int)(nint)methodToken);
        IntPtr functionPointer = methodHandle.GetFunctionPointer();
        return (delegate*<void*>)functionPointer.ToPointer();
    }
}
