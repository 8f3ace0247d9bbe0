/*
 * Runs Mono's installutil on the snap-in assembly and checks that install writes the name, type
 * and assembly name under the snap-in's MMC key, and that uninstall removes that key.
 */
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using Xunit;

namespace Bravaren.MMC.Tests
{
	public class RegistrationTests
	{
		private const string KEY = @"SOFTWARE\Microsoft\MMC\SnapIns\FX:{6B0C2A4E-3D1F-4E8B-9A57-2F61C8D03B14}";

		private static void InstallUtil(string p_strOptions)
		{
			string strAssembly = typeof(SimpleFileTransferSnapIn).Assembly.Location;
			// Options go directly before the quoted file name, so each one must end in a space, as
			// "/u " does.
			ProcessStartInfo pStart = new ProcessStartInfo("mono", "/usr/lib/mono/4.5/installutil.exe " + p_strOptions + "\"" + Path.GetFileName(strAssembly) + "\"");
			pStart.WorkingDirectory = Path.GetDirectoryName(strAssembly);
			pStart.UseShellExecute = false;
			pStart.RedirectStandardOutput = true;
			Process pProcess = Process.Start(pStart);
			// Output is read to the end before waiting, so a full pipe cannot block the child
			// process.
			pProcess.StandardOutput.ReadToEnd();
			pProcess.WaitForExit();
			Assert.Equal(0, pProcess.ExitCode);
		}

		[Fact]
		public void InstallUtilRegistersAndUnregistersTheSnapIn()
		{
			InstallUtil("");
			using (RegistryKey pKey = Registry.LocalMachine.OpenSubKey(KEY))
			{
				Assert.Equal("Simple File Transfer", pKey.GetValue("NameString"));
				Assert.Equal("Bravaren.MMC.SimpleFileTransferSnapIn", pKey.GetValue("Type"));
				Assert.Equal(typeof(SimpleFileTransferSnapIn).Assembly.FullName, pKey.GetValue("AssemblyName"));
			}
			InstallUtil("/u ");
			Assert.Null(Registry.LocalMachine.OpenSubKey(KEY));
		}
	}
}
