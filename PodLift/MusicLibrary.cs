using System;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Collections;

namespace PodLift
{
	/// <summary>
	/// Stores a list of tracks read from an iPod
	/// </summary>
	public class MusicLibrary
	{
		protected const string dbpath = "iPod_Control\\iTunes\\";
		protected const string dbname = "iTunesDB";
		protected const string EX_NO_IPOD_FOUND 
			= "No iPod was found!";
		protected const string EX_DB_FORMAT_UNKNOWN 
			= "iPod database format not recognized!";
		protected const string EX_TRACKNUM_OOR 
			= "There are no more tracks to read!";
		protected const string EX_IO_ERR 
			= "There was an error accessing your iPod!";

		// represents a single track (audio or video)
		public class Track
		{
			public int trackID;
			public int fileType;
			public int fileSize;
			public int trackLength;
			public int trackNum;
			public int bitRate;
			public int mediaType;
			public string title;
			public string path;
			public string album;
			public string artist;
			public string genre;
			public string fileTypeStr;
			public string composer;
		}
		protected string ipodDrive;
		protected string ipodName;
		public string iPodDrive 
		{
			get
			{
				return ipodDrive;
			}
		}
		public string iPodName
		{
			get
			{
				return ipodName;
			}
		}
		public ArrayList PlaylistList 
		{
			get
			{
				return playlistList;
			}
		}

		// defaults to whatever the current iPod dir is
		public MusicLibrary() 
			: this(findIpodDrive()) 
		{
		}
		protected ArrayList playlistList = new ArrayList();
		public MusicLibrary(string drive)
		{
			Playlist tmpPlaylist;
			if (drive==null)
				throw new Exception(EX_NO_IPOD_FOUND);
			else
				ipodDrive = drive;
			iTunesDBFile iPodFile = new iTunesDBFile(drive);
			// the database is closed also when reading it fails
			try
			{
				// read iPod name, then the main library
				ipodName = iPodFile.getiPodName();
				tmpPlaylist = iPodFile.getMainLibrary();
				playlistList.Add(tmpPlaylist);
				// BinarySearch in readNextPlaylist needs the tracks ordered by trackID, which the
				// database need not keep, so it searches a sorted copy; the library keeps the
				// database's order, and playlist tracks are the same Track objects as in it.
				ArrayList tracksByID = (ArrayList)tmpPlaylist.trackList.Clone();
				tracksByID.Sort(new TrackComparer());
				//read each playlist
				for (int i=1; i<iPodFile.PlaylistCount; i++)
				{
					tmpPlaylist = iPodFile.readNextPlaylist(tracksByID);
					playlistList.Add(tmpPlaylist);	
				}
			}
			finally
			{
				iPodFile.Close();
			}
		}
		public static bool isIpod(string drive)
		{
			try
			{
				string dbFilepath =  drive + ":\\iPod_Control\\iTunes\\iTunesDB";
				FileInfo dbFileInfo = new FileInfo(dbFilepath);
				return dbFileInfo.Exists;
			}
			catch
			{
				// Any failure building the path or querying the file, such as an unusable drive
				// letter, surfaces as a single generic I/O error.
				throw new Exception(EX_IO_ERR);
			}

		}
		public static string findIpodDrive()
		{
			char drive;
			string letter;
			// Scans drive letters in order and returns the first one holding the database file, or
			// null if none does.
			for (drive='a'; drive <='z'; drive++)
			{
				letter = drive.ToString();
				if (isIpod(letter))
					return letter;
			}
			return null;			
		}
		// writes the iPod's name, then each playlist's name followed by its tracks, one a line,
		// their fields tab-separated
		public void testDump(string dumpfile)
		{
			StreamWriter dump = new StreamWriter(dumpfile);
			dump.WriteLine(ipodName);
			foreach (Playlist playlist in playlistList)
			{
				dump.WriteLine(playlist.name);
				foreach (Track track in playlist.trackList)
				{
					dump.WriteLine(String.Join("\t", new string[] {
						track.trackID.ToString(), track.title, track.artist, track.album,
						track.genre, track.trackNum.ToString(), track.composer, track.fileTypeStr,
						track.path, track.fileType.ToString(), track.fileSize.ToString(),
						track.trackLength.ToString(), track.bitRate.ToString(), track.mediaType.ToString() }));
				}
			}
			dump.Close();
		}
		/************************************************
		 *	protected inner class iTunesDBFile
		 * 
		 *	represents the iTunesDB file on an iPod; allows
		 *	reading of tracks to create the music library
		 *	that will be displayed
		 * 
		 */
		protected class iTunesDBFile
		{
			private FileStream dbstream;
			private string ipodDrive;
			// total number of tracks in database
			protected int trackCount = -1;
			protected int playlistCount = -1;

			// track that will be read next
			protected int currentTrack = 0;
			protected int currentPlaylist = 0;
			protected string currentPlaylistName = "";
			/// <summary>
			/// Stays -1 until getMainLibrary runs; later reset by each findPlaylist to that
			/// playlist's track count.
			/// </summary>
			public int TrackCount 
			{
				get
				{
					return trackCount;
				}
			}
			public int PlaylistCount
			{
				get
				{
					return playlistCount;
				}
			}
			public int CurrentPlaylist 
			{
				get
				{
					return currentPlaylist;
				}
			}
			public int CurrentTrack 
			{
				get
				{
					return currentTrack;
				}
			}
			public iTunesDBFile()
				: this(findIpodDrive())
			{
			}
			public iTunesDBFile(string drive)
			{
				string dbFilepath;
				if (drive==null)
					throw new Exception(EX_NO_IPOD_FOUND);
				else
					ipodDrive = drive;

				dbFilepath =  drive + ":\\iPod_Control\\iTunes\\iTunesDB";

				// check head of dbfile to determine how to process it
				dbstream = File.OpenRead(dbFilepath);
				// Reads the playlist count once at open; the stream is left at offset 0. An
				// unrecognized database closes the stream before the exception leaves.
				try
				{
					playlistCount = getPlaylistCount();
				}
				catch
				{
					dbstream.Close();
					throw;
				}
			}
			public void Close()
			{
				dbstream.Close();
			}
			// reads a 4 byte string at current pointer position
			protected string readHeaderID()
			{
				byte[] buffer = new byte[4];
				// Return value of Read is ignored, so a short read at end of file leaves zero
				// bytes in the buffer.
				dbstream.Read(buffer, 0, 4);
				return System.Text.Encoding.Default.GetString(buffer,0,4);
			}

			// reads an unsigned little-endian int at current pointer position
			protected int readLEInt()
			{
				int retval=0;
				byte[] buffer = new byte[4];
				dbstream.Read(buffer, 0, 4);
				// Bytes are combined from most to least significant, e.g. 10 00 00 00 gives 16.
				// Values of 0x80000000 and above overflow to negative.
				for (int i=3;i>=0; i--)
				{
					retval *= 256;
					retval += buffer[i];
				}
				return retval;
			}
			// reads an unsigned little-endian long at current pointer position
			protected long readLELong()
			{
				long retval=0;
				byte[] buffer = new byte[8];
				dbstream.Read(buffer, 0, 8);
				for (int i=7;i>=0; i--)
				{
					retval *= 256;
					retval += buffer[i];
				}
				return retval;
			}

			// on unrecognized format, throws exception
			// positions file pointer to start of first track in main library
			protected void findFirstTrack()
			{
				// go to beginning of file
				dbstream.Seek(0, SeekOrigin.Begin);
				// check file header
				if (readHeaderID()!="mhbd")
					throw new Exception(EX_DB_FORMAT_UNKNOWN);
				// Header length counts the 4-byte ID and this 4-byte length field already read,
				// hence minus 8.
				int tmpHeaderLen = readLEInt() - 8;
				int tmpEntryLen, numSubBlocks;
				// skip to end of header
				dbstream.Seek(tmpHeaderLen, SeekOrigin.Current);
				// loop until main library block found
				do
				{
					// check block header
					if (readHeaderID()!="mhsd")
						throw new Exception(EX_DB_FORMAT_UNKNOWN);
					// An mhsd header holds ID, header length, total length and type (16 bytes), so
					// both lengths are reduced by what was read.
					tmpHeaderLen = readLEInt() - 16;
					tmpEntryLen = readLEInt() - 16;
					numSubBlocks = readLEInt();

					// skip to end of header if not main library block
					if (numSubBlocks != 0x01)
						dbstream.Seek(tmpEntryLen,SeekOrigin.Current);
				} while (numSubBlocks != 0x01);
				// go to beginning of track list block
				dbstream.Seek(tmpHeaderLen,SeekOrigin.Current);
				if (readHeaderID()!="mhlt")
					throw new Exception(EX_DB_FORMAT_UNKNOWN);
				tmpHeaderLen = readLEInt() - 8;
				// go to beginning of first track block
				dbstream.Seek(tmpHeaderLen,SeekOrigin.Current);
				// now file pointer is at beginning of first track block
				currentTrack = 1;
			}
			protected int getTrackCount()
			{
				// go to beginning of file
				dbstream.Seek(0, SeekOrigin.Begin);
				// check file header
				if (readHeaderID()!="mhbd")
					throw new Exception(EX_DB_FORMAT_UNKNOWN);
				int tmpHeaderLen = readLEInt() - 8;
				int tmpEntryLen, numSubBlocks;
				// skip to end of header
				dbstream.Seek(tmpHeaderLen, SeekOrigin.Current);
				// loop until main library block found
				do
				{
					// check block header
					if (readHeaderID()!="mhsd")
						throw new Exception(EX_DB_FORMAT_UNKNOWN);
					tmpHeaderLen = readLEInt() - 16;
					tmpEntryLen = readLEInt() - 16;
					numSubBlocks = readLEInt();

					// skip to end of header if not main library block
					if (numSubBlocks != 0x01)
						dbstream.Seek(tmpEntryLen,SeekOrigin.Current);
				} while (numSubBlocks != 0x01);
				// go to beginning of track list block
				dbstream.Seek(tmpHeaderLen,SeekOrigin.Current);
				if (readHeaderID()!="mhlt")
					throw new Exception(EX_DB_FORMAT_UNKNOWN);
				tmpHeaderLen = readLEInt();
				// The field after the mhlt header length is the number of tracks.
				int trackCount = readLEInt();
				// set file pointer back to beginning and reset internal counter
				dbstream.Seek(0, SeekOrigin.Begin);
				// Leaves the stream at offset 0, so findFirstTrack must run before readTrack.
				currentTrack = 0;
				return trackCount;
			}

			// returns next track based on file position
			// CALLER must have already opened a dbstream
			// on unrecognized format, throws exception
			public Track readTrack()
			{
				// instantiate data object
				Track track = new Track();
				// save current position
				long savedPosition = dbstream.Position;
				// make sure within range of tracks
				if (currentTrack <= trackCount)
				{
					// check track block header
					if (readHeaderID()!="mhit")
						throw new Exception(EX_DB_FORMAT_UNKNOWN);
					int tmpHeaderLen = readLEInt();
					// info on the next header block after track block
					long nextEntry = savedPosition + readLEInt();
					int numSubBlocks = readLEInt();
					track.trackID = readLEInt();
					// file type at position 24
					dbstream.Position = savedPosition + 24;
					track.fileType = readLEInt();
					dbstream.Position = savedPosition + 36;
					track.fileSize = readLEInt();
					track.trackLength = readLEInt();
					track.trackNum = readLEInt();
					dbstream.Position = savedPosition + 56;
					track.bitRate = readLEInt();
					// track mediatype (audio/video/podcast/etc)
					dbstream.Position = savedPosition + 208;
					track.mediaType = readLEInt();

					// position pointer at first subblock
					dbstream.Position = savedPosition + tmpHeaderLen;
					// read data from each subblock
					for (int i=0; i<numSubBlocks; i++)
					{
						int tmpStrLen, subBlockLen, mhodType;
						byte[] databuffer;
						string readStr;
						// save beginning of subblock
						long subblockPosition = dbstream.Position;
						// read subblock
						if (readHeaderID()!="mhod")
							throw new Exception(EX_DB_FORMAT_UNKNOWN);
						readLEInt();
						subBlockLen = readLEInt();
						mhodType = readLEInt();

						// make sure within range of known mhod types
						if (mhodType <= 14)
						{
							// length of string is at position 28
							dbstream.Position = subblockPosition + 28;
							tmpStrLen = readLEInt();
							dbstream.Position = subblockPosition + 40;
							// Rejects negative lengths and lengths past end of file before
							// allocating the buffer.
							if (tmpStrLen < 0 || tmpStrLen > dbstream.Length - dbstream.Position)
								throw new Exception(EX_DB_FORMAT_UNKNOWN);
							databuffer = new byte[tmpStrLen];
							dbstream.Read(databuffer, 0, tmpStrLen);
							// Strings are UTF-16 little-endian.
							readStr = System.Text.Encoding.Unicode.GetString(databuffer);
							switch (mhodType)
							{
								case 1:
									track.title = readStr;	// Title
									break;
								case 2:
									// add drive to sub-path
									track.path = ipodDrive 
										+ ":" +readStr.Replace(':','\\');
									// replace colons with slashes					
									break;
								case 3:
									track.album = readStr;	// Album Title
									break;
								case 4:
									track.artist = readStr;	// Artist
									break;
								case 5:
									track.genre = readStr;	// Genre
									break;
								case 6:
									track.fileTypeStr = readStr;	// File type desc
									break;
								case 12:
									track.composer = readStr;	// Composer
									break;
							}
						}
						// position to go to next subblock
						dbstream.Position = subblockPosition + subBlockLen;
					}
					// after all mhod blocks, position at next track
					dbstream.Seek(nextEntry,SeekOrigin.Begin);
					currentTrack++;
				}
				else
				{
					throw new Exception(EX_TRACKNUM_OOR);
				}
				return track;
			}
			protected int getPlaylistCount()
			{
				// go to beginning of the file
				dbstream.Seek(0, SeekOrigin.Begin);
				// check file header
				if (readHeaderID()!="mhbd")
					throw new Exception(EX_DB_FORMAT_UNKNOWN);
				int tmpHeaderLen = readLEInt() - 8;
				int tmpEntryLen, numSubBlocks;
				// skip to end of header
				dbstream.Seek(tmpHeaderLen, SeekOrigin.Current);
				// loop until mhsd with subblock type 2 found
				do
				{
					// check block header
					if (readHeaderID()!="mhsd")
						throw new Exception(EX_DB_FORMAT_UNKNOWN);
					tmpHeaderLen = readLEInt() - 16;
					tmpEntryLen = readLEInt() - 16;
					numSubBlocks = readLEInt();

					// skip to end of header if not playlist zone
					if (numSubBlocks != 0x02)
						dbstream.Seek(tmpEntryLen,SeekOrigin.Current);
				} while (numSubBlocks != 0x02);
				// go to beginning of playlist header
				dbstream.Seek(tmpHeaderLen,SeekOrigin.Current);
				if (readHeaderID()!="mhlp")
					throw new Exception("iPod database format not recognized! Playcount 1");
				readLEInt();
				// The second field after the mhlp ID is the playlist count.
				int tempVal = readLEInt();
				// set file pointer back to beginning and reset internal counter
				dbstream.Seek(0, SeekOrigin.Begin);
				currentPlaylist = 0;

				return tempVal;
			}
			// positions file pointer to start of playlist entries
			// reads number of playlists and track of selected playlist
			// CALLER must call getPlaylistCount to reset file pointer!!!
			protected void findPlaylist(int index)
			{
				// go to beginning of file
				dbstream.Seek(0, SeekOrigin.Begin);
				// check file header
				if (readHeaderID()!="mhbd")
					throw new Exception(EX_DB_FORMAT_UNKNOWN);
				int tmpHeaderLen = readLEInt() - 8;
				int tmpEntryLen, playlistTrackLen, numSubBlocks, tmpPlaylistCount;
				// skip to end of header
				dbstream.Seek(tmpHeaderLen, SeekOrigin.Current);
				// loop until playlist block found
				do
				{
					// check block header
					if (readHeaderID()!="mhsd")
						throw new Exception(EX_DB_FORMAT_UNKNOWN);
					tmpHeaderLen = readLEInt() - 16;
					tmpEntryLen = readLEInt() - 16;
					numSubBlocks = readLEInt();

					// skip to end of header if not playlist zone
					if (numSubBlocks != 0x02)
						dbstream.Seek(tmpEntryLen,SeekOrigin.Current);
				} while (numSubBlocks != 0x02);
				// go to beginning of playlist header
				dbstream.Seek(tmpHeaderLen,SeekOrigin.Current);
				if (readHeaderID()!="mhlp")
					throw new Exception(EX_DB_FORMAT_UNKNOWN);
				// Minus 12 covers ID, header length and count already read.
				tmpHeaderLen = readLEInt() - 12;
				tmpPlaylistCount = readLEInt();
				// skip to beginning of first playlist
				dbstream.Seek(tmpHeaderLen,SeekOrigin.Current);
				// make sure specified playlist index within range
				if (index > tmpPlaylistCount-1)
					throw new Exception(EX_DB_FORMAT_UNKNOWN);
				// skip to beginning of specified playlist
				for (int i=0; i<index; i++)
				{
					if (readHeaderID()!="mhyp")
						throw new Exception(EX_DB_FORMAT_UNKNOWN);
					readLEInt();
					// The second mhyp field is the total playlist block length; minus 12 skips
					// past ID and both length fields already read.
					playlistTrackLen = readLEInt() - 12;
					dbstream.Seek(playlistTrackLen,SeekOrigin.Current);
				}

				// read playlist info
				if (readHeaderID()!="mhyp")
					throw new Exception(EX_DB_FORMAT_UNKNOWN);	// playlist header block
				// Minus 20 covers the five 4-byte fields of the mhyp header read here.
				tmpHeaderLen = readLEInt() - 20;
				playlistTrackLen = readLEInt() - 20;
				numSubBlocks = readLEInt();
				// Overwrites the shared trackCount with this playlist's track count, which
				// readNextPlaylist loops over.
				trackCount = readLEInt();
				// now file pointer is at beginning of sub-blocks
				// read playlist name
				// skip to end of header
				dbstream.Seek(tmpHeaderLen,SeekOrigin.Current);
				for (int i=0; i<numSubBlocks; i++)
				{
					int tmpStrLen, subBlockLen, mhodType;
					byte[] databuffer;
					string readStr;
					// save beginning of subblock
					long subblockPosition = dbstream.Position;

					// decode subblock header
					if (readHeaderID()!="mhod")
						throw new Exception("iPod database format not recognized! Playcount 4");
					readLEInt();
					subBlockLen = readLEInt();
					mhodType = readLEInt();
					// subblock of type 1 is playlist name
					if (mhodType==1)
					{
						// length of string is at position 28
						dbstream.Position = subblockPosition + 28;
						tmpStrLen = readLEInt();
						dbstream.Position = subblockPosition + 40;
						if (tmpStrLen < 0 || tmpStrLen > dbstream.Length - dbstream.Position)
							throw new Exception(EX_DB_FORMAT_UNKNOWN);
						databuffer = new byte[tmpStrLen];
						dbstream.Read(databuffer, 0, tmpStrLen);
						readStr = System.Text.Encoding.Unicode.GetString(databuffer);
						currentPlaylistName = readStr;
					}
					// position to go to next subblock
					dbstream.Position = subblockPosition + subBlockLen;
				}
				// now playlist name has been read and 
				// file pointer is at beginning of track ids
			}
			// helper function to readNextPlaylist; gets next track ID for finding
			// corresponding track in the main library
			private int readTrackID()
			{
				int id, subBlockLen;
				// save beginning of subblock
				long subblockPosition = dbstream.Position;
				// decode subblock header
				if (readHeaderID()!="mhip")
					throw new Exception(EX_DB_FORMAT_UNKNOWN);
				readLEInt();
				subBlockLen = readLEInt();
				// track ID is at position 24
				dbstream.Position = subblockPosition + 24;
				id = readLEInt();
				// increment stream to next track id
				dbstream.Position = subblockPosition + subBlockLen;
				return id;
			}
			// reads a playlist from an open itunesdb
			// returns playlist
			public Playlist readNextPlaylist(ArrayList mainLibrary)
			{
				// instantiate playlist
				ArrayList tmpTrackList = new ArrayList();
				Playlist tmpPlaylist = new Playlist();
				Track retrievedTrack, searchTrack = new Track();
				int searchID;
				TrackComparer tc = new TrackComparer();

				// go to beginning of file find playlist header
				currentPlaylist++;
				findPlaylist(currentPlaylist); // trackCount read here

				// read track list
				for (int i=0; i<trackCount; i++)
				{
					// read subblock
					searchTrack.trackID = readTrackID();
					// A trackID absent from the library gives a negative index, so the indexer
					// below throws.
					searchID = mainLibrary.BinarySearch(searchTrack,tc);
					retrievedTrack = (Track)mainLibrary[searchID];
					tmpTrackList.Add(retrievedTrack);
				}
				tmpPlaylist.name = currentPlaylistName;
				tmpPlaylist.trackList = tmpTrackList;
				return tmpPlaylist;
			}

			// reads main library
			// returns playlist
			public Playlist getMainLibrary()
			{
				Track tmpTrack;
				ArrayList tmpTrackList = new ArrayList();
				Playlist tmpPlaylist = new Playlist();
				currentPlaylist = 0;
				// reset playlist track count variable for reading playlists
				trackCount = getTrackCount();
				// position file at beginning of first track in main library
				findFirstTrack();
				// loop to read all tracks in playlist
				for (int i=0; i<trackCount; i++)
				{
					tmpTrack = readTrack();
					tmpTrackList.Add(tmpTrack);
				}
				tmpPlaylist.name = "Library";
				tmpPlaylist.trackList = tmpTrackList;
				return tmpPlaylist;
			}
			// gets the name of the iPod
			public string getiPodName()
			{
				// position at playlist 1
				findPlaylist(0);
				// playlist name should already be stored
				return currentPlaylistName;
			}
		}
	}
}
