using System.Collections;

namespace PodLift
{
	/// <summary>
	/// A named list of Track objects; the main library is the one named "Library".
	/// </summary>
	public class Playlist
	{
		public string name;
		public ArrayList trackList;
		public Playlist()
		{
		}
	}
	// helper function for sorting the tracks in a library
	internal class TrackComparer : IComparer
	{
		public int Compare(object x, object y) 
		{
			MusicLibrary.Track trackX = (MusicLibrary.Track)x;
			MusicLibrary.Track trackY = (MusicLibrary.Track)y;
			// Subtraction keeps sign correct only while the difference fits in an int.
			return trackX.trackID - trackY.trackID;
		}
	}
}
