// Stand-in for QuickTime 7's installer: writes the registry value that says QuickTime 7 is
// installed (WinVersion = 117440512 under HKEY_LOCAL_MACHINE\SOFTWARE\Apple Computer, Inc.\QuickTime)
// into Mono's registry, where PodLift's Main reads it. Nothing of QuickTime is installed.
namespace QuickTimeRegistration {
	using Microsoft.Win32;

	public static class Program {
		public static void Main() {
			RegistryKey key = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Apple Computer, Inc.\\QuickTime");
			key.SetValue("WinVersion", 117440512, RegistryValueKind.DWord);
			key.Close();
		}
	}
}
