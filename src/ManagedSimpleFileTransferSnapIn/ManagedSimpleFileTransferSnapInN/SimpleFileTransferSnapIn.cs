/*
 * Snap-in class registered under its GUID, whose root scope node is a new MMCRootNode.
 */
using Microsoft.ManagementConsole;

namespace Bravaren.MMC
{
	[SnapInSettings("{6B0C2A4E-3D1F-4E8B-9A57-2F61C8D03B14}", DisplayName = "Simple File Transfer")]
	public class SimpleFileTransferSnapIn : SnapIn
	{
		public SimpleFileTransferSnapIn()
		{
			RootNode = new MMCRootNode();
		}
	}
}
