/*
 * Runs the program's Main by reflection with a QuickTime version written to the registry. It
 * covers the window opening with its status text and bundled sound, the refusal below QuickTime 7,
 * the first-run settings prompt, and the messages when no iPod is found.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using AxQTOControlLib;
using Microsoft.Win32;
using Xunit;

namespace PodLift.Tests {
	public class StartTests : PodLiftTest {
		// Main as the program starts, with the QuickTime version given registered
		private static void runMain(int quickTimeVersion, Action main) {
			// Keeps any existing WinVersion and, in finally, restores it or deletes the value, so
			// the registry is left as found even if Main throws.
			RegistryKey key = Registry.LocalMachine.CreateSubKey("SOFTWARE\\Apple Computer, Inc.\\QuickTime");
			object registered = key.GetValue("WinVersion");
			key.SetValue("WinVersion", quickTimeVersion, RegistryValueKind.DWord);
			try {
				main();
			} finally {
				if (registered == null) {
					key.DeleteValue("WinVersion");
				} else {
					key.SetValue("WinVersion", registered, RegistryValueKind.DWord);
				}
			}
		}

		private static void main() {
			typeof(PodLiftForm).GetMethod("Main", ANY).Invoke(null, null);
		}

		[Fact]
		public void MainWithQuickTime7OpensTheWindowOnTheIPodWithTheBundledSoundLoaded() {
			LaySampleIPod();
			SaveSettings(true, true, true, "NT");
			string status = null, playing = null;
			byte[] loaded = null;
			// once the window is up, it is read and closed
			EventHandler idle = delegate {
				foreach (Form window in Application.OpenForms) {
					if (window is PodLiftForm && window.Visible) {
						status = Get<StatusBar>(window, "statusBar1").Text;
						playing = Get<AxQTControl>(window, "axQTControl1").URL;
						loaded = File.ReadAllBytes(playing);
						window.Close();
						return;
					}
				}
			};
			Application.Idle += idle;
			try {
				runMain(117440512, main);
			} finally {
				Application.Idle -= idle;
			}
			Assert.Equal("There are 3 tracks on iPod \"Test iPod\".", status);
			// The sound is played from a temporary .tmp.mp3 copy whose bytes match the PodLift.mp3
			// beside the tests.
			Assert.EndsWith(".tmp.mp3", playing);
			Assert.Equal(File.ReadAllBytes(AppDomain.CurrentDomain.BaseDirectory + "/PodLift.mp3"), loaded);
		}

		[Fact]
		public void MainBelowQuickTime7OnlySaysItIsRequired() {
			LaySampleIPod();
			SaveSettings(true, true, true, "NT");
			List<string> seen = null;
			// Below version 7, this message is the only dialog that opens.
			runMain(0x06000000, () => seen = Answering(dialog => "OK", main));
			Assert.Equal(new[] { "PodLift requires Apple QuickTime 7 or higher." }, seen);
		}

		[Fact]
		public void AFirstRunAsksForTheSettingsAndSavesThem() {
			LaySampleIPod();
			List<string> seen = Answering(dialog => "OK", () => NewForm());
			// With no settings saved, a message box comes first (its text is recorded), then the
			// settings form (its title is recorded). Answering OK on it saves the settings, which
			// a new settings form then loads.
			Assert.Equal(new[] { "Existing Settings not found or could not be loaded.\n\nPlease configure PodLift now.", "PodLift Settings" }, seen);
			Assert.True(new PodLiftSettingsForm().SettingsLoaded);
		}

		[Fact]
		public void WithoutAnIPodTheStartAndLoadIPodDBSaySo() {
			SaveSettings(true, true, true, "NT");
			PodLiftForm form = null;
			List<string> seen = Answering(dialog => "OK", () => {
				form = NewForm();
				Choose(form, "loadiPodDBMenuItem");
			});
			// One message comes from making the form and one from the Load iPod DB command, and
			// the track list stays empty.
			Assert.Equal(new[] { "No iPod was found!", "No iPod was found!" }, seen);
			Assert.Empty(Tracks(form).Items);
		}
	}
}
