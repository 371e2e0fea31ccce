/*
 * Drives a PodLiftForm through its menu commands by reflection, answers its dialogs with
 * Answering, and checks what lands on disk: music files copied under the configured destination,
 * and the .m3u files in the iTunes folder, where Library.m3u is the library and any other file is
 * a user playlist. Each test lays the sample iPod and writes settings before it makes the form.
 * SaveSettings takes add-to-iTunes, copy-files and create-directories flags, then the letters of
 * the name fields.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PodLift.Tests {
	/// <summary>
	/// Copy Tracks, the iTunes Playlist box and Duplicate Playlist, and the names and playlists
	/// that they choose.
	/// </summary>
	public class CopyTests : PodLiftTest {
		/// <summary>
		/// The second sample track's path on the iPod, which is what gets added to iTunes when
		/// copying files is switched off.
		/// </summary>
		private const string NOON_ON_IPOD = "e:\\iPod_Control\\Music\\F00\\T0002.mp3";

		/// <summary>
		/// Row 1 is the second sample track, by AC/DC from Second, numbered 10, so its names
		/// contain a '/' and a ':' to be replaced.
		/// </summary>
		private PodLiftForm windowWithNoonSelected() {
			PodLiftForm form = NewForm();
			Tracks(form).Items[1].Selected = true;
			return form;
		}

		[Fact]
		public void CopyTracksCopiesToArtistAndAlbumFoldersAddsToITunesAndNumbersAClash() {
			LaySampleIPod();
			SaveSettings(true, true, true, "NT");
			PodLiftForm form = windowWithNoonSelected();
			Choose(form, "copyMenuItem");
			// With fields N and T, the name is the track number padded to three digits, " - ",
			// then the title with ':' made '_': "010 - Noon_ Live". The artist folder "AC_DC" has
			// its '/' made '_'. iTunes records the backslash form, so the file check swaps in '/'
			// for this file system.
			string copy = Path.Combine(folder, "Music") + "\\AC_DC\\Second\\010 - Noon_ Live";
			Assert.Equal(File.ReadAllBytes(song), File.ReadAllBytes(copy.Replace('\\', '/') + ".mp3"));
			// Library.m3u holds the one copy, written when the library playlist's AddFile ran.
			Assert.Equal(new[] { copy + ".mp3" }, File.ReadAllLines(ITunes("Library.m3u")));

			// The same track is copied again through the transfer button's handler, so the name
			// clashes, and "OK" accepts a numbered one.
			List<string> seen = Answering(dialog => "OK", () => form.GetType().GetMethod("transferButton_Click", ANY).Invoke(form, new object[] { null, null }));
			Assert.Equal(new[] { "A file with this name already exists.  Create a new (similar) file name?" }, seen);
			// The number goes before the extension: "010 - Noon_ Live0.mp3".
			Assert.True(File.Exists(copy.Replace('\\', '/') + "0.mp3"));
			Assert.Equal(new[] { copy + ".mp3", copy + "0.mp3" }, File.ReadAllLines(ITunes("Library.m3u")));

			// declining the numbered name skips the track, in iTunes too
			seen = Answering(dialog => "Cancel", () => Choose(form, "copyMenuItem"));
			Assert.Equal(new[] { "A file with this name already exists.  Create a new (similar) file name?" }, seen);
			// The next numbered name would have ended in 1, and neither that file nor a
			// Library.m3u line may appear.
			Assert.False(File.Exists(copy.Replace('\\', '/') + "1.mp3"));
			Assert.Equal(new[] { copy + ".mp3", copy + "0.mp3" }, File.ReadAllLines(ITunes("Library.m3u")));
		}

		[Fact]
		public void CopiedFileNamesJoinTheChosenFieldsInOrder() {
			LaySampleIPod();
			SaveSettings(false, true, false, "RLT");
			Choose(windowWithNoonSelected(), "copyMenuItem");
			// The field letters only switch fields on. The artist - album - title order in the
			// name is the program's own. Without created directories, the file sits directly in
			// Music.
			Assert.True(File.Exists(Path.Combine(folder, "Music/AC_DC - Second - Noon_ Live.mp3")));
			// With adding to iTunes off, nothing writes an .m3u, so the library file is never
			// made.
			Assert.False(File.Exists(ITunes("Library.m3u")));
		}

		[Fact]
		public void LongFolderAndFileNamesAreClippedToFit() {
			// Pads the destination to exactly 200 characters, as asserted below.
			string destination = Path.Combine(folder, new string('d', 199 - folder.Length));
			string artist = new string('a', 40), album = new string('b', 30);
			LayIPod("e", "Test iPod", "First|x|y|1|", "Twenty Letter Title!|" + artist + "|" + album + "|2|");
			SaveSettings(false, true, true, "T", destination);
			Assert.Equal(200, destination.Length);
			Choose(windowWithNoonSelected(), "copyMenuItem");
			// Artist clipped to 39, album to 4 and title to 5 characters: 200 + 1 + 39 + 1 + 4 + 1
			// + 5 + ".mp3" comes to 255 characters in all.
			Assert.True(File.Exists(destination + "/" + artist.Substring(0, 39) + "/bbbb/Twent.mp3"));
		}

		[Fact]
		public void WindowsForbiddenCharactersBecomeUnderscores() {
			// Each of the nine characters / \ : * ? " < > | becomes '_'.
			Assert.Equal("a_b_c_d_e_f_g_h_i_j", PodLiftForm.strToFname("a/b\\c:d*e?f\"g<h>i|j"));
		}

		[Fact]
		public void CopyTracksAddsToTheChosenITunesPlaylistAndStopsWhenItIsGone() {
			LaySampleIPod();
			SaveSettings(true, false, false, "T");
			// An empty Mix.m3u is the playlist Mix, already there when the form is made and its
			// box is set.
			File.WriteAllText(ITunes("Mix.m3u"), "");
			PodLiftForm form = windowWithNoonSelected();
			Get<ComboBox>(form, "destinationCombo").SelectedItem = "Mix";
			Choose(form, "copyMenuItem");
			Assert.Equal(new[] { NOON_ON_IPOD }, File.ReadAllLines(ITunes("Mix.m3u")));
			// A user playlist's AddFile writes both its own file and Library.m3u.
			Assert.Equal(new[] { NOON_ON_IPOD }, File.ReadAllLines(ITunes("Library.m3u")));

			// Playlists are read from the folder at each call, so deleting the file removes Mix.
			// The copy then stops before the library gains a second line.
			File.Delete(ITunes("Mix.m3u"));
			List<string> seen = Answering(dialog => "OK", () => Choose(form, "copyMenuItem"));
			Assert.Equal(new[] { "The destination playlist no longer exists. Please choose another destination playlist." }, seen);
			Assert.Equal(new[] { NOON_ON_IPOD }, File.ReadAllLines(ITunes("Library.m3u")));
		}

		[Fact]
		public void ANewNameTypedInTheITunesPlaylistBoxIsCreatedOnceConfirmed() {
			LaySampleIPod();
			SaveSettings(true, false, false, "T");
			PodLiftForm form = NewForm();
			ComboBox destination = Get<ComboBox>(form, "destinationCombo");
			destination.Text = "Party";
			// Typing a name and pressing Enter (a '\r' key press) asks to create it. Answering
			// "Yes" writes Party.m3u and selects it.
			List<string> seen = Answering(dialog => "Yes", () => Call(destination, "OnKeyPress", new KeyPressEventArgs('\r')));
			Assert.Equal(new[] { "iTunes Playlist \"Party\" doesn't exist.\n\nDo you want to create it?" }, seen);
			Assert.True(File.Exists(ITunes("Party.m3u")));
			Assert.Equal("Party", destination.SelectedItem);
		}

		[Fact]
		public void DuplicatePlaylistRecreatesTheShownIPodPlaylistButNotTheLibrary() {
			LaySampleIPod();
			SaveSettings(true, true, false, "T");
			PodLiftForm form = NewForm();
			ComboBox playlists = Get<ComboBox>(form, "sourcePlaylistDropList");
			// Index 0 is the whole library, 1 is Road Trip (Morning and Noon: Live) and 2 is Quiet
			// (Noon: Live only).
			playlists.SelectedIndex = 1;
			Choose(form, "copyPlaylistMenuItem");
			string music = Path.Combine(folder, "Music");
			string[] copies = { music + "\\Morning.mp3", music + "\\Noon_ Live.mp3" };
			Assert.Equal(copies, File.ReadAllLines(ITunes("Road Trip.m3u")));
			Assert.True(Get<ComboBox>(form, "destinationCombo").Items.Contains("Road Trip"));

			// a track whose numbered name is declined is left out
			playlists.SelectedIndex = 2;
			// Quiet's only track was just copied for Road Trip, so its name clashes. Declining
			// leaves Quiet.m3u created but empty.
			List<string> seen = Answering(dialog => "Cancel", () => Choose(form, "copyPlaylistMenuItem"));
			Assert.Equal(new[] { "A file with this name already exists.  Create a new (similar) file name?" }, seen);
			Assert.Empty(File.ReadAllLines(ITunes("Quiet.m3u")));

			playlists.SelectedIndex = 0;
			seen = Answering(dialog => "OK", () => Choose(form, "copyPlaylistMenuItem"));
			Assert.Equal(new[] { "You may not use this method to transfer the entire contents of the iPod\nTo do that, select all and click Copy Tracks." }, seen);

			// with adding to iTunes switched off, the window is given back as it was
			Answering(dialog => {
				// Saves the settings with adding to iTunes unchecked.
				Get<CheckBox>(dialog, "addToiTunesCheckBox").Checked = false;
				return "OK";
			}, () => Choose(form, "settingsMenuItem"));
			playlists.SelectedIndex = 2;
			seen = Answering(dialog => "OK", () => Choose(form, "copyPlaylistMenuItem"));
			Assert.Equal(new[] { "You have elected not to transfer music into iTunes.  Please change\nyour settings if you want to duplicate this playlist in iTunes." }, seen);
			// The refusal undoes the busy state: the transfer button is enabled again, the
			// progress bar is hidden and the cursor is back to default.
			Assert.True(Get<Button>(form, "transferButton").Enabled);
			Assert.False(Get<ProgressBar>(form, "copyProgressBar").Visible);
			Assert.Equal(Cursors.Default, form.Cursor);
		}
	}
}
