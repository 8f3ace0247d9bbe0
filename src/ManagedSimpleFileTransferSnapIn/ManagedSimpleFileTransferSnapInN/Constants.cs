/*
 * HRESULT-style status codes that the native library's return values are compared against.
 */
namespace Bravaren.MMC
{
	public sealed class Constants
	{
		public const int S_OK = 0;
		public const int S_FALSE = 1;	
		public const int E_FAIL = -2147467259;
	}
}
