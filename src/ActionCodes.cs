/*
 * Numbers eight action codes, from IDM_CONNECT at 0 to IDM_REFRESH at 7.
 */
namespace Bravaren.MMC
{
	public enum ActionCodes : int
	{
		IDM_CONNECT = 0,
		IDM_NEW = 1,
		IDM_DELETE = 2,
		IDM_STORE = 3,
		IDM_STOREALL = 4,
		IDM_START = 5,
		IDM_STOP = 6,
		IDM_REFRESH = 7
	}
}
