/*
 * Maps numeric resource IDs to icons, strings and bitmaps, and fetches localized strings from the
 * native snap-in library. The strings come from an exported native function and are used for
 * column headers and action names.
 */
using System;
using System.Runtime.InteropServices;

namespace Bravaren.MMC
{
	public enum RessourceID : int
	{
		// Icons
		IDI_MAINICON = 101,

		// Strings
		IDS_DISPLAYNAME = 201,
		IDS_DESCRIPTION = 202,
		IDS_VENDOR = 203,
		IDS_VERSION = 204,
		IDS_CONNECTAGAIN = 205,
		IDS_SITES = 206,
		IDS_CONNECTIONERROR = 207,
		IDS_CONNECTIONNOTPOSSIBLE = 208,
		IDS_CONNECTIONNOTPOSSIBLETEXT = 209,
		IDS_STATUS = 210,
		IDS_REFRESH = 211,
		IDS_NEW = 212,
		IDS_STOREALL = 213,
		IDS_DELETE = 214,
		IDS_STORE = 215,
		IDS_START = 216,
		IDS_STOP = 217,
		IDS_STARTED = 250,
		IDS_STOPPED = 251,

		// Bitmaps
		IDB_ICON_ROOT_16 = 301,
		IDB_ICON_ROOT_32 = 302,
		IDB_ICON_NAMESPACE_16 = 303,
		IDB_ICON_NAMESPACE_32 = 304,
		IDB_ICON_ACTIONS_16 = 305
	}
	
	public class RessourceLoader
	{
		[DllImport("SimpleFileTransfer SnapInN.dll", CharSet=CharSet.Unicode, CallingConvention=CallingConvention.StdCall)]
		internal static extern IntPtr StringResource(int p_iId);

		public static string LoadString(int p_iId)
		{
			// The returned pointer is read as a null-terminated UTF-16 string. A zero pointer
			// yields null, and the native memory is not freed here.
			return Marshal.PtrToStringUni(StringResource(p_iId));
		}
	}
}
