using System.Runtime.InteropServices;

internal delegate void CallbackDelegate(int p_iCallbackId, int p_iCallbackType, int p_iParam);

internal partial class AppDomainPtrScheisse
{
	[DllImport("SimpleFileTransfer SnapInN.dll", CharSet=CharSet.Unicode, CallingConvention=CallingConvention.StdCall)]
	private static extern void SetCallback(CallbackDelegate p_pCallback);

	// Hands InternalCallback to the native module, which raises the connection events through it.
	public static void PrepareAppDomain()
	{
		pDelegate = InternalCallback;
		SetCallback(pDelegate);
	}
}
