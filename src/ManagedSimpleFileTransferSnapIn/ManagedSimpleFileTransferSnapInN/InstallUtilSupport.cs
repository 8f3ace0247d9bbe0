/*
 * Marks the snap-in for discovery by installer tooling through the MMC SnapInInstaller base class.
 */
using System.ComponentModel;
using System.Configuration.Install;
using Microsoft.ManagementConsole;


namespace Bravaren.MMC
{
	[RunInstaller(true)]
	public class InstallUtilSupport : SnapInInstaller
	{
		public InstallUtilSupport()
		{
		}
	}
}
