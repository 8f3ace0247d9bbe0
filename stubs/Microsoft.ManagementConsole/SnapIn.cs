// Stand-in for MMC 3.0's managed SDK (Microsoft.ManagementConsole): the snap-in class, its settings
// and its installer, with only the members the Simple File Transfer snap-in uses.
using System;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;
using System.IO;
using System.Runtime.CompilerServices;
using Microsoft.Win32;

[assembly: InternalsVisibleTo("mmc")]

namespace Microsoft.ManagementConsole
{
	public abstract class SnapIn
	{
		public ScopeNode RootNode { get; set; }
	}

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class SnapInSettingsAttribute : Attribute
	{
		public SnapInSettingsAttribute(string p_strGuid)
		{
			Guid = p_strGuid;
		}

		public string Guid { get; private set; }

		public string DisplayName { get; set; }
	}

	// Registers each snap-in class of the installer's assembly where MMC reads it:
	// HKLM\SOFTWARE\Microsoft\MMC\SnapIns\FX:{guid}.
	public class SnapInInstaller : Installer
	{
		public override void Install(IDictionary p_pStateSaver)
		{
			base.Install(p_pStateSaver);
			foreach (Type pType in GetType().Assembly.GetTypes())
			{
				SnapInSettingsAttribute pSettings = (SnapInSettingsAttribute)Attribute.GetCustomAttribute(pType, typeof(SnapInSettingsAttribute));
				if (pSettings != null)
				{
					using (RegistryKey pKey = Registry.LocalMachine.CreateSubKey(KeyName(pSettings)))
					{
						pKey.SetValue("NameString", pSettings.DisplayName);
						pKey.SetValue("Type", pType.FullName);
						pKey.SetValue("AssemblyName", pType.Assembly.FullName);
						pKey.SetValue("ApplicationBase", Path.GetDirectoryName(pType.Assembly.Location));
					}
				}
			}
		}

		// Removes the registration; Mono's installutil calls this on /u, but not Uninstall.
		protected override void OnAfterUninstall(IDictionary p_pSavedState)
		{
			base.OnAfterUninstall(p_pSavedState);
			foreach (Type pType in GetType().Assembly.GetTypes())
			{
				SnapInSettingsAttribute pSettings = (SnapInSettingsAttribute)Attribute.GetCustomAttribute(pType, typeof(SnapInSettingsAttribute));
				if (pSettings != null)
				{
					Registry.LocalMachine.DeleteSubKeyTree(KeyName(pSettings), false);
				}
			}
		}

		private static string KeyName(SnapInSettingsAttribute p_pSettings)
		{
			return @"SOFTWARE\Microsoft\MMC\SnapIns\FX:{" + p_pSettings.Guid.Trim('{', '}') + "}";
		}
	}
}
