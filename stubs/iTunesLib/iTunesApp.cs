// Stand-in for iTunes' COM library (iTunesLib). Its library is one folder, named by the
// environment variable ITUNES_LIBRARY (by default a folder iTunes in the user's home): each
// playlist is one .m3u file there, one file path a line, Library.m3u being the library itself,
// and the file iPods names the connected iPods, one a line. Everything is read from the folder
// at each call, so a run can read back what it did.
namespace iTunesLib {
	using System;
	using System.Collections.Generic;
	using System.IO;

	public enum ITPlaylistKind {
		ITPlaylistKindLibrary,
		ITPlaylistKindUser
	}

	public enum ITUserPlaylistSpecialKind {
		ITUserPlaylistSpecialKindNone
	}

	public enum ITSourceKind {
		ITSourceKindLibrary,
		ITSourceKindIPod
	}

	public interface IITBrowserWindow {
		bool Minimized { get; set; }
	}

	public interface IITPlaylist {
		ITPlaylistKind Kind { get; }
		string Name { get; }
	}

	public interface IITLibraryPlaylist : IITPlaylist {
		void AddFile(string filePath);
	}

	public interface IITUserPlaylist : IITPlaylist {
		ITUserPlaylistSpecialKind SpecialKind { get; }
		bool Smart { get; }
		void AddFile(string filePath);
	}

	public interface IITPlaylistCollection {
		int Count { get; }
		IITPlaylist get_Item(int index);
		IITPlaylist get_ItemByName(string name);
	}

	public interface IITSource {
		ITSourceKind Kind { get; }
		string Name { get; }
		IITPlaylistCollection Playlists { get; }
	}

	public interface IITIPodSource : IITSource {
		void EjectIPod();
	}

	public interface IITSourceCollection {
		int Count { get; }
		IITSource this[int index] { get; }
	}

	public class iTunesAppClass {
		private const string LIBRARY = "Library";

		public iTunesAppClass() {
			Directory.CreateDirectory(Folder);
		}

		internal static string Folder {
			get {
				return Environment.GetEnvironmentVariable("ITUNES_LIBRARY")
					?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "iTunes");
			}
		}

		internal static string IPodsFile {
			get { return Path.Combine(Folder, "iPods"); }
		}

		private IITBrowserWindow browserWindow = new BrowserWindowState();

		public IITBrowserWindow BrowserWindow {
			get { return browserWindow; }
		}

		public bool ForceToForegroundOnDialog { get; set; }

		public IITLibraryPlaylist LibraryPlaylist {
			get { return new Playlist(LIBRARY); }
		}

		public IITSource LibrarySource {
			get { return new Source(ITSourceKind.ITSourceKindLibrary, LIBRARY); }
		}

		public IITSourceCollection Sources {
			get { return new SourceCollection(); }
		}

		// an .m3u of that name that is already there keeps its tracks
		public IITPlaylist CreatePlaylist(string playlistName) {
			File.AppendAllText(Playlist.FileOf(playlistName), "");
			return new Playlist(playlistName);
		}

		private class BrowserWindowState : IITBrowserWindow {
			public bool Minimized { get; set; }
		}

		/// <summary>
		/// One .m3u file. Library.m3u is the library playlist; any other is a plain user playlist.
		/// </summary>
		private class Playlist : IITLibraryPlaylist, IITUserPlaylist {
			private string name;

			public Playlist(string name) {
				this.name = name;
			}

			internal static string FileOf(string name) {
				return Path.Combine(Folder, name + ".m3u");
			}

			public ITPlaylistKind Kind {
				get { return name == LIBRARY ? ITPlaylistKind.ITPlaylistKindLibrary : ITPlaylistKind.ITPlaylistKindUser; }
			}

			public string Name {
				get { return name; }
			}

			public ITUserPlaylistSpecialKind SpecialKind {
				get { return ITUserPlaylistSpecialKind.ITUserPlaylistSpecialKindNone; }
			}

			public bool Smart {
				get { return false; }
			}

			// As iTunes fails on a path that is not an existing file, so does this.
			public void AddFile(string filePath) {
				if (! File.Exists(filePath)) {
					throw new FileNotFoundException("iTunes could not add the file.", filePath);
				}
				File.AppendAllText(FileOf(name), filePath + Environment.NewLine);
				if (name != LIBRARY) {
					File.AppendAllText(FileOf(LIBRARY), filePath + Environment.NewLine);
				}
			}
		}

		/// <summary>
		/// The library's playlists, counted from 1: Library first, then the others in name order.
		/// An iPod's source lists none.
		/// </summary>
		private class PlaylistCollection : IITPlaylistCollection {
			private List<string> names = new List<string>();

			public PlaylistCollection(bool library) {
				if (library) {
					names.Add(LIBRARY);
					List<string> others = new List<string>();
					foreach (string file in Directory.GetFiles(Folder, "*.m3u")) {
						string name = Path.GetFileNameWithoutExtension(file);
						if (name != LIBRARY) {
							others.Add(name);
						}
					}
					others.Sort(StringComparer.Ordinal);
					names.AddRange(others);
				}
			}

			public int Count {
				get { return names.Count; }
			}

			public IITPlaylist get_Item(int index) {
				return new Playlist(names[index - 1]);
			}

			public IITPlaylist get_ItemByName(string name) {
				return names.Contains(name) ? new Playlist(name) : null;
			}
		}

		private class Source : IITIPodSource {
			private ITSourceKind kind;
			private string name;

			public Source(ITSourceKind kind, string name) {
				this.kind = kind;
				this.name = name;
			}

			public ITSourceKind Kind {
				get { return kind; }
			}

			public string Name {
				get { return name; }
			}

			public IITPlaylistCollection Playlists {
				get { return new PlaylistCollection(kind == ITSourceKind.ITSourceKindLibrary); }
			}

			public void EjectIPod() {
				List<string> iPods = new List<string>(File.ReadAllLines(IPodsFile));
				iPods.Remove(name);
				File.WriteAllLines(IPodsFile, iPods.ToArray());
			}
		}

		/// <summary>
		/// The library source, then one iPod source a name in the file iPods, counted from 1.
		/// </summary>
		private class SourceCollection : IITSourceCollection {
			private List<IITSource> sources = new List<IITSource>();

			public SourceCollection() {
				sources.Add(new Source(ITSourceKind.ITSourceKindLibrary, LIBRARY));
				if (File.Exists(IPodsFile)) {
					foreach (string name in File.ReadAllLines(IPodsFile)) {
						if (name.Length > 0) {
							sources.Add(new Source(ITSourceKind.ITSourceKindIPod, name));
						}
					}
				}
			}

			public int Count {
				get { return sources.Count; }
			}

			public IITSource this[int index] {
				get { return sources[index - 1]; }
			}
		}
	}
}
