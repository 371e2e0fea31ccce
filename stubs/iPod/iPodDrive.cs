// Stand-in for an iPod, a device: lays out a drive folder (such as e:) in the current folder as
// an iPod holds it, its tracks under iPod_Control\Music\F00 and the iTunesDB that lists them,
// and tells the iTunes stand-in that the iPod is connected.
//
//   mono iPod.exe LETTER "IPOD NAME" LISTING
//
// LISTING has one track a line, tab-separated: audio file (relative to the listing's folder),
// title, artist, album, genre, track number, composer, and the names of the playlists that hold
// it, separated by commas. A line that starts with # is a comment.
namespace iPod {
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Runtime.InteropServices;
	using System.Text;

	public static class iPodDrive {
		private const int ID = 0, TITLE = 1, ARTIST = 2, ALBUM = 3, GENRE = 4, TRACKNUM = 5, COMPOSER = 6, PLAYLISTS = 7;

		[DllImport("libc")]
		private static extern int symlink(string target, string linkpath);

		[DllImport("libc")]
		private static extern int unlink(string pathname);

		public static int Main(string[] args) {
			if (args.Length != 3) {
				Console.Error.WriteLine("usage: iPod.exe LETTER \"IPOD NAME\" LISTING");
				return 2;
			}
			Lay(args[0], args[1], args[2]);
			return 0;
		}

		public static void Lay(string letter, string iPodName, string listingFile) {
			string listingFolder = Path.GetDirectoryName(Path.GetFullPath(listingFile));
			string musicFolder = letter + ":/iPod_Control/Music/F00";
			Directory.CreateDirectory(musicFolder);
			Directory.CreateDirectory(letter + ":/iPod_Control/iTunes");

			List<string[]> tracks = new List<string[]>();
			List<string> playlists = new List<string>();
			foreach (string line in File.ReadAllLines(listingFile)) {
				if (line.Trim() == "" || line.StartsWith("#")) {
					continue;
				}
				string[] fields = new string[PLAYLISTS + 1];
				line.Split('\t').CopyTo(fields, 0);
				string source = Path.Combine(listingFolder, fields[0]);
				// the track's id, counted from 1, names its copy on the iPod
				fields[ID] = "T" + (tracks.Count + 1).ToString("D4") + Path.GetExtension(source).ToLowerInvariant();
				File.Copy(source, musicFolder + "/" + fields[ID], true);
				foreach (string playlist in playlistsOf(fields)) {
					if (playlist != "" && ! playlists.Contains(playlist)) {
						playlists.Add(playlist);
					}
				}
				tracks.Add(fields);
			}

			File.WriteAllBytes(letter + ":/iPod_Control/iTunes/iTunesDB", database(letter, iPodName, tracks, playlists));

			// Mono's Exists checks look for the literal Windows path in the current folder, so each
			// file the program checks gets an entry of that name too.
			makeWindowsEntry(letter + ":/iPod_Control/iTunes/iTunesDB");
			foreach (string[] track in tracks) {
				makeWindowsEntry(musicFolder + "/" + track[ID]);
			}

			// iTunes now sees the iPod connected
			string iTunesFolder = Environment.GetEnvironmentVariable("ITUNES_LIBRARY")
				?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "iTunes");
			string iPodsFile = Path.Combine(iTunesFolder, "iPods");
			Directory.CreateDirectory(iTunesFolder);
			if (! File.Exists(iPodsFile) || Array.IndexOf(File.ReadAllLines(iPodsFile), iPodName) < 0) {
				File.AppendAllText(iPodsFile, iPodName + "\n");
			}
		}

		private static string[] playlistsOf(string[] track) {
			string[] names = (track[PLAYLISTS] ?? "").Split(',');
			for (int i = 0; i < names.Length; i++) {
				names[i] = names[i].Trim();
			}
			return names;
		}

		private static void makeWindowsEntry(string path) {
			string windowsPath = path.Replace('/', '\\');
			unlink(windowsPath);
			if (symlink(path, windowsPath) != 0) {
				throw new IOException("Could not make " + windowsPath);
			}
		}

		// The layout MusicLibrary's reader takes: mhbd; mhsd type 1 with the mhlt of the tracks;
		// mhsd type 2 with the mhlp of the playlists, the first of them the whole iPod.
		private static byte[] database(string letter, string iPodName, List<string[]> tracks, List<string> playlists) {
			List<byte[]> mhits = new List<byte[]>();
			List<int> allIds = new List<int>();
			for (int i = 0; i < tracks.Count; i++) {
				mhits.Add(mhit(i + 1, tracks[i], new FileInfo(letter + ":/iPod_Control/Music/F00/" + tracks[i][ID]).Length));
				allIds.Add(i + 1);
			}
			byte[] mhlt = block("mhlt", 92, join(mhits), 8, tracks.Count);

			List<byte[]> mhyps = new List<byte[]>();
			mhyps.Add(mhyp(iPodName, allIds));
			foreach (string playlist in playlists) {
				List<int> ids = new List<int>();
				for (int i = 0; i < tracks.Count; i++) {
					if (Array.IndexOf(playlistsOf(tracks[i]), playlist) >= 0) {
						ids.Add(i + 1);
					}
				}
				mhyps.Add(mhyp(playlist, ids));
			}
			byte[] mhlp = block("mhlp", 92, join(mhyps), 8, mhyps.Count);

			byte[] body = join(new List<byte[]> { mhsd(1, mhlt), mhsd(2, mhlp) });
			return block("mhbd", 104, body, 8, 104 + body.Length, 12, 1, 20, 2);
		}

		private static byte[] mhsd(int type, byte[] list) {
			return block("mhsd", 96, list, 8, 96 + list.Length, 12, type);
		}

		private static byte[] mhit(int id, string[] track, long fileSize) {
			string extension = Path.GetExtension(track[ID]);
			string typeText = extension == ".mp3" ? "MPEG audio file" : extension.TrimStart('.').ToUpperInvariant() + " audio file";
			byte[] fourCC = Encoding.ASCII.GetBytes(extension.TrimStart('.').ToUpperInvariant().PadRight(4).Substring(0, 4));
			int trackNum;
			int.TryParse(track[TRACKNUM], out trackNum);
			List<byte[]> mhods = new List<byte[]> {
				mhod(1, track[TITLE]),
				mhod(2, ":iPod_Control:Music:F00:" + track[ID]),
				mhod(3, track[ALBUM]),
				mhod(4, track[ARTIST]),
				mhod(5, track[GENRE]),
				mhod(6, typeText),
				mhod(12, track[COMPOSER])
			};
			byte[] body = join(mhods);
			return block("mhit", 212, body, 8, 212 + body.Length, 12, mhods.Count, 16, id,
				24, BitConverter.ToInt32(fourCC, 0), 36, (int) fileSize, 44, trackNum, 208, 1);
		}

		private static byte[] mhyp(string name, List<int> trackIds) {
			List<byte[]> children = new List<byte[]> { mhod(1, name) };
			foreach (int id in trackIds) {
				children.Add(block("mhip", 76, new byte[0], 8, 76, 24, id));
			}
			byte[] body = join(children);
			return block("mhyp", 108, body, 8, 108 + body.Length, 12, 1, 16, trackIds.Count);
		}

		// a string, UTF-16LE at +40 with its byte length at +28
		private static byte[] mhod(int type, string text) {
			byte[] bytes = Encoding.Unicode.GetBytes(text ?? "");
			byte[] body = new byte[16 + bytes.Length];
			put(body, 0, 1);
			put(body, 4, bytes.Length);
			bytes.CopyTo(body, 16);
			return block("mhod", 24, body, 8, 24 + body.Length, 12, type);
		}

		// a block whose header holds its id, the header's length and the given little-endian
		// ints, each at the offset before it; the body follows the header
		private static byte[] block(string id, int headerLength, byte[] body, params int[] offsetsAndValues) {
			byte[] block = new byte[headerLength + body.Length];
			Encoding.ASCII.GetBytes(id).CopyTo(block, 0);
			put(block, 4, headerLength);
			for (int i = 0; i < offsetsAndValues.Length; i += 2) {
				put(block, offsetsAndValues[i], offsetsAndValues[i + 1]);
			}
			body.CopyTo(block, headerLength);
			return block;
		}

		private static void put(byte[] buffer, int offset, int value) {
			BitConverter.GetBytes(value).CopyTo(buffer, offset);
		}

		private static byte[] join(List<byte[]> parts) {
			MemoryStream joined = new MemoryStream();
			foreach (byte[] part in parts) {
				joined.Write(part, 0, part.Length);
			}
			return joined.ToArray();
		}
	}
}
