/*
 * Tests that drive the PodLift main window and its settings dialog the way a user would, through
 * menu items, playlist boxes, the track list and dialog buttons. Each window test first lays a
 * sample iPod and saved settings, then opens a fresh form that reads them. Answering runs an
 * action while a callback answers each dialog it raises. The tests compare its result with the
 * titles and messages those dialogs showed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using AxQTOControlLib;
using Xunit;

namespace PodLift.Tests {
	/// <summary>
	/// The jobs of the window, each through the menu command, list or box the user works.
	/// </summary>
	public class WindowTests : PodLiftTest {
		/// <summary>
		/// The iPod and settings are laid before NewForm so the window starts from them. The first
		/// flag is the one the settings test turns off, which leaves the destination box disabled.
		/// </summary>
		private PodLiftForm sampleWindow() {
			LaySampleIPod();
			SaveSettings(true, false, false, "T");
			return NewForm();
		}

		/// <summary>
		/// Collects each item's display text, so the assertions compare strings whatever type the
		/// box holds.
		/// </summary>
		private static List<string> items(ComboBox box) {
			List<string> names = new List<string>();
			foreach (object item in box.Items) {
				names.Add(item.ToString());
			}
			return names;
		}

		[Fact]
		public void ChoosingAnIPodPlaylistListsItsTracks() {
			PodLiftForm form = sampleWindow();
			ComboBox playlists = Get<ComboBox>(form, "sourcePlaylistDropList");
			Assert.Equal(new[] { "Library", "Road Trip", "Quiet" }, items(playlists));
			Assert.Equal(new[] { "Morning", "Noon: Live", "Night" }, Column(form, 0));
			Assert.Equal("There are 3 tracks on iPod \"Test iPod\".", Get<StatusBar>(form, "statusBar1").Text);
			// Index 1 is "Road Trip", which holds two of the three library tracks.
			playlists.SelectedIndex = 1;
			Assert.Equal(new[] { "Morning", "Noon: Live" }, Column(form, 0));
			List<string> row = new List<string>();
			foreach (ListViewItem.ListViewSubItem cell in Tracks(form).Items[1].SubItems) {
				row.Add(cell.Text);
			}
			// Cells run name, artist, album, track number, genre, kind and path. The path column
			// has zero width, so it is hidden but still carries the file the play and copy
			// commands use.
			Assert.Equal(new[] { "Noon: Live", "AC/DC", "Second", "10", "Pop", "MPEG audio file", "e:\\iPod_Control\\Music\\F00\\T0002.mp3" }, row);
			Assert.Equal(0, Tracks(form).Columns[6].Width);
		}

		[Fact]
		public void ClickingAColumnHeaderSortsTrackNumbersByValueAndTheOthersByText() {
			PodLiftForm form = sampleWindow();
			// OnColumnClick is raised through Call because it is not public. Column 3 holds track
			// numbers, which sort by value as 2, 9, 10, where text order would give 10, 2, 9.
			Call(Tracks(form), "OnColumnClick", new ColumnClickEventArgs(3));
			Assert.Equal(new[] { "2", "9", "10" }, Column(form, 3));
			// Column 0 sorts as text, so "Night" comes before "Noon: Live" because 'i' sorts
			// before 'o'.
			Call(Tracks(form), "OnColumnClick", new ColumnClickEventArgs(0));
			Assert.Equal(new[] { "Morning", "Night", "Noon: Live" }, Column(form, 0));
		}

		[Fact]
		public void TheComparerPadsNumbersOnlyInTheTrackColumn() {
			ListViewItem nine = new ListViewItem("9"), ten = new ListViewItem("10");
			// With the numeric flag set, "9" sorts before "10". Without it, plain text order puts
			// "10" first, so the result is positive.
			Assert.True(new trackListViewItemComparer(0, true).Compare(nine, ten) < 0);
			Assert.True(new trackListViewItemComparer(0, false).Compare(nine, ten) > 0);
		}

		[Fact]
		public void PlaySongLoadsATemporaryCopyAndNamesTheTrack() {
			PodLiftForm form = sampleWindow();
			AxQTControl player = Get<AxQTControl>(form, "axQTControl1");
			// A temporary file is already loaded at start. Playing another track must replace it
			// and delete the old file.
			string before = player.URL;
			Tracks(form).Items[1].Selected = true;
			Choose(form, "playSongMenuItem");
			Assert.NotEqual(before, player.URL);
			Assert.False(File.Exists(before));
			Assert.EndsWith(".mp3", player.URL);
			Assert.Equal(File.ReadAllBytes(song), File.ReadAllBytes(player.URL));
			Label title = Get<Label>(form, "trackNameLabel");
			Assert.Equal(new[] { "Noon: Live", "Second", "AC/DC" }, new[] { title.Text, Get<Label>(form, "trackAlbumLabel").Text, Get<Label>(form, "trackArtistLabel").Text });
			Assert.Equal("Noon: Live\nSecond\nAC/DC", Get<ToolTip>(form, "toolTip1").GetToolTip(title));
		}

		[Fact]
		public void SelectAllSelectsEveryTrack() {
			PodLiftForm form = sampleWindow();
			Choose(form, "selectAllMenuItem");
			Assert.Equal(3, Tracks(form).SelectedItems.Count);
		}

		[Fact]
		public void ReloadITunesPlaylistsListsThePlaylistsMadeSince() {
			PodLiftForm form = sampleWindow();
			// The playlist file is written after the form has opened, so it shows up only after
			// the reload command. It is listed without its .m3u extension.
			File.WriteAllText(ITunes("Later.m3u"), "");
			ComboBox destination = Get<ComboBox>(form, "destinationCombo");
			Assert.Equal(new[] { "Library" }, items(destination));
			Choose(form, "reloadItunesPlaylistsMenuItem");
			Assert.Equal(new[] { "Library", "Later" }, items(destination));
		}

		[Fact]
		public void LoadIPodDBReadsTheOnlyIPodOrTheOneChosenOfSeveral() {
			PodLiftForm form = sampleWindow();
			// A narrowed playlist is selected first to show that reloading returns to the full
			// three-track library. With one iPod present, no dialog is raised.
			Get<ComboBox>(form, "sourcePlaylistDropList").SelectedIndex = 2;
			Assert.Empty(Answering(dialog => "OK", () => Choose(form, "loadiPodDBMenuItem")));
			Assert.Equal(3, Tracks(form).Items.Count);
			// With a second iPod on drive f, loading asks which one to read, and the callback
			// picks f in the dialog's drive list.
			LayIPod("f", "Other iPod", "Other|Someone|Else|3|");
			List<string> seen = Answering(dialog => {
				Get<ListBox>(dialog, "driveListBox").SelectedItem = "f";
				return "OK";
			}, () => Choose(form, "loadiPodDBMenuItem"));
			Assert.Equal(new[] { "Load iPod DB" }, seen);
			Assert.Equal("There are 1 tracks on iPod \"Other iPod\".", Get<StatusBar>(form, "statusBar1").Text);
			Assert.Equal(new[] { "Other" }, Column(form, 0));
		}

		[Fact]
		public void EjectIPodEjectsThroughITunesAndClearsTheWindow() {
			PodLiftForm form = sampleWindow();
			// A track is played first so that ejecting must also clear the track name label.
			Tracks(form).Items[0].Selected = true;
			Choose(form, "playSongMenuItem");
			Choose(form, "ejectMenuItem");
			Assert.Empty(File.ReadAllLines(ITunes("iPods")));
			Assert.Empty(Tracks(form).Items);
			Assert.Empty(Get<ComboBox>(form, "sourcePlaylistDropList").Items);
			Assert.Equal(new[] { "", "" }, new[] { Get<StatusBar>(form, "statusBar1").Text, Get<Label>(form, "trackNameLabel").Text });
			// A second eject finds no iPod and reports it instead of clearing again.
			List<string> seen = Answering(dialog => "OK", () => Choose(form, "ejectMenuItem"));
			Assert.Equal(new[] { "iPod \"Test iPod\" was not found.  Did you already eject or disconnect your iPod?" }, seen);
		}

		[Fact]
		public void ModifiedSettingsAreSavedAndTheITunesControlsFollowThem() {
			LaySampleIPod();
			SaveSettings(false, false, false, "T");
			PodLiftForm form = NewForm();
			ComboBox destination = Get<ComboBox>(form, "destinationCombo");
			Assert.False(destination.Enabled);
			// switched on after the start: the iTunes playlists are listed and copying uses them
			Answering(dialog => {
				Get<CheckBox>(dialog, "addToiTunesCheckBox").Checked = true;
				return "OK";
			}, () => Choose(form, "settingsMenuItem"));
			Assert.True(destination.Enabled);
			Assert.Equal(new[] { "Library" }, items(destination));
			Tracks(form).Items[0].Selected = true;
			// The copy command raises no dialog here. The copied track's iPod path is appended to
			// the iTunes Library playlist.
			Assert.Empty(Answering(dialog => "No", () => Choose(form, "copyMenuItem")));
			Assert.Equal(new[] { "e:\\iPod_Control\\Music\\F00\\T0001.mp3" }, File.ReadAllLines(ITunes("Library.m3u")));

			// Fetched as object because only its Enabled property is read, through reflection.
			object duplicate = Get<object>(form, "copyPlaylistMenuItem");
			List<string> seen = Answering(dialog => {
				Get<CheckBox>(dialog, "addToiTunesCheckBox").Checked = false;
				return "OK";
			}, () => Choose(form, "settingsMenuItem"));
			Assert.Equal(new[] { "PodLift Settings" }, seen);
			Assert.False(destination.Enabled);
			Assert.False((bool) duplicate.GetType().GetProperty("Enabled").GetValue(duplicate));
			// A new settings form reads the saved settings, which shows that turning the option
			// off was persisted.
			Assert.False(new PodLiftSettingsForm().AddToiTunes);
		}

		[Fact]
		public void TheSettingsDialogForgetsWhatCancelChangedAndWantsADestinationToCopyTo() {
			SaveSettings(true, true, true, "T");
			PodLiftSettingsForm settings = new PodLiftSettingsForm();
			Keep(settings);
			bool artistShown = true;
			// Cancel must discard the checked artist box, so the second opening still shows it
			// unchecked and the saved field stays false.
			Answering(dialog => {
				Get<CheckBox>(dialog, "artistCheckBox").Checked = true;
				return "Cancel";
			}, () => settings.ShowDialog());
			Answering(dialog => {
				artistShown = Get<CheckBox>(dialog, "artistCheckBox").Checked;
				return "Cancel";
			}, () => settings.ShowDialog());
			Assert.False(artistShown);
			Assert.False(settings.FNameFields.Artist);

			// Shown modelessly so the OK button's handler runs on PerformClick. A destination of
			// only a space is rejected, the form stays open, and the saved destination is
			// unchanged.
			settings.Show();
			Get<TextBox>(settings, "destinationTextBox").Text = " ";
			List<string> seen = Answering(dialog => "OK", () => Get<Button>(settings, "okButton").PerformClick());
			Assert.Equal(new[] { "Please choose a destination folder for the copied files." }, seen);
			Assert.True(settings.Visible);
			Assert.Equal(Path.Combine(folder, "Music"), new PodLiftSettingsForm().Destination);
		}

		[Fact]
		public void HelpOpensPodLiftChmInTheHelpViewer() {
			string viewer = Path.Combine(folder, "viewer.sh"), shown = Path.Combine(folder, "shown.txt");
			File.WriteAllText(viewer, "#!/bin/sh\nprintf '%s' \"$1\" > '" + shown + "'\n");
			Process.Start("chmod", "+x " + viewer).WaitForExit();
			Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
			PodLiftForm form = sampleWindow();
			Choose(form, "helpMenuItem");
			// The viewer runs as a separate process, so the test polls for up to 100 × 100 ms,
			// about ten seconds.
			for (int wait = 0; wait < 100 && ! File.Exists(shown); wait++) {
				Thread.Sleep(100);
			}
			// Backslashes are turned into slashes so the path can be compared with the base
			// directory.
			string chm = File.ReadAllText(shown).Replace('\\', '/');
			Assert.StartsWith(AppDomain.CurrentDomain.BaseDirectory, chm);
			Assert.Equal("PodLift.chm", Path.GetFileName(chm));
			Assert.True(File.Exists(chm));
		}

		[Fact]
		public void AboutPlaysTheBundledSoundWhileOpenThenTheTrackBefore() {
			PodLiftForm form = sampleWindow();
			AxQTControl player = Get<AxQTControl>(form, "axQTControl1");
			string before = player.URL, during = null;
			// The URL is captured while the About dialog is open, then compared again after it
			// closes to check that the earlier track is restored.
			List<string> seen = Answering(dialog => {
				during = player.URL;
				return "OK";
			}, () => Choose(form, "aboutMenuItem"));
			Assert.Equal(new[] { "About PodLift" }, seen);
			Assert.Equal(AppDomain.CurrentDomain.BaseDirectory + "\\PodLift.mp3", during);
			Assert.Equal(before, player.URL);
		}

		[Fact]
		public void ExitDeletesTheTemporaryPlayFile() {
			PodLiftForm form = sampleWindow();
			// The temporary file loaded at start must exist before exit and be deleted by it.
			string playing = Get<AxQTControl>(form, "axQTControl1").URL;
			Assert.True(File.Exists(playing));
			Choose(form, "exitMenuItem");
			Assert.False(File.Exists(playing));
			Assert.False(form.Visible);
		}
	}
}
