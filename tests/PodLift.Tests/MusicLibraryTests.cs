/*
 * Reads the sample iPod through MusicLibrary and checks the tracks, playlists and name it parses.
 * It also checks a database rewritten with reversed track IDs, the errors for an unrecognized
 * database and for no iPod, and the lines testDump writes.
 */
using System;
using System.IO;
using System.Text;
using Xunit;

namespace PodLift.Tests {
	public class MusicLibraryTests : PodLiftTest {
		[Fact]
		public void ReadsTheTracksThePlaylistsAndTheIPodsName() {
			LaySampleIPod();
			MusicLibrary library = new MusicLibrary();
			Assert.Equal("e", library.iPodDrive);
			Assert.Equal("Test iPod", library.iPodName);
			// Entry 0 is the whole library, and the other playlists refer to its Track objects.
			Playlist all = (Playlist) library.PlaylistList[0], roadTrip = (Playlist) library.PlaylistList[1], quiet = (Playlist) library.PlaylistList[2];
			Assert.Equal(new[] { "Library", "Road Trip", "Quiet" }, new[] { all.name, roadTrip.name, quiet.name });
			Assert.Equal(3, all.trackList.Count);
			Assert.Equal(new[] { all.trackList[0], all.trackList[1] }, roadTrip.trackList.ToArray());
			Assert.Same(all.trackList[1], Assert.Single(quiet.trackList));
			MusicLibrary.Track noon = (MusicLibrary.Track) all.trackList[1];
			// fileSize 7 is the length of the song.mp3 the helper writes.
			Assert.Equal(new object[] { 2, "Noon: Live", "AC/DC", "Second", "Pop", 10, "Composer", "MPEG audio file", "e:\\iPod_Control\\Music\\F00\\T0002.mp3", 7, 1 },
				new object[] { noon.trackID, noon.title, noon.artist, noon.album, noon.genre, noon.trackNum, noon.composer, noon.fileTypeStr, noon.path, noon.fileSize, noon.mediaType });

			// the same iPod with its tracks stored in falling trackID order: 3, 2, 1
			byte[] db = File.ReadAllBytes("e:/iPod_Control/iTunes/iTunesDB");
			// Every record tagged "mhit" or "mhip" gets the same mapping 4 - x at its offset: 1
			// and 3 swap, 2 stays.
			for (int at = 0; at + 4 <= db.Length; at++) {
				string id = Encoding.ASCII.GetString(db, at, 4);
				int field = id == "mhit" ? at + 16 : id == "mhip" ? at + 24 : -1;
				if (field >= 0) {
					BitConverter.GetBytes(4 - BitConverter.ToInt32(db, field)).CopyTo(db, field);
				}
			}
			File.WriteAllBytes("e:/iPod_Control/iTunes/iTunesDB", db);
			library = new MusicLibrary();
			all = (Playlist) library.PlaylistList[0];
			roadTrip = (Playlist) library.PlaylistList[1];
			Assert.Equal(new[] { 3, 2, 1 }, new[] { ((MusicLibrary.Track) all.trackList[0]).trackID, ((MusicLibrary.Track) all.trackList[1]).trackID, ((MusicLibrary.Track) all.trackList[2]).trackID });
			// Road Trip still holds the first two library entries, now the tracks with IDs 3 and
			// 2.
			Assert.Equal(new[] { all.trackList[0], all.trackList[1] }, roadTrip.trackList.ToArray());
		}

		[Fact]
		public void ADatabaseThatIsNotMhbdOrNoIPodAtAllIsRefused() {
			Directory.CreateDirectory("g:/iPod_Control/iTunes");
			// The file starts "mhxx" rather than "mhbd", so reading it fails. The call with no
			// drive letter searches for an iPod itself.
			File.WriteAllBytes("g:/iPod_Control/iTunes/iTunesDB", new byte[] { (byte) 'm', (byte) 'h', (byte) 'x', (byte) 'x', 104, 0, 0, 0 });
			Assert.Equal("iPod database format not recognized!", Assert.Throws<Exception>(() => new MusicLibrary("g")).Message);
			Assert.Equal("No iPod was found!", Assert.Throws<Exception>(() => new MusicLibrary()).Message);
		}

		[Fact]
		public void TestDumpWritesTheLibraryItRead() {
			LaySampleIPod();
			new MusicLibrary().testDump("dump.txt");
			string[] lines = File.ReadAllLines("dump.txt");
			// 10 lines: the iPod name, then each playlist's heading followed by its tracks: 1 + 3
			// for the library, 1 + 2 for Road Trip and 1 + 1 for Quiet.
			Assert.Equal(10, lines.Length);
			Assert.Equal(new[] { "Test iPod", "Library", "Road Trip", "Quiet" }, new[] { lines[0], lines[1], lines[5], lines[8] });
			Assert.Equal("2\tNoon: Live\tAC/DC\tSecond\tPop\t10\tComposer\tMPEG audio file\te:\\iPod_Control\\Music\\F00\\T0002.mp3\t540233805\t7\t0\t0\t1", lines[9]);
		}
	}
}
