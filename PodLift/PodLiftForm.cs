/*
 * Runs the main window of an app that reads an iPod's database, lists the tracks of a chosen iPod
 * playlist, plays a track through a QuickTime control, and copies selected tracks to a folder
 * and/or into an iTunes playlist. The constructor runs the startup steps in a fixed order: it
 * shows the loading window, loads the settings, connects to iTunes over COM, builds the controls,
 * loads the iPod database and then primes the player with a temporary copy of the bundled audio
 * file. The shared state is theLibrary (the parsed iPod playlists), theiTunesApp together with the
 * thereIsNoiTunes flag, destinationPlaylist (the chosen iTunes playlist name), playerTempFileName
 * (the file the player currently owns) and the column indexes that fillListView sets. The copy
 * handlers read source paths back from a zero-width Path column and build target names from the
 * other columns. They then add each file either to the playlist picked in the destination combo or
 * to a new playlist named after the source playlist.
 */
namespace PodLift {
	using System;
	using System.IO;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;

	using C1.Win.C1Command;
	using iTunesLib;

	/// <summary>
	/// Main window: lists the tracks on the iPod and copies them to disk and iTunes.
	/// </summary>
	public class PodLiftForm : System.Windows.Forms.Form {

		//constants
		static string DEFAULT_MP3 = "PodLift.mp3";
		/// <summary>
		/// Help file opened from the application base directory by helpMenuItem_Click; DEFAULT_MP3
		/// above is the bundled audio file that seeds the player and that the player is switched
		/// back to so a temporary file can be released.
		/// </summary>
		static string DEFAULT_HELP = "PodLift.chm";
		
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
		/// <summary>
		/// Starts transferButton_Click; it is disabled for the whole copy run so a second run
		/// cannot start until the first has finished.
		/// </summary>
		private System.Windows.Forms.Button transferButton;
		//objects
		private MusicLibrary theLibrary;

        /// <summary>
        /// Holds one row per track; the hidden Path column carries the source file path that
        /// playback and copying read back.
        /// </summary>
        private System.Windows.Forms.ListView trackListView;
		/// <summary>
		/// COM handle to iTunes, created once in the constructor; every iTunes call below goes
		/// through it and is guarded by thereIsNoiTunes.
		/// </summary>
		private iTunesAppClass theiTunesApp;
		
		/// <summary>
		/// Lives for the whole session and is read for every copy decision (AddToiTunes, CopyFiles,
		/// Destination, CreateDirectories, FNameFields).
		/// </summary>
		private PodLiftSettingsForm settingsForm;
		/// <summary>
		/// Shown only while the constructor runs; other methods check Visible so their message
		/// boxes are not hidden behind it.
		/// </summary>
		private PodLiftLoadingForm loadingForm;
		/// <summary>
		/// Set once in the constructor when creating the iTunes COM object fails; from then on it
		/// disables every iTunes feature for the session.
		/// </summary>
		protected bool thereIsNoiTunes;

		//listview column reference numbers
		private int titleColNo;
		/// <summary>
		/// Column indexes are reassigned on each fill in fillListView, and every SubItems lookup in
		/// this class depends on them matching the column order added there.
		/// </summary>
		private int artistColNo;
		private int albumColNo;
		private int pathColNo;
		private int trackColNo;
		private int fileTypeColNo;
		private int genreColNo;
		private C1.Win.C1Command.C1CommandMenu fileMenu;
		private C1.Win.C1Command.C1CommandLink c1CommandLink2;
		private C1.Win.C1Command.C1Command reloadMenuItem;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.ProgressBar copyProgressBar;
		private System.Windows.Forms.StatusBar statusBar1;
		private System.Windows.Forms.Label copyProgressLabel;
		private C1.Win.C1Command.C1MainMenu c1MainMenu1;
		private C1.Win.C1Command.C1CommandHolder c1CommandHolder1;
		private C1.Win.C1Command.C1CommandLink c1CommandLink1;
		private C1.Win.C1Command.C1CommandLink c1CommandLink5;
		private C1.Win.C1Command.C1CommandLink c1CommandLink3;
		private C1.Win.C1Command.C1CommandMenu editMenu;
		private C1.Win.C1Command.C1Command selectAllMenuItem;
		private C1.Win.C1Command.C1CommandLink c1CommandLink4;
		private C1.Win.C1Command.C1CommandMenu settingsMenu;
		private C1.Win.C1Command.C1CommandLink c1CommandLink6;
		private C1.Win.C1Command.C1Command settingsMenuItem;
		private C1.Win.C1Command.C1CommandLink c1CommandLink7;
		private C1.Win.C1Command.C1CommandMenu helpMenu;
		private C1.Win.C1Command.C1CommandLink c1CommandLink8;
		private C1.Win.C1Command.C1Command helpMenuItem;
		private C1.Win.C1Command.C1CommandLink c1CommandLink10;
		private C1.Win.C1Command.C1Command aboutMenuItem;
		private C1.Win.C1Command.C1Command c1Command1;
		private C1.Win.C1Command.C1CommandLink c1CommandLink9;
		private C1.Win.C1Command.C1Command copyMenuItem;
		private C1.Win.C1Command.C1CommandLink c1CommandLink11;
		private C1.Win.C1Command.C1Command exitMenuItem;
		private C1.Win.C1Command.C1ContextMenu c1ContextMenu1;
		private C1.Win.C1Command.C1CommandLink c1CommandLink12;
		private System.Windows.Forms.Label itunesPlaylistLabel;
		private AxQTOControlLib.AxQTControl axQTControl1;
		private System.Windows.Forms.Label trackNameLabel;
		private System.Windows.Forms.Label trackAlbumLabel;
		private System.Windows.Forms.Label trackArtistLabel;
		private C1.Win.C1Command.C1CommandLink c1CommandLink13;
		private C1.Win.C1Command.C1Command playSongMenuItem;
		private C1.Win.C1Command.C1CommandLink c1CommandLink14;
		private C1.Win.C1Command.C1CommandLink c1CommandLink15;
		private C1.Win.C1Command.C1Command ejectMenuItem;
		private C1.Win.C1Command.C1CommandLink c1CommandLink16;
		private System.Windows.Forms.ComboBox sourcePlaylistDropList;
		private System.Windows.Forms.Label label1;
		private C1.Win.C1Command.C1CommandLink c1CommandLink17;
		private C1.Win.C1Command.C1CommandControl c1CommandControl1;
		private C1.Win.C1Command.C1CommandLink c1CommandLink19;
		private C1.Win.C1Command.C1CommandLink c1CommandLink20;
		private C1.Win.C1Command.C1CommandLink c1CommandLink22;
		private C1.Win.C1Command.C1Command copyPlaylistMenuItem;
		private C1.Win.C1Command.C1CommandLink c1CommandLink23;
		private ComboBox destinationCombo;
		private AboutForm aboutForm;
		/// <summary>
		/// Temporary file the player currently plays; it is replaced and the old file deleted when
		/// a new track is played, and it is deleted on closing.
		/// </summary>
		private string playerTempFileName;
		private C1.Win.C1Command.C1CommandLink c1CommandLink21;
		private C1.Win.C1Command.C1Command reloadItunesPlaylistsMenuItem;
		/// <summary>
		/// Name of the chosen iTunes destination playlist; an empty string selects the library
		/// playlist in getDestinationPlaylistObject.
		/// </summary>
		private string destinationPlaylist = "";
		private C1.Win.C1Command.C1CommandLink c1CommandLink18;
		private C1.Win.C1Command.C1Command loadiPodDBMenuItem;

		/// <summary>
		/// Each startup stage has its own try block and rethrows a plain Exception with a stage
		/// message, which Main catches and shows before the app ends.
		/// </summary>
		public PodLiftForm() {
			//constructor
			try {
				//show a loading window
				loadingForm = new PodLiftLoadingForm();
				// The loading window is shown before anything slow starts, so the user sees
				// progress during the iTunes and database loads.
				loadingForm.ProgressText = "Loading your saved settings . . .";
				loadingForm.Show();
			} catch {
				// A failure here stops construction at once; no other stage has run yet.
				throw(new Exception("Error loading PodLift Loading window."));
			}

			// PodLiftSettingsForm loads saved settings when it is constructed; SettingsLoaded
			// reports whether that worked.
			try {
				//load our settings
				settingsForm = new PodLiftSettingsForm();

				//check to see if loading didn't work
				if (! settingsForm.SettingsLoaded) {
					// TopMost is dropped so the message box and settings dialog are not covered by
					// the loading window.
					loadingForm.TopMost = false;
					MessageBox.Show(this, 
						"Existing Settings not found or could not be loaded.\n\nPlease configure PodLift now.",
						null, 
						MessageBoxButtons.OK, 
						MessageBoxIcon.Stop
						);
					// Modal: the user must configure settings before startup continues.
					settingsForm.ShowDialog();
					// Hide then Show with TopMost restored brings the loading window back in front
					// after the dialogs close.
					loadingForm.Hide();
					loadingForm.TopMost = true;
					loadingForm.Show();
				}
			} catch (Exception e) {
				throw(new Exception("Error loading Settings window.\n\n" + e.Message));
			}

			// Refresh is needed because the following COM call blocks the UI thread and the new
			// text would otherwise not be painted.
			loadingForm.ProgressText = "Loading Apple iTunes . . .";
			loadingForm.Refresh();

			// Any exception from creating or configuring the iTunes object, including a busy
			// iTunes, is treated as no iTunes.
			try {
				//fire up iTunes
				theiTunesApp = new iTunesLib.iTunesAppClass();
  				// Minimizes the iTunes browser window so it does not cover this app during
  				// startup.
  				theiTunesApp.BrowserWindow.Minimized = true;
				theiTunesApp.ForceToForegroundOnDialog = false;
				thereIsNoiTunes = false;
			} catch {
				// Startup continues without iTunes; the warning below is shown only when the
				// settings ask for tracks to be added to iTunes.
				thereIsNoiTunes = true;
				if (settingsForm.AddToiTunes) {
					loadingForm.TopMost = false;
					MessageBox.Show(this, 
						"No compatible version of iTunes was found (or iTunes\nwas busy).\n\nTracks will not be added to iTunes library.  To avoid\nadditional errors, please modify your settings.", 
						null, 
						MessageBoxButtons.OK, 
						MessageBoxIcon.Stop
						);
					loadingForm.Hide();
					loadingForm.TopMost = true;
					loadingForm.Show();
				}
			}

			// InitializeComponent runs only here, after iTunes is probed, so the control fields
			// are null before this block.
			try {
				loadingForm.ProgressText = "Loading PodLift interface . . .";
				loadingForm.Refresh();
				InitializeComponent();
				aboutForm = new AboutForm();
				
				// Without iTunes the iTunes controls are disabled outright; otherwise they follow
				// the AddToiTunes setting.
				if (thereIsNoiTunes) {
					this.copyPlaylistMenuItem.Enabled = false; 
					this.destinationCombo.Enabled = false;
					this.ejectMenuItem.Enabled = false; 
					this.itunesPlaylistLabel.Enabled = false;
				} else { 
					this.copyPlaylistMenuItem.Enabled = settingsForm.AddToiTunes; 
					this.destinationCombo.Enabled = settingsForm.AddToiTunes;
					this.itunesPlaylistLabel.Enabled = settingsForm.AddToiTunes;

					//make sure iTunes is available
					try {
						// Retries until iTunes answers or the user cancels; on Cancel the throw
						// below ends startup.
						if (! isReadyiTunes()) {
							throw new Exception("Itunes not available.");
						}
					} catch (Exception e) {
						throw(new Exception("Error loading playlists.\n\n" + e.Message));
					}
				}			
			} catch {
				// This outer catch replaces any inner message, including the playlist error above,
				// with a single generic one.
				throw(new Exception("Error loading PodLift interface."));
			}

			// The database load needs the controls from InitializeComponent, so it must stay after
			// that block.
			try {
				loadingForm.ProgressText = "Loading your iPod's database . . .";
				loadingForm.Refresh();
				// Called with null arguments only to reuse its loading code; that handler shows
				// library errors itself and only lets the iTunes-playlist failure escape to this
				// catch.
				reloadMenuItem_Click(null, null);
			} catch {
				throw(new Exception("Fatal error loading iPod's database."));
			}

			// QuickTime is primed last; the player needs a file of its own so later temp-file
			// swaps have something to delete.
			try {
				loadingForm.ProgressText = "Loading Apple QuickTime . . .";
				loadingForm.Refresh();
				//Fire up QuickTime
				//Load a temporary file for the QT Control
				if (AppDomain.CurrentDomain.BaseDirectory != null) {
					// GetTempFileName creates an empty file; it is deleted and only its unique
					// name is kept as the base.
					playerTempFileName = Path.GetTempFileName();
					File.Delete(playerTempFileName);
					// Appends the last four characters of DEFAULT_MP3 as the extension, so the
					// temp name ends like the bundled file, e.g. "tmpA1.tmp" becomes
					// "tmpA1.tmp.mp3".
					playerTempFileName += DEFAULT_MP3.Substring(DEFAULT_MP3.Length-4);
					// The player is given a copy rather than the bundled file, so deleting
					// playerTempFileName later never removes the bundled file.
					File.Copy(AppDomain.CurrentDomain.BaseDirectory + "\\" + DEFAULT_MP3, playerTempFileName);
					axQTControl1.URL = playerTempFileName;
					axQTControl1.AutoPlay = "true";
				}
			} catch {
				throw(new Exception("Error initializing Quicktime control."));
			}

// Reached only if every stage succeeded; a failure above leaves the method through its throw.
loadingForm.Close();
		}

		/// <summary>
		/// Clean up any resources being used.
        /// </summary>
		protected override void Dispose( bool disposing ) {
			// Only managed components are released when called from Dispose; the base class
			// handles the rest in both cases.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Initialize Windows Form
		/// <summary>
		/// Rebuilds the list for the selected iPod playlist; it runs on every playlist change and
		/// after each database load.
		/// </summary>
		private void initializeListView() {
			// ListView.Clear removes columns as well as items, which is why fillListView adds the
			// columns again every time.
			this.trackListView.Clear();
			
			trackListView.View = View.Details;
			trackListView.FullRowSelect = true;
			trackListView.HideSelection = false;
			// removed first, so that each fill leaves the one handler
			trackListView.ColumnClick -= new ColumnClickEventHandler(columnClick);
			trackListView.ColumnClick += new ColumnClickEventHandler(columnClick);
			
			// The selected index of the source combo is used directly as the index into
			// theLibrary.PlaylistList, so both lists must stay in the same order.
			fillListView(sourcePlaylistDropList.SelectedIndex);
			trackListView.Refresh();
		}

		/// <summary>
		/// The index must be valid in theLibrary.PlaylistList; each Playlist's trackList holds
		/// MusicLibrary.Track objects.
		/// </summary>
		private void fillListView(int index) {
			

			// Rows are built into an array first and added with one AddRange call rather than one
			// at a time.
			ArrayList al = ((Playlist) theLibrary.PlaylistList[index]).trackList;
			ListViewItem[] lviarray = new ListViewItem[al.Count];

			//these are the default column headings and order
			trackListView.Columns.Add("Title", -2, HorizontalAlignment.Left);
			// Width -2 asks the ListView to size to the header text, but each width is overwritten
			// with a fixed value below.
			trackListView.Columns.Add("Artist", -2, HorizontalAlignment.Left);
			trackListView.Columns.Add("Album", -2, HorizontalAlignment.Left);
			trackListView.Columns.Add("Track", -2, HorizontalAlignment.Left);
			trackListView.Columns.Add("Genre", -2, HorizontalAlignment.Left);
			trackListView.Columns.Add("Type", -2, HorizontalAlignment.Left);
			trackListView.Columns.Add("Path", -2, HorizontalAlignment.Left);

			// These indexes must match the order of the Columns.Add calls above; changing one
			// without the other breaks every lookup that reads a cell by column.
			titleColNo = 0;
			artistColNo = 1;
			albumColNo = 2;
			trackColNo = 3;
			genreColNo = 4;
			fileTypeColNo = 5;
			pathColNo = 6;

			//we don't want to display the path
			trackListView.Columns[pathColNo].Width = 0; 

			// The Path column set to width 0 above stays hidden, but its text is still read for
			// playback and copying.
			trackListView.Columns[titleColNo].Width = 200; 
			trackListView.Columns[artistColNo].Width = 150;
			trackListView.Columns[albumColNo].Width = 200;
			trackListView.Columns[trackColNo].Width = 50;
			trackListView.Columns[genreColNo].Width = 80;
			trackListView.Columns[fileTypeColNo].Width = 100;
			
			
			// Each row holds seven cells in column order, with the track number turned into text;
			// the sort comparer and the copy code read them as text.
			for (int i = 0; i < al.Count; i++) {
				lviarray[i] = new ListViewItem(((MusicLibrary.Track) al[i]).title);
				lviarray[i].SubItems.Add(((MusicLibrary.Track) al[i]).artist);
				lviarray[i].SubItems.Add(((MusicLibrary.Track) al[i]).album);				
				lviarray[i].SubItems.Add(((MusicLibrary.Track) al[i]).trackNum.ToString());
				lviarray[i].SubItems.Add(((MusicLibrary.Track) al[i]).genre);
				lviarray[i].SubItems.Add(((MusicLibrary.Track) al[i]).fileTypeStr);
				lviarray[i].SubItems.Add(((MusicLibrary.Track) al[i]).path);				
			}

			// Selection indexes used by the copy code follow the current display order, which
			// columnClick can change.
			trackListView.Items.AddRange(lviarray);
		}
		#endregion

		#region listView column sorting routine
		/// <summary>
		/// Rebuilds the sorter on every header click, so the most recent click decides the order.
		/// </summary>
		private void columnClick(object o, ColumnClickEventArgs e) {
			//define a comparer object that will be used to sort the list view
			trackListView.ListViewItemSorter = new trackListViewItemComparer(e.Column, e.Column == trackColNo);
			// Setting a new sorter and calling Sort reorders the rows in place; the Path cells
			// move with their rows, so copying still reads the right files.
			trackListView.Sort();

			// After a resort the focused row may have moved out of view, so it is scrolled back
			// into sight; there may be no focused row at all.
			if (trackListView.FocusedItem != null) {
				trackListView.EnsureVisible(trackListView.FocusedItem.Index); 
			}
		} //columnClick
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PodLiftForm));
			this.transferButton = new System.Windows.Forms.Button();
			this.trackListView = new System.Windows.Forms.ListView();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.copyProgressBar = new System.Windows.Forms.ProgressBar();
			this.c1MainMenu1 = new C1.Win.C1Command.C1MainMenu();
			this.c1CommandHolder1 = new C1.Win.C1Command.C1CommandHolder();
			this.c1ContextMenu1 = new C1.Win.C1Command.C1ContextMenu();
			this.c1CommandLink13 = new C1.Win.C1Command.C1CommandLink();
			this.playSongMenuItem = new C1.Win.C1Command.C1Command();
			this.c1CommandLink12 = new C1.Win.C1Command.C1CommandLink();
			this.selectAllMenuItem = new C1.Win.C1Command.C1Command();
			this.fileMenu = new C1.Win.C1Command.C1CommandMenu();
			this.c1CommandLink14 = new C1.Win.C1Command.C1CommandLink();
			this.c1CommandLink15 = new C1.Win.C1Command.C1CommandLink();
			this.ejectMenuItem = new C1.Win.C1Command.C1Command();
			this.c1CommandLink21 = new C1.Win.C1Command.C1CommandLink();
			this.reloadItunesPlaylistsMenuItem = new C1.Win.C1Command.C1Command();
			this.c1CommandLink2 = new C1.Win.C1Command.C1CommandLink();
			this.reloadMenuItem = new C1.Win.C1Command.C1Command();
			this.c1CommandLink18 = new C1.Win.C1Command.C1CommandLink();
			this.loadiPodDBMenuItem = new C1.Win.C1Command.C1Command();
			this.c1CommandLink9 = new C1.Win.C1Command.C1CommandLink();
			this.copyMenuItem = new C1.Win.C1Command.C1Command();
			this.c1CommandLink22 = new C1.Win.C1Command.C1CommandLink();
			this.copyPlaylistMenuItem = new C1.Win.C1Command.C1Command();
			this.c1CommandLink11 = new C1.Win.C1Command.C1CommandLink();
			this.exitMenuItem = new C1.Win.C1Command.C1Command();
			this.editMenu = new C1.Win.C1Command.C1CommandMenu();
			this.c1CommandLink3 = new C1.Win.C1Command.C1CommandLink();
			this.settingsMenu = new C1.Win.C1Command.C1CommandMenu();
			this.c1CommandLink6 = new C1.Win.C1Command.C1CommandLink();
			this.settingsMenuItem = new C1.Win.C1Command.C1Command();
			this.helpMenu = new C1.Win.C1Command.C1CommandMenu();
			this.c1CommandLink8 = new C1.Win.C1Command.C1CommandLink();
			this.helpMenuItem = new C1.Win.C1Command.C1Command();
			this.c1CommandLink10 = new C1.Win.C1Command.C1CommandLink();
			this.aboutMenuItem = new C1.Win.C1Command.C1Command();
			this.c1Command1 = new C1.Win.C1Command.C1Command();
			this.c1CommandControl1 = new C1.Win.C1Command.C1CommandControl();
			this.c1CommandLink1 = new C1.Win.C1Command.C1CommandLink();
			this.c1CommandLink5 = new C1.Win.C1Command.C1CommandLink();
			this.c1CommandLink4 = new C1.Win.C1Command.C1CommandLink();
			this.c1CommandLink7 = new C1.Win.C1Command.C1CommandLink();
			this.sourcePlaylistDropList = new System.Windows.Forms.ComboBox();
			this.itunesPlaylistLabel = new System.Windows.Forms.Label();
			this.destinationCombo = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.axQTControl1 = new AxQTOControlLib.AxQTControl();
			this.trackNameLabel = new System.Windows.Forms.Label();
			this.trackAlbumLabel = new System.Windows.Forms.Label();
			this.trackArtistLabel = new System.Windows.Forms.Label();
			this.c1CommandLink16 = new C1.Win.C1Command.C1CommandLink();
			this.c1CommandLink17 = new C1.Win.C1Command.C1CommandLink();
			this.c1CommandLink19 = new C1.Win.C1Command.C1CommandLink();
			this.c1CommandLink20 = new C1.Win.C1Command.C1CommandLink();
			this.c1CommandLink23 = new C1.Win.C1Command.C1CommandLink();
			this.copyProgressLabel = new System.Windows.Forms.Label();
			this.statusBar1 = new System.Windows.Forms.StatusBar();
			this.c1MainMenu1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.c1CommandHolder1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.axQTControl1)).BeginInit();
			this.SuspendLayout();
			// 
			// transferButton
			// 
			this.transferButton.BackColor = System.Drawing.Color.Gainsboro;
			this.transferButton.Image = ((System.Drawing.Image)(resources.GetObject("transferButton.Image")));
			this.transferButton.Location = new System.Drawing.Point(8, 40);
			this.transferButton.Name = "transferButton";
			this.transferButton.Size = new System.Drawing.Size(56, 56);
			this.transferButton.TabIndex = 3;
			this.toolTip1.SetToolTip(this.transferButton, "Copy Tracks");
			this.transferButton.Click += new System.EventHandler(this.transferButton_Click);
			// 
			// trackListView
			// 
			this.trackListView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.trackListView.BackColor = System.Drawing.Color.Honeydew;
			this.c1CommandHolder1.SetC1ContextMenu(this.trackListView, this.c1ContextMenu1);
			this.trackListView.ForeColor = System.Drawing.Color.DarkGreen;
			this.trackListView.FullRowSelect = true;
			this.trackListView.GridLines = true;
			this.trackListView.HideSelection = false;
			this.trackListView.Location = new System.Drawing.Point(0, 104);
			this.trackListView.Name = "trackListView";
			this.trackListView.Size = new System.Drawing.Size(760, 352);
			this.trackListView.TabIndex = 4;
			this.trackListView.View = System.Windows.Forms.View.Details;
			this.trackListView.DoubleClick += new System.EventHandler(this.listView_DoubleClick);
			this.trackListView.SelectedIndexChanged += new System.EventHandler(this.trackListView_SelectedIndexChanged);
			// 
			// copyProgressBar
			// 
			this.copyProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.copyProgressBar.Location = new System.Drawing.Point(560, 80);
			this.copyProgressBar.Name = "copyProgressBar";
			this.copyProgressBar.Size = new System.Drawing.Size(192, 16);
			this.copyProgressBar.TabIndex = 6;
			this.copyProgressBar.Visible = false;
			// 
			// c1MainMenu1
			// 
			this.c1MainMenu1.BackColor = System.Drawing.Color.Gainsboro;
			this.c1MainMenu1.CommandHolder = this.c1CommandHolder1;
			this.c1MainMenu1.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
																							this.c1CommandLink1,
																							this.c1CommandLink5,
																							this.c1CommandLink4,
																							this.c1CommandLink7});
			this.c1MainMenu1.Controls.Add(this.sourcePlaylistDropList);
			this.c1MainMenu1.Controls.Add(this.itunesPlaylistLabel);
			this.c1MainMenu1.Controls.Add(this.destinationCombo);
			this.c1MainMenu1.Dock = System.Windows.Forms.DockStyle.Top;
			this.c1MainMenu1.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World);
			this.c1MainMenu1.ForeColor = System.Drawing.Color.DarkGreen;
			this.c1MainMenu1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.c1MainMenu1.Location = new System.Drawing.Point(0, 0);
			this.c1MainMenu1.Name = "c1MainMenu1";
			this.c1MainMenu1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.c1MainMenu1.Size = new System.Drawing.Size(760, 20);
			this.c1MainMenu1.Text = "c1MainMenu1";
			// 
			// c1CommandHolder1
			// 
			this.c1CommandHolder1.Commands.AddRange(new C1.Win.C1Command.C1Command[] {
																						 this.fileMenu,
																						 this.reloadMenuItem,
																						 this.editMenu,
																						 this.selectAllMenuItem,
																						 this.settingsMenu,
																						 this.settingsMenuItem,
																						 this.helpMenu,
																						 this.helpMenuItem,
																						 this.aboutMenuItem,
																						 this.c1Command1,
																						 this.copyMenuItem,
																						 this.exitMenuItem,
																						 this.c1ContextMenu1,
																						 this.playSongMenuItem,
																						 this.ejectMenuItem,
																						 this.c1CommandControl1,
																						 this.copyPlaylistMenuItem,
																						 this.reloadItunesPlaylistsMenuItem,
																						 this.loadiPodDBMenuItem});
			this.c1CommandHolder1.ImageTransparentColor = System.Drawing.Color.Gainsboro;
			this.c1CommandHolder1.LookAndFeel = C1.Win.C1Command.LookAndFeelEnum.Office2003;
			this.c1CommandHolder1.Owner = this;
			this.c1CommandHolder1.LayoutLoad += new System.EventHandler(this.c1CommandHolder1_LayoutLoad);
			// 
			// c1ContextMenu1
			// 
			this.c1ContextMenu1.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
																							   this.c1CommandLink13,
																							   this.c1CommandLink12});
			this.c1ContextMenu1.Name = "c1ContextMenu1";
			this.c1ContextMenu1.Click += new C1.Win.C1Command.ClickEventHandler(this.c1ContextMenu1_Click);
			// 
			// c1CommandLink13
			// 
			this.c1CommandLink13.Command = this.playSongMenuItem;
			// 
			// playSongMenuItem
			// 
			this.playSongMenuItem.Name = "playSongMenuItem";
			this.playSongMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
			this.playSongMenuItem.Text = "&Play Song";
			this.playSongMenuItem.Click += new C1.Win.C1Command.ClickEventHandler(this.playSongMenuItem_Click);
			// 
			// c1CommandLink12
			// 
			this.c1CommandLink12.Command = this.selectAllMenuItem;
			// 
			// selectAllMenuItem
			// 
			this.selectAllMenuItem.Name = "selectAllMenuItem";
			this.selectAllMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlA;
			this.selectAllMenuItem.Text = "Select A&ll";
			this.selectAllMenuItem.Click += new C1.Win.C1Command.ClickEventHandler(this.selectAllMenuItem_Click);
			// 
			// fileMenu
			// 
			this.fileMenu.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
																						 this.c1CommandLink14,
																						 this.c1CommandLink15,
																						 this.c1CommandLink21,
																						 this.c1CommandLink2,
																						 this.c1CommandLink18,
																						 this.c1CommandLink9,
																						 this.c1CommandLink22,
																						 this.c1CommandLink11});
			this.fileMenu.Name = "fileMenu";
			this.fileMenu.Text = "&File";
			this.fileMenu.Click += new C1.Win.C1Command.ClickEventHandler(this.fileMenu_Click);
			// 
			// c1CommandLink14
			// 
			this.c1CommandLink14.Command = this.playSongMenuItem;
			// 
			// c1CommandLink15
			// 
			this.c1CommandLink15.Command = this.ejectMenuItem;
			// 
			// ejectMenuItem
			// 
			this.ejectMenuItem.Name = "ejectMenuItem";
			this.ejectMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlJ;
			this.ejectMenuItem.Text = "E&ject iPod";
			this.ejectMenuItem.Click += new C1.Win.C1Command.ClickEventHandler(this.ejectMenuItem_Click);
			// 
			// c1CommandLink21
			// 
			this.c1CommandLink21.Command = this.reloadItunesPlaylistsMenuItem;
			// 
			// reloadItunesPlaylistsMenuItem
			// 
			this.reloadItunesPlaylistsMenuItem.Name = "reloadItunesPlaylistsMenuItem";
			this.reloadItunesPlaylistsMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlR;
			this.reloadItunesPlaylistsMenuItem.Text = "&Reload iTunes Playlists";
			this.reloadItunesPlaylistsMenuItem.Click += new C1.Win.C1Command.ClickEventHandler(this.reloadItunesPlaylistsMenuItem_Click);
			// 
			// c1CommandLink2
			// 
			this.c1CommandLink2.Command = this.reloadMenuItem;
			this.c1CommandLink2.Text = "Reload &Database";
			// 
			// reloadMenuItem
			// 
			this.reloadMenuItem.Enabled = false;
			this.reloadMenuItem.Name = "reloadMenuItem";
			this.reloadMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftR;
			this.reloadMenuItem.Text = "&Reload Database";
			this.reloadMenuItem.Visible = false;
			this.reloadMenuItem.Click += new C1.Win.C1Command.ClickEventHandler(this.reloadMenuItem_Click);
			// 
			// c1CommandLink18
			// 
			this.c1CommandLink18.Command = this.loadiPodDBMenuItem;
			// 
			// loadiPodDBMenuItem
			// 
			this.loadiPodDBMenuItem.Name = "loadiPodDBMenuItem";
			this.loadiPodDBMenuItem.Text = "&Load iPod DB";
			this.loadiPodDBMenuItem.Click += new C1.Win.C1Command.ClickEventHandler(this.loadiPodDBMenuItem_Click);
			// 
			// c1CommandLink9
			// 
			this.c1CommandLink9.Command = this.copyMenuItem;
			// 
			// copyMenuItem
			// 
			this.copyMenuItem.Name = "copyMenuItem";
			this.copyMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftC;
			this.copyMenuItem.Text = "&Copy Tracks";
			this.copyMenuItem.Click += new C1.Win.C1Command.ClickEventHandler(this.copyMenuItem_Click);
			// 
			// c1CommandLink22
			// 
			this.c1CommandLink22.Command = this.copyPlaylistMenuItem;
			// 
			// copyPlaylistMenuItem
			// 
			this.copyPlaylistMenuItem.Name = "copyPlaylistMenuItem";
			this.copyPlaylistMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftP;
			this.copyPlaylistMenuItem.Text = "Duplicate &Playlist";
			this.copyPlaylistMenuItem.Click += new C1.Win.C1Command.ClickEventHandler(this.copyPlaylistMenuItem_Click);
			// 
			// c1CommandLink11
			// 
			this.c1CommandLink11.Command = this.exitMenuItem;
			// 
			// exitMenuItem
			// 
			this.exitMenuItem.Name = "exitMenuItem";
			this.exitMenuItem.Text = "E&xit";
			this.exitMenuItem.Click += new C1.Win.C1Command.ClickEventHandler(this.exitMenuItem_Click);
			// 
			// editMenu
			// 
			this.editMenu.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
																						 this.c1CommandLink3});
			this.editMenu.Name = "editMenu";
			this.editMenu.Text = "&Edit";
			// 
			// c1CommandLink3
			// 
			this.c1CommandLink3.Command = this.selectAllMenuItem;
			// 
			// settingsMenu
			// 
			this.settingsMenu.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
																							 this.c1CommandLink6});
			this.settingsMenu.Name = "settingsMenu";
			this.settingsMenu.Text = "&Settings";
			// 
			// c1CommandLink6
			// 
			this.c1CommandLink6.Command = this.settingsMenuItem;
			// 
			// settingsMenuItem
			// 
			this.settingsMenuItem.Name = "settingsMenuItem";
			this.settingsMenuItem.Text = "Modifty &Settings";
			this.settingsMenuItem.Click += new C1.Win.C1Command.ClickEventHandler(this.settingsMenuItem_Click);
			// 
			// helpMenu
			// 
			this.helpMenu.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
																						 this.c1CommandLink8,
																						 this.c1CommandLink10});
			this.helpMenu.Name = "helpMenu";
			this.helpMenu.Text = "&Help";
			// 
			// c1CommandLink8
			// 
			this.c1CommandLink8.Command = this.helpMenuItem;
			// 
			// helpMenuItem
			// 
			this.helpMenuItem.Name = "helpMenuItem";
			this.helpMenuItem.Shortcut = System.Windows.Forms.Shortcut.F1;
			this.helpMenuItem.Text = "&Help";
			this.helpMenuItem.Click += new C1.Win.C1Command.ClickEventHandler(this.helpMenuItem_Click);
			// 
			// c1CommandLink10
			// 
			this.c1CommandLink10.Command = this.aboutMenuItem;
			// 
			// aboutMenuItem
			// 
			this.aboutMenuItem.Name = "aboutMenuItem";
			this.aboutMenuItem.Text = "&About PodLift";
			this.aboutMenuItem.Click += new C1.Win.C1Command.ClickEventHandler(this.aboutMenuItem_Click);
			// 
			// c1Command1
			// 
			this.c1Command1.Name = "c1Command1";
			this.c1Command1.Text = "dummy";
			// 
			// c1CommandControl1
			// 
			this.c1CommandControl1.Name = "c1CommandControl1";
			// 
			// c1CommandLink1
			// 
			this.c1CommandLink1.ButtonLook = C1.Win.C1Command.ButtonLookFlags.Text;
			this.c1CommandLink1.Command = this.fileMenu;
			// 
			// c1CommandLink5
			// 
			this.c1CommandLink5.Command = this.editMenu;
			// 
			// c1CommandLink4
			// 
			this.c1CommandLink4.Command = this.settingsMenu;
			// 
			// c1CommandLink7
			// 
			this.c1CommandLink7.Command = this.helpMenu;
			// 
			// sourcePlaylistDropList
			// 
			this.sourcePlaylistDropList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.sourcePlaylistDropList.Location = new System.Drawing.Point(272, 0);
			this.sourcePlaylistDropList.Name = "sourcePlaylistDropList";
			this.sourcePlaylistDropList.Size = new System.Drawing.Size(200, 21);
			this.sourcePlaylistDropList.TabIndex = 21;
			this.sourcePlaylistDropList.SelectedIndexChanged += new System.EventHandler(this.sourcePlaylistDropList_SelectedIndexChanged);
			// 
			// itunesPlaylistLabel
			// 
			this.itunesPlaylistLabel.Location = new System.Drawing.Point(472, 2);
			this.itunesPlaylistLabel.Name = "itunesPlaylistLabel";
			this.itunesPlaylistLabel.Size = new System.Drawing.Size(88, 16);
			this.itunesPlaylistLabel.TabIndex = 27;
			this.itunesPlaylistLabel.Text = "iTunes Playlist:";
			this.itunesPlaylistLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.itunesPlaylistLabel.Click += new System.EventHandler(this.itunesPlaylistLabel_Click);
			// 
			// destinationCombo
			// 
			this.destinationCombo.Location = new System.Drawing.Point(560, 0);
			this.destinationCombo.Name = "destinationCombo";
			this.destinationCombo.Size = new System.Drawing.Size(200, 21);
			this.destinationCombo.TabIndex = 27;
			this.destinationCombo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.destinationCombo_KeyPress);
			this.destinationCombo.SelectedIndexChanged += new System.EventHandler(this.destinationChange);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(184, 2);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "iPod Playlist:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// axQTControl1
			// 
			this.axQTControl1.Enabled = true;
			this.axQTControl1.Location = new System.Drawing.Point(168, 80);
			this.axQTControl1.Name = "axQTControl1";
			this.axQTControl1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axQTControl1.OcxState")));
			this.axQTControl1.Size = new System.Drawing.Size(264, 20);
			this.axQTControl1.TabIndex = 13;
			this.axQTControl1.QTEvent += new AxQTOControlLib._IQTControlEvents_QTEventEventHandler(this.axQTControl1_QTEvent);
			this.axQTControl1.Enter += new System.EventHandler(this.axQTControl1_Enter);
			// 
			// trackNameLabel
			// 
			this.trackNameLabel.Location = new System.Drawing.Point(80, 32);
			this.trackNameLabel.Name = "trackNameLabel";
			this.trackNameLabel.Size = new System.Drawing.Size(440, 16);
			this.trackNameLabel.TabIndex = 15;
			this.trackNameLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// trackAlbumLabel
			// 
			this.trackAlbumLabel.Location = new System.Drawing.Point(80, 48);
			this.trackAlbumLabel.Name = "trackAlbumLabel";
			this.trackAlbumLabel.Size = new System.Drawing.Size(440, 16);
			this.trackAlbumLabel.TabIndex = 16;
			this.trackAlbumLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// trackArtistLabel
			// 
			this.trackArtistLabel.Location = new System.Drawing.Point(80, 64);
			this.trackArtistLabel.Name = "trackArtistLabel";
			this.trackArtistLabel.Size = new System.Drawing.Size(440, 16);
			this.trackArtistLabel.TabIndex = 17;
			this.trackArtistLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// copyProgressLabel
			// 
			this.copyProgressLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.copyProgressLabel.Location = new System.Drawing.Point(560, 48);
			this.copyProgressLabel.Name = "copyProgressLabel";
			this.copyProgressLabel.Size = new System.Drawing.Size(192, 16);
			this.copyProgressLabel.TabIndex = 8;
			this.copyProgressLabel.Text = "Track Copy Progress";
			this.copyProgressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.copyProgressLabel.Visible = false;
			// 
			// statusBar1
			// 
			this.statusBar1.Location = new System.Drawing.Point(0, 453);
			this.statusBar1.Name = "statusBar1";
			this.statusBar1.Size = new System.Drawing.Size(760, 16);
			this.statusBar1.TabIndex = 27;
			// 
			// PodLiftForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.ClientSize = new System.Drawing.Size(760, 469);
			this.Controls.Add(this.statusBar1);
			this.Controls.Add(this.trackArtistLabel);
			this.Controls.Add(this.trackAlbumLabel);
			this.Controls.Add(this.trackNameLabel);
			this.Controls.Add(this.axQTControl1);
			this.Controls.Add(this.copyProgressLabel);
			this.Controls.Add(this.copyProgressBar);
			this.Controls.Add(this.trackListView);
			this.Controls.Add(this.transferButton);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.c1MainMenu1);
			this.ForeColor = System.Drawing.Color.DarkGreen;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "PodLiftForm";
			this.Text = "PodLift";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.PodLiftForm_OnClosing);
			this.Load += new System.EventHandler(this.WinForm_Load);
			this.c1MainMenu1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.c1CommandHolder1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.axQTControl1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
        /// </summary>
		[STAThread]
		static void Main() {
			// Checks the installed QuickTime version before building the form, because the
			// constructor loads the QuickTime control.
			try {
				// Reads from HKLM; a missing key leaves the version at 0 and the app refuses to
				// start.
				Microsoft.Win32.RegistryKey skey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Apple Computer, Inc.\\QuickTime"); //WinVersion
				// Defaults to 0 so that a missing key or a missing value both fail the check
				// below.
				int i = 0;
				if  (skey != null) {
					// The value is cast to int; a value of another type throws and ends in the
					// generic error message below.
					i = (int) skey.GetValue("WinVersion", 0);
				}
				
				// Values below 117440512 get the message that QuickTime 7 or higher is needed.
				if (i >= 117440512) {
					Application.Run(new PodLiftForm());
				} else {
					// No form is created on this path, so the app ends once the message is closed.
					System.Windows.Forms.MessageBox.Show("PodLift requires Apple QuickTime 7 or higher.", null, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
				}
			} catch(Exception e) {
				// Catches the stage exceptions rethrown by the constructor as well as any error
				// from the message loop, shows the message, and lets Main return.
				System.Windows.Forms.MessageBox.Show("PodLift has encountered an error and will now terminate.\n\n" + e.Message, "PodLift Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
			}
		}//Main

		/// <summary>
		/// Attached to Load but empty; all setup happens in the constructor.
		/// </summary>
		private void WinForm_Load(object sender, System.EventArgs e) {
		}//WinForm_Load

		/// <summary>
		/// Used for artist and album folder names and for each part of a file name; it only
		/// replaces characters and never shortens the text.
		/// </summary>
		public static string strToFname(string s) {
			//replace characters that are not allowed in file and directory names
			s = s.Replace('/', '_');
			// Each of the nine characters becomes an underscore, e.g. "AC/DC: Live?" becomes
			// "AC_DC_ Live_".
			s = s.Replace('\\', '_');
			s = s.Replace(':', '_');
			s = s.Replace('*', '_');
			s = s.Replace('?', '_');
			s = s.Replace('"', '_');
			s = s.Replace('<', '_');
			s = s.Replace('>', '_');
			s = s.Replace('|', '_');
			// Other characters pass through unchanged, including trailing spaces and dots.
			return s;
		}

		/// <summary>
		/// Touching a property of the library playlist is enough to make the COM call fail when
		/// iTunes is busy or has a dialog open.
		/// </summary>
		private bool checkForiTunes() {
			//checks for iTunes server availability
			try {
				//this is the recommended way of checking from their site
				theiTunesApp.LibraryPlaylist.GetType();
			} catch {
				// Any exception counts as unavailable; the cause is not passed back.
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns true once iTunes answers and false only if the user picks Cancel; it loops for
		/// as long as the user keeps picking Retry.
		/// </summary>
		private bool isReadyiTunes() {
			//to be used whenever iTunes must be available
			DialogResult userChoice = DialogResult.Retry;
			// Starting with Retry makes the first failed check show a prompt, and a working iTunes
			// skips the loop entirely.
			while (! checkForiTunes() && userChoice != DialogResult.Cancel) {
				// During startup the loading window is topmost, so it is lowered for the prompt
				// and then brought back to the front afterwards.
				if (loadingForm.Visible) {
					loadingForm.TopMost = false;
					userChoice = MessageBox.Show(this, "Itunes returned an error.  Make sure that no dialog boxes\nare open in iTunes and that iTunes is not busy.", null, MessageBoxButtons.RetryCancel, MessageBoxIcon.Stop);
					loadingForm.Hide();
					loadingForm.TopMost = true;
					loadingForm.Show();
				} else {
					userChoice = MessageBox.Show(this, "Itunes returned an error.  Make sure that no dialog boxes\nare open in iTunes and that iTunes is not busy.", null, MessageBoxButtons.RetryCancel, MessageBoxIcon.Stop);
				}
			}
			// Cancel is the only way out of the loop other than success, so this result always
			// matches what the user chose.
			if (userChoice == DialogResult.Cancel) {
				return false;
			}
			return true;
		}

		/// <summary>
		/// Runs destinationPlaylist_Update first, which may prompt to create a playlist. An empty
		/// name means the library playlist. Otherwise the result is the library playlist, a user
		/// playlist that is neither smart nor special, or null.
		/// </summary>
		private IITPlaylist getDestinationPlaylistObject() {
			// May show a create-playlist prompt and change destinationPlaylist before the lookup
			// below.
			destinationPlaylist_Update();
			//returns a pointer to the selected playlist object
			//or null if it cannot be found
			IITPlaylist retVal = null;
			// Any COM error during the search is rethrown with one generic message.
			try {
				// An empty name maps to the library playlist with no name lookup at all.
				if (destinationPlaylist == "") {
					retVal = theiTunesApp.LibraryPlaylist;
				} else {
					// The name lookup can return a playlist of another kind, which is why the kind
					// checks and the full scan below follow.
					retVal = theiTunesApp.LibrarySource.Playlists.get_ItemByName(destinationPlaylist);
					// Null means no playlist has that name, so the scan is skipped.
					if (retVal == null) {
						return retVal;
					}
					// A library playlist reached by name is accepted as it is.
					if (retVal.Kind == ITPlaylistKind.ITPlaylistKindLibrary) {
						return retVal;
					}
					// The cast is valid only after the kind check; user playlists expose
					// SpecialKind and Smart.
					if (retVal.Kind == ITPlaylistKind.ITPlaylistKindUser) {
						IITUserPlaylist castPlaylist = (IITUserPlaylist) retVal;
						// A smart or special playlist with this name is rejected here, and the
						// scan below looks for a plain playlist with the same name.
						if (castPlaylist.SpecialKind == ITUserPlaylistSpecialKind.ITUserPlaylistSpecialKindNone && castPlaylist.Smart == false) {
							//return the object only if it is a user-defined, non-smart, non "Party Shuffle" playlist
							return retVal;
						}
					}
					// COM collections here are indexed from 1 to Count inclusive; the first plain
					// user playlist with an exactly matching name is returned.
					for (int i = 1; i <= theiTunesApp.LibrarySource.Playlists.Count; i++) {
						retVal = theiTunesApp.LibrarySource.Playlists.get_Item(i);
						// Only user playlists are taken here, so a library playlist with the same
						// name is not matched again.
						if (retVal.Name == destinationPlaylist && retVal.Kind == ITPlaylistKind.ITPlaylistKindUser) {
							IITUserPlaylist castPlaylist = (IITUserPlaylist) retVal;
							if (castPlaylist.SpecialKind == ITUserPlaylistSpecialKind.ITUserPlaylistSpecialKindNone && castPlaylist.Smart == false) {
								//return the object only if it is a user-defined, non-smart, non "Party Shuffle" playlist
								return retVal;
							}
						}
					}
					// no plain user playlist has that name
					retVal = null;
				}
			} catch {
				// Errors from destinationPlaylist_Update are raised before this try block and are
				// not wrapped.
				throw(new Exception("Error searching iTunes playlists."));
			}
			
			// Reached with the library playlist for an empty name, or with null when nothing
			// matched.
			return retVal;
		}

		

		/// <summary>
		/// Wired to SelectedIndexChanged but empty; nothing tracks the selection.
		/// </summary>
		private void trackListView_SelectedIndexChanged(object sender, System.EventArgs e) {
		
		}

		/// <summary>
		/// Each change of the source playlist rebuilds the whole list.
		/// </summary>
		private void sourcePlaylistDropList_SelectedIndexChanged(object sender, System.EventArgs e) {
			initializeListView();
		}

		

		/// <summary>
		/// Wired to the player's Enter event but empty.
		/// </summary>
		private void axQTControl1_Enter(object sender, System.EventArgs e) {
		
		}

		/// <summary>
		/// Plays only the first selected row, and plays a copy so the player never holds the file
		/// on the iPod.
		/// </summary>
		private void listView_DoubleClick(object sender, System.EventArgs e) {
			if (trackListView.SelectedItems.Count > 0) {
				// Creates and deletes a temp file to get a unique base name, then adds the source
				// extension.
				string newTempFilename = Path.GetTempFileName();
				File.Delete(newTempFilename);
				// The last four characters of the source path are used as the extension, e.g.
				// "...\ABCD.m4a" gives ".m4a"; QuickTime may use it to choose a decoder.
				newTempFilename += trackListView.SelectedItems[0].SubItems[pathColNo].Text.Substring(trackListView.SelectedItems[0].SubItems[pathColNo].Text.Length-4);
				// The current URL is kept so the code below can tell whether the player accepted
				// the new file.
				string oldTempFilename = axQTControl1.URL;
				try {
					// Overwrite is allowed in case the unique name already exists; on failure the
					// method returns before the player is touched.
					File.Copy(trackListView.SelectedItems[0].SubItems[pathColNo].Text, newTempFilename, true);
				} catch {
					MessageBox.Show(this, "Error copying temporary play file.", null, MessageBoxButtons.OK, MessageBoxIcon.Stop);
					return;
				}
				// Setting URL loads the new file; if the player does not take it, URL still equals
				// oldTempFilename.
				axQTControl1.URL = newTempFilename;
				
				// On a real change, the labels are updated and the previous temp file is given up;
				// otherwise the new copy is removed instead.
				if (axQTControl1.URL != oldTempFilename) {
					axQTControl1.AutoPlay = "true";
					//populate track information
					trackNameLabel.Text = trackListView.SelectedItems[0].SubItems[titleColNo].Text;
					trackAlbumLabel.Text = trackListView.SelectedItems[0].SubItems[albumColNo].Text;
					trackArtistLabel.Text = trackListView.SelectedItems[0].SubItems[artistColNo].Text;

					//create tool tips for info
					toolTip1.SetToolTip(trackNameLabel, trackListView.SelectedItems[0].SubItems[titleColNo].Text + "\n" + trackListView.SelectedItems[0].SubItems[albumColNo].Text + "\n" + trackListView.SelectedItems[0].SubItems[artistColNo].Text);
					toolTip1.SetToolTip(trackAlbumLabel, trackListView.SelectedItems[0].SubItems[titleColNo].Text + "\n" + trackListView.SelectedItems[0].SubItems[albumColNo].Text + "\n" + trackListView.SelectedItems[0].SubItems[artistColNo].Text);
					toolTip1.SetToolTip(trackArtistLabel, trackListView.SelectedItems[0].SubItems[titleColNo].Text + "\n" + trackListView.SelectedItems[0].SubItems[albumColNo].Text + "\n" + trackListView.SelectedItems[0].SubItems[artistColNo].Text);

					// The old file can be deleted only after the player has moved to the new one;
					// it may be the startup copy of the bundled audio.
					try {
						File.Delete(playerTempFileName);
					} catch (Exception ex) {
						MessageBox.Show(this, "Error deleting temporary play file.\n\n" + ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
					// From here on this temp file belongs to the player until the next track, the
					// eject or closing.
					playerTempFileName = newTempFilename;
				} else {
					// The player kept its old file, so the unused copy is removed to avoid leaving
					// temp files behind.
					try {
						File.Delete(newTempFilename);
					} catch (Exception ex) {
						MessageBox.Show(this, "Error deleting temporary play file.\n\n" + ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Stop);
					}
				}
			}
		}//play selected tracks


		/// <summary>
		/// Copies each selected row in display order, optionally to disk, then optionally into the
		/// iTunes destination playlist.
		/// </summary>
		private void transferButton_Click(object sender, System.EventArgs e) {
			// Adding to iTunes is requested but iTunes did not load, so nothing is copied; the
			// user must change settings first.
			if (settingsForm.AddToiTunes & thereIsNoiTunes) {
				MessageBox.Show(this, "Itunes was not loaded when PodLift started.  You may only copy tracks to\nyour hard drive.  Please change your settings accordingly.", null, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			
			// The wait cursor, the disabled button and the visible progress controls are all reset
			// on every exit path below.
			this.Cursor = Cursors.WaitCursor;
			transferButton.Enabled = false;
			copyProgressBar.Minimum = 0;
			// The progress maximum is the selection count, and Value is set to i+1 for each track
			// that exists.
			copyProgressBar.Maximum = trackListView.SelectedItems.Count;
			copyProgressBar.Visible = true;
			copyProgressLabel.Show();
			copyProgressLabel.Refresh();
			trackListView.Focus();
			trackListView.Refresh();

			//prepare to use UserPlaylist object
			IITPlaylist destinationIITPlaylist = null;
			
			
			//choose our destination playlist
			if (settingsForm.AddToiTunes & ! thereIsNoiTunes) {
				//make sure that iTunes is available
				DialogResult userChoice = DialogResult.Retry;
				// The same Retry/Cancel check as isReadyiTunes, without the loading-window
				// handling, since the window is closed by now.
				while (! checkForiTunes() && userChoice != DialogResult.Cancel) {
					userChoice = MessageBox.Show(this, "Itunes returned an error.  Make sure that no dialog boxes\nare open in iTunes and that iTunes is not busy.", null, MessageBoxButtons.RetryCancel, MessageBoxIcon.Stop);
				}
				// Cancel here undoes the UI setup and returns before any file is touched.
				if (userChoice == DialogResult.Cancel) {
					this.Cursor = Cursors.Default;
					copyProgressBar.Value = 0;
					transferButton.Enabled = true;
					copyProgressBar.Visible = false;
					copyProgressLabel.Visible = false;
					return;
				}
				//iTunes has been verified
				destinationIITPlaylist = getDestinationPlaylistObject();
				// Null means no plain user playlist with the chosen name exists, so the run stops
				// before copying anything.
				if (destinationIITPlaylist == null) {
					//playlist is no longer available
					MessageBox.Show(this, "The destination playlist no longer exists. Please choose another destination playlist.", null, MessageBoxButtons.OK, MessageBoxIcon.Stop);
					//cancel copy
					this.Cursor = Cursors.Default;
					copyProgressBar.Value = 0;
					transferButton.Enabled = true;
					copyProgressBar.Visible = false;
					copyProgressLabel.Visible = false;
					return;
				}
			}

			// Break stops the whole run (missing file, copy error, iTunes error, Cancel); continue
			// skips only the current track, when a rename is declined.
			for (int i = 0; i < trackListView.SelectedItems.Count; i++) {
					
				//make sure file exists
				string oldFilename = trackListView.SelectedItems[i].SubItems[pathColNo].Text;
				// A missing source file is taken to mean the iPod has gone and ends the run;
				// earlier tracks stay copied.
				if (File.Exists(oldFilename)) {		
					// Progress is updated only for tracks whose file exists, before any work on
					// that track.
					copyProgressBar.Value = i+1;
					copyProgressLabel.Text = String.Format("Copying {0} of {1}", i+1, trackListView.SelectedItems.Count);
					copyProgressLabel.Refresh();
					copyProgressBar.Refresh();
					this.Refresh();
					
					// iTunes is checked again for each track so the user can fix a busy iTunes
					// mid-run; Cancel ends the run.
					if (settingsForm.AddToiTunes & ! thereIsNoiTunes) {
						//make sure iTunes is available
						DialogResult userChoice;
						// Loops while the user picks Retry; a successful check sets OK and leaves
						// the loop.
						do {
							try {
								//this is the recommended way of checking from their site
								theiTunesApp.LibraryPlaylist.GetType();
								userChoice = DialogResult.OK;
							} catch {
								userChoice = MessageBox.Show(this, "Itunes returned an error.  Make sure that no dialog boxes\nare open in iTunes and that iTunes is not busy.\n\n", null, MessageBoxButtons.RetryCancel, MessageBoxIcon.Stop);
							}
						} while (userChoice == DialogResult.Retry);
						// Cancel after a failed check stops the whole run rather than skipping
						// this track.
						if (userChoice == DialogResult.Cancel) {
							break;
						}
					}
						
					//make a local copy of the file, if indicated
					if (settingsForm.CopyFiles) {
						// Becomes true when the target name is taken, and false again only if the
						// user agrees to the numbered name.
						bool userCancel = false;
						string newFilename;
						// Starts from the configured folder; artist and album subfolders may be
						// added below.
						string destinationDir = settingsForm.Destination;
						string constructedFilename = "";
						// The artist and album are cleaned and, when too long, cut so that the
						// folder path stays within about 245 characters.
						if (settingsForm.CreateDirectories) {
							//make sure the path isn't too long
							string artist = strToFname(trackListView.SelectedItems[i].SubItems[artistColNo].Text);
							string album = strToFname(trackListView.SelectedItems[i].SubItems[albumColNo].Text);
							// Example: a 200-character folder with a 40-character artist and
							// 30-character album gives 270 > 245, so the artist is cut to
							// 240-200-1 = 39 characters.
							if (destinationDir.Length + artist.Length + album.Length > 245) {
								//long destination path
								int len = 240 - destinationDir.Length - 1;
								// Cutting the artist first leaves the album whatever room is left.
								if (artist.Length > len) {
									artist = artist.Substring(0, len);
								}
								// Continuing the example, the album gets 245-200-39-2 = 4
								// characters, so folder, two separators, artist and album come to
								// 245 characters.
								len = 245 - destinationDir.Length - artist.Length - 2;
								if (album.Length > len) {
									album = album.Substring(0, len);
								}
							}
							//no problem with file length, we're okay to make our directories
							destinationDir += "\\" + artist + "\\" + album;
						}
						//make the file name
						if (settingsForm.FNameFields.TrackNum) {
							// The track number is padded to three digits, e.g. "7" becomes "007",
							// so files sort in track order.
							constructedFilename += strToFname(trackListView.SelectedItems[i].SubItems[trackColNo].Text.PadLeft(3,'0'));
						}
						// Parts are joined with " - " in the order number, artist, album, title,
						// e.g. "007 - Artist - Album - Title"; only the parts enabled in the
						// settings are used.
						if (settingsForm.FNameFields.Artist) {
							if (constructedFilename.Length > 0) {
								constructedFilename += " - ";
							}
							constructedFilename += strToFname(trackListView.SelectedItems[i].SubItems[artistColNo].Text);
						}
						
						if (settingsForm.FNameFields.Album) {
							if (constructedFilename.Length > 0) {
								constructedFilename += " - ";
							}
							constructedFilename += strToFname(trackListView.SelectedItems[i].SubItems[albumColNo].Text);
						}
						if (settingsForm.FNameFields.Title) {
							if (constructedFilename.Length > 0) {
								constructedFilename += " - ";
							}
							constructedFilename += strToFname(trackListView.SelectedItems[i].SubItems[titleColNo].Text);
						}
						// The name is cut so that folder plus name is at most 250 characters
						// before the separator and extension are added; with the 245-character
						// folder above, only 5 characters remain.
						if (destinationDir.Length + constructedFilename.Length > 250) {
							constructedFilename = constructedFilename.Substring(0, 250 - destinationDir.Length);
						}
											
						// The extension is still missing here; it is added after the clash check,
						// which tests each candidate with the extension appended.
						newFilename = destinationDir + "\\" + constructedFilename;
						
						// On a name clash a counter goes between the name and the extension:
						// "Song.mp3" becomes "Song0.mp3", then "Song1.mp3", until the name is
						// free. The user is then asked, and on Cancel the track is skipped, in
						// iTunes too.
						if (File.Exists(newFilename + trackListView.SelectedItems[i].SubItems[pathColNo].Text.Substring(trackListView.SelectedItems[i].SubItems[pathColNo].Text.Length-4))) {
							// A clash is recorded first, and the user is asked about it only after
							// the free name has been found.
							userCancel = true;
							string copyFilename = newFilename;
							int j = 0;
							// Each try replaces the counter on the saved base name rather than
							// adding to the last try, so the names go "Song0", "Song1", and not
							// "Song01".
							while (File.Exists(newFilename + trackListView.SelectedItems[i].SubItems[pathColNo].Text.Substring(trackListView.SelectedItems[i].SubItems[pathColNo].Text.Length-4))) {
								// Base names that end in a digit can give a name like "Track10"
								// for "Track1" with counter 0.
								newFilename = copyFilename + j.ToString();
								j++;
							}
						}
						// The four-character extension of the source path is added in every case,
						// clash or not.
						newFilename += trackListView.SelectedItems[i].SubItems[pathColNo].Text.Substring(trackListView.SelectedItems[i].SubItems[pathColNo].Text.Length-4);

						// OK accepts the numbered name; Cancel skips this track, so it is neither
						// copied nor added to iTunes.
						if (userCancel) {
							if (MessageBox.Show(this, "A file with this name already exists.  Create a new (similar) file name?", null, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK) {
								userCancel = false;
							}
						}
						
						// Missing folders are created, including artist and album levels, just
						// before the copy.
						try {
							if (! userCancel) {
								if (! Directory.Exists(destinationDir)) {
									Directory.CreateDirectory(destinationDir);
								}
								// Copy without overwrite; the clash search above has already
								// chosen a free name.
								File.Copy(oldFilename, newFilename);
							} //path check
						} catch (Exception f) {
							MessageBox.Show(this, "There was an error copying the file.\n\n" + f.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Stop);
							// A failed copy ends the whole run, not just this track.
							break;
						}
						// Skipping here keeps a declined track out of iTunes as well as off the
						// disk.
						if (userCancel) {
							continue;
						}
						// From here on iTunes is given the new copy instead of the iPod file;
						// without CopyFiles it gets the iPod path.
						oldFilename = newFilename;
					} //copyFiles

					

					//next determine whether we are adding file to iTunes
					if (settingsForm.AddToiTunes) {
						// The early return at the top means this branch is always taken when
						// AddToiTunes is set.
						if (! thereIsNoiTunes) {
							try {
								//whichever destination is indicated
								if (destinationIITPlaylist.Kind == ITPlaylistKind.ITPlaylistKindLibrary) {
									//cast to ITLibraryPlaylist
									IITLibraryPlaylist destinationIITLibraryPlaylist = (IITLibraryPlaylist) destinationIITPlaylist;
									// The library and user playlist types each have their own
									// AddFile, so the playlist is cast by its Kind first.
									destinationIITLibraryPlaylist.AddFile(oldFilename);
								} else if (destinationIITPlaylist.Kind == ITPlaylistKind.ITPlaylistKindUser) {
									//cast to ITUserPlaylist
									IITUserPlaylist destinationIITUserPlaylist = (IITUserPlaylist) destinationIITPlaylist;
									destinationIITUserPlaylist.AddFile(oldFilename);
								} else {
									// Any other kind is raised as an error, so the catch below
									// stops the run with the usual message.
									throw(new Exception("Unknown destination playlist type."));
								}
							} catch (Exception f) {
								MessageBox.Show(this, "Itunes returned an error.  Copy aborted.\n\n" + f.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Stop);
								// An iTunes error ends the run; files already copied to disk stay
								// there.
								break;
							}
						} else {
							//no compatible iTunes was found
							if (i == 0) {
								// Shown once, for the first track only, instead of once per track.
								MessageBox.Show(this, "No compatible version of iTunes was found.\nTracks will not be added to iTunes library.", null, MessageBoxButtons.OK, MessageBoxIcon.Stop);
							}
						}
					} //addToiTunes
					
				} else {
					//pathChecker handler
					MessageBox.Show(this, "The file was not found.  Has your iPod been disconnected?", null, MessageBoxButtons.OK, MessageBoxIcon.Stop);
					// Ending here keeps the run from going on through every remaining selected row
					// while the iPod is missing.
					break;
				}
			} //i
			// Shared cleanup for every path that leaves the loop, whether it finished or stopped
			// with break.
			this.Cursor = Cursors.Default;
			copyProgressBar.Value = 0;
			transferButton.Enabled = true;
			copyProgressBar.Visible = false;
			copyProgressLabel.Visible = false;
		} //transferButton_Click


		private void c1CommandHolder1_LayoutLoad(object sender, System.EventArgs e) {
		
		}


		/// <summary>
		/// The bundled file plays while the About box is open, and the previous URL is restored
		/// when it closes.
		/// </summary>
		private void aboutMenuItem_Click(object sender, C1.Win.C1Command.ClickEventArgs e) {
			//store current track
			string oldURL = axQTControl1.URL;
			// The bundled file is played from the base directory itself, not through a temp copy,
			// so nothing needs deleting afterwards.
			axQTControl1.URL = AppDomain.CurrentDomain.BaseDirectory + "\\" + DEFAULT_MP3;
			axQTControl1.AutoPlay = "true";
			aboutForm.ShowDialog();
			// Restoring the URL loads the previous track again; AutoPlay is still "true".
			axQTControl1.URL = oldURL;
		}//displayAbout

		private void fileMenu_Click(object sender, C1.Win.C1Command.ClickEventArgs e) {
		
		}//fileMenu_Click

		/// <summary>
		/// The dialog is modal; the settings it returns take effect on the next copy.
		/// </summary>
		private void settingsMenuItem_Click(object sender, C1.Win.C1Command.ClickEventArgs e) {
			settingsForm.ShowDialog();
			// The iTunes controls follow the setting as it stands after the dialog closes, and
			// stay disabled without iTunes.
			copyPlaylistMenuItem.Enabled = settingsForm.AddToiTunes && ! thereIsNoiTunes; 
			destinationCombo.Enabled = settingsForm.AddToiTunes && ! thereIsNoiTunes;
			itunesPlaylistLabel.Enabled = settingsForm.AddToiTunes && ! thereIsNoiTunes;
			// The destination list, filled at load only while adding to iTunes is on, is filled
			// now.
			if (! thereIsNoiTunes && settingsForm.AddToiTunes) {
				// Reloads the destination list through the same handler as the menu item, which
				// asks first whether iTunes is ready.
				reloadItunesPlaylistsMenuItem_Click(null, null);
			}
		}

		/// <summary>
		/// Selects every row so the copy handlers see them all; copyPlaylistButton_Click depends on
		/// this.
		/// </summary>
		private void selectAllMenuItem_Click(object sender, C1.Win.C1Command.ClickEventArgs e) {
			for (int i = 0; i < trackListView.Items.Count; i++) {
				trackListView.Items[i].Selected = true;
				// Focus keeps the selection highlighted and makes it the active control.
				trackListView.Focus();
			}
		}

		/// <summary>
		/// Reads the iPod database again, fills the source playlist combo and the list, and reloads
		/// the iTunes destination playlists.
		/// </summary>
		private void reloadMenuItem_Click(object sender, C1.Win.C1Command.ClickEventArgs e) {
			this.Cursor = Cursors.WaitCursor;
			this.Refresh();
			try {
				// The MusicLibrary constructor without arguments finds and reads the iPod itself;
				// its errors are shown by the catch below.
				theLibrary = new MusicLibrary();
				sourcePlaylistDropList.Items.Clear();
				for (int i = 0; i < theLibrary.PlaylistList.Count; i++) {
					sourcePlaylistDropList.Items.Add(((Playlist) theLibrary.PlaylistList[i]).name);
				}
				// Selecting index 0 may already rebuild the list through SelectedIndexChanged, and
				// initializeListView then rebuilds it once more.
				sourcePlaylistDropList.SelectedIndex = 0;
				initializeListView();

				// The status line counts the tracks of the first playlist only.
				int numTrax = ((Playlist) theLibrary.PlaylistList[0]).trackList.Count;
				statusBar1.Text = "There are " + numTrax + " tracks on iPod \"" + theLibrary.iPodName + "\".";
				statusBar1.Refresh();
			} catch (Exception ex) {
				// The loading window is lowered only while it is on screen, i.e. during startup.
				if (loadingForm != null && loadingForm.Visible) {
					loadingForm.TopMost = false;
				}
				MessageBox.Show(ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Stop);	
				if (loadingForm != null && loadingForm.Visible) {
					loadingForm.Hide();
					loadingForm.TopMost = true;
					loadingForm.Show();
				}
			}
			
			// This part is outside the try block, so its exception reaches the caller; at startup
			// that ends the app with the database error.
			if (! thereIsNoiTunes && settingsForm.AddToiTunes) {
				//populate destinationCombo
				if (isReadyiTunes()) {
					destinationComboReset();
				} else {
					// Raised only when the user cancels the iTunes retry prompt.
					throw(new Exception("iTunes playlist information could not be loaded."));
				}
			}
			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Same work as the button; the null event arguments are not read by transferButton_Click.
		/// </summary>
		private void copyMenuItem_Click(object sender, C1.Win.C1Command.ClickEventArgs e) {
			transferButton_Click(sender, null);
		}

		private void exitMenuItem_Click(object sender, C1.Win.C1Command.ClickEventArgs e) {
			this.Close();
		}

		private void c1ContextMenu1_Click(object sender, C1.Win.C1Command.ClickEventArgs e) {
		
		}

		private void axQTControl1_QTEvent(object sender, AxQTOControlLib._IQTControlEvents_QTEventEvent e) {
		
		}

		/// <summary>
		/// Uses the double-click handler, which plays the first selected row.
		/// </summary>
		private void playSongMenuItem_Click(object sender, C1.Win.C1Command.ClickEventArgs e) {
			listView_DoubleClick(null, null);	
		}

		/// <summary>
		/// Finds the iTunes source that is an iPod with the same name as the loaded library, ejects
		/// it and clears the track display.
		/// </summary>
		private void ejectMenuItem_Click(object sender, C1.Win.C1Command.ClickEventArgs e) {
			IITSourceCollection sourceCollection;
			IITSource source = null;
			if (! thereIsNoiTunes) {
				try {
					sourceCollection = theiTunesApp.Sources;
					
					// Sources are indexed from 1; source is left non-null only when the loop stops
					// on a match.
					for (int i = 1; i <= sourceCollection.Count; i++) {
						source = sourceCollection[i];
						// Both kind and name must match; every other source is set back to null so
						// a mismatch at the end leaves null.
						if (source.Kind == ITSourceKind.ITSourceKindIPod) {
							if (source.Name == theLibrary.iPodName) {
								break;
							} else {
								source = null;
							}
						} else {
							source = null;
						}
					}

					// Null means no connected iPod has the loaded name, e.g. after it has been
					// ejected or unplugged.
					if (source == null) {
						MessageBox.Show(this, "iPod \"" + theLibrary.iPodName + "\" was not found.  Did you already eject or disconnect your iPod?", null, MessageBoxButtons.OK, MessageBoxIcon.Stop);
					} else {
						//first swtich to the default MP3 so that the last track played doesn't lock
						//and prevent eject
						axQTControl1.URL = AppDomain.CurrentDomain.BaseDirectory + "\\" + DEFAULT_MP3;
						
						this.Refresh();
						this.Cursor = Cursors.WaitCursor;
						((IITIPodSource) source).EjectIPod();
						// Only the display is cleared after the eject; theLibrary keeps the old
						// data until a reload.
						trackListView.Clear();
						sourcePlaylistDropList.Items.Clear();
						statusBar1.Text = "";
						trackNameLabel.Text = "";
						trackAlbumLabel.Text = "";
						trackArtistLabel.Text = "";
						toolTip1.SetToolTip(trackNameLabel, "");
						toolTip1.SetToolTip(trackAlbumLabel, "");
						toolTip1.SetToolTip(trackArtistLabel, "");

						this.Refresh();
						this.Cursor = Cursors.Default;
					}
				} catch {
					MessageBox.Show(this, "Itunes returned an error.  Make sure that no dialog boxes\nare open in iTunes and that iTunes is not busy.", null, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				}
			}
		}

		/// <summary>
		/// The help file path is built from the base directory, like the bundled audio file.
		/// </summary>
		private void helpMenuItem_Click(object sender, C1.Win.C1Command.ClickEventArgs e) {
			System.Windows.Forms.Help.ShowHelp(this, AppDomain.CurrentDomain.BaseDirectory + "\\" + DEFAULT_HELP);
		}

		/// <summary>
		/// Creates a new iTunes playlist named after the selected iPod playlist and adds each of
		/// its tracks, copying them to disk first if the settings ask for it.
		/// </summary>
		private void copyPlaylistButton_Click(object sender, System.EventArgs e) {
			// Index 0 is the first entry in the iPod playlist list, which the message treats as
			// the whole iPod.
			if (sourcePlaylistDropList.SelectedIndex == 0) {
					MessageBox.Show(this, "You may not use this method to transfer the entire contents of the iPod\nTo do that, select all and click Copy Tracks.", null, MessageBoxButtons.OK, MessageBoxIcon.Stop);
					return;
			}
			
			
			this.Cursor = Cursors.WaitCursor;
			transferButton.Enabled = false;
			// Selects every row so the loop below walks the whole playlist.
			selectAllMenuItem_Click(null, null);
			copyProgressBar.Minimum = 0;
			copyProgressBar.Maximum = trackListView.SelectedItems.Count;
			copyProgressBar.Visible = true;
			copyProgressLabel.Show();
			copyProgressLabel.Refresh();
			trackListView.Focus();
			trackListView.Refresh();

			//make sure iTunes is available
			if (! thereIsNoiTunes) {
				// Loops while the user picks Retry; Cancel undoes the UI setup and returns.
				DialogResult userChoice;
				do {
					try {
						//this is the recommended way of checking from their site
						theiTunesApp.LibraryPlaylist.GetType();
						userChoice = DialogResult.OK;
					} catch {
						userChoice = MessageBox.Show(this, "Itunes returned an error.  Make sure that no dialog boxes\nare open in iTunes and that iTunes is not busy.\n\n", null, MessageBoxButtons.RetryCancel, MessageBoxIcon.Stop);
					}
				} while (userChoice == DialogResult.Retry);
				if (userChoice == DialogResult.Cancel) {
					this.Cursor = Cursors.Default;
					transferButton.Enabled = true;
					copyProgressBar.Visible = false;
					copyProgressLabel.Visible = false;
					return;
				}
			} else {
				MessageBox.Show(this, "You do not have iTunes installed, or it did not load correctly.", null, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				this.Cursor = Cursors.Default;
				transferButton.Enabled = true;
				copyProgressBar.Visible = false;
				copyProgressLabel.Visible = false;
				return;
			}
			// Refused when adding to iTunes is off, even though iTunes is available.
			if (! settingsForm.AddToiTunes) {
				MessageBox.Show(this, "You have elected not to transfer music into iTunes.  Please change\nyour settings if you want to duplicate this playlist in iTunes.", null, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				this.Cursor = Cursors.Default;
				transferButton.Enabled = true;
				copyProgressBar.Visible = false;
				copyProgressLabel.Visible = false;
				return;
			}

			//cast as user playlist to use addfile
			//create our playlist	
			IITUserPlaylist ourUserPlaylist = (IITUserPlaylist) theiTunesApp.CreatePlaylist(sourcePlaylistDropList.SelectedItem.ToString());

			//iterate through tracks, copying
			for (int i = 0; i < trackListView.SelectedItems.Count; i++) {
					
				//make sure file exists
				string oldFilename = trackListView.SelectedItems[i].SubItems[pathColNo].Text;
				// Same copy and naming steps as transferButton_Click, except that the tracks go
				// into the playlist created before the loop.
				if (File.Exists(oldFilename)) {
					copyProgressBar.Value = i+1;
					copyProgressLabel.Text = String.Format("Copying {0} of {1}", i+1, trackListView.SelectedItems.Count);
					this.Refresh();
					
					if (settingsForm.AddToiTunes & ! thereIsNoiTunes) {
						//make sure iTunes is available
						DialogResult userChoice;
						do {
							try {
								//this is the recommended way of checking from their site
								theiTunesApp.LibraryPlaylist.GetType();
								userChoice = DialogResult.OK;
							} catch {
								userChoice = MessageBox.Show(this, "Itunes returned an error.  Make sure that no dialog boxes\nare open in iTunes and that iTunes is not busy.\n\n", null, MessageBoxButtons.RetryCancel, MessageBoxIcon.Stop);
							}
						} while (userChoice == DialogResult.Retry);
						if (userChoice == DialogResult.Cancel) {
							break;
						}
					}
						
					//make a local copy of the file, if indicated
					if (settingsForm.CopyFiles) {
						bool userCancel = false;
						string newFilename;
						string destinationDir = settingsForm.Destination;
						string constructedFilename = "";
						if (settingsForm.CreateDirectories) {
							//make sure the path isn't too long
							string artist = strToFname(trackListView.SelectedItems[i].SubItems[artistColNo].Text);
							string album = strToFname(trackListView.SelectedItems[i].SubItems[albumColNo].Text);
							if (destinationDir.Length + artist.Length + album.Length > 245) {
								//long destination path
								int len = 240 - destinationDir.Length - 1;
								if (artist.Length > len) {
									artist = artist.Substring(0, len);
								}
								len = 245 - destinationDir.Length - artist.Length - 2;
								if (album.Length > len) {
									album = album.Substring(0, len);
								}
							}
							//no problem with file length, we're okay to make our directories
							destinationDir += "\\" + artist + "\\" + album;
						}
						//make the file name
						if (settingsForm.FNameFields.TrackNum) {
							constructedFilename += strToFname(trackListView.SelectedItems[i].SubItems[trackColNo].Text.PadLeft(3,'0'));
						}
						if (settingsForm.FNameFields.Artist) {
							if (constructedFilename.Length > 0) {
								constructedFilename += " - ";
							}
							constructedFilename += strToFname(trackListView.SelectedItems[i].SubItems[artistColNo].Text);
						}
						
						if (settingsForm.FNameFields.Album) {
							if (constructedFilename.Length > 0) {
								constructedFilename += " - ";
							}
							constructedFilename += strToFname(trackListView.SelectedItems[i].SubItems[albumColNo].Text);
						}
						if (settingsForm.FNameFields.Title) {
							if (constructedFilename.Length > 0) {
								constructedFilename += " - ";
							}
							constructedFilename += strToFname(trackListView.SelectedItems[i].SubItems[titleColNo].Text);
						}
						if (destinationDir.Length + constructedFilename.Length > 250) {
							constructedFilename = constructedFilename.Substring(0, 250 - destinationDir.Length);
						}
											
						newFilename = destinationDir + "\\" + constructedFilename;
						
						if (File.Exists(newFilename + trackListView.SelectedItems[i].SubItems[pathColNo].Text.Substring(trackListView.SelectedItems[i].SubItems[pathColNo].Text.Length-4))) {
							userCancel = true;
							string copyFilename = newFilename;
							int j = 0;
							while (File.Exists(newFilename + trackListView.SelectedItems[i].SubItems[pathColNo].Text.Substring(trackListView.SelectedItems[i].SubItems[pathColNo].Text.Length-4))) {
								newFilename = copyFilename + j.ToString();
								j++;
							}
						}
						newFilename += trackListView.SelectedItems[i].SubItems[pathColNo].Text.Substring(trackListView.SelectedItems[i].SubItems[pathColNo].Text.Length-4);

						if (userCancel) {
							if (MessageBox.Show(this, "A file with this name already exists.  Create a new (similar) file name?", null, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK) {
								userCancel = false;
							}
						}
						
						try {
							if (! userCancel) {
								if (! Directory.Exists(destinationDir)) {
									Directory.CreateDirectory(destinationDir);
								}
								File.Copy(oldFilename, newFilename);
							} //path check
						} catch (Exception f) {
							MessageBox.Show(this, "There was an error copying the file.\n\n" + f.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Stop);
							break;
						}
						if (userCancel) {
							continue;
						}
						oldFilename = newFilename;
					} //copyFiles

					

					//next determine whether we are adding file to iTunes
					if (settingsForm.AddToiTunes) {
						if (! thereIsNoiTunes) {
							try {
								// Each track goes into the playlist just created, not into the
								// destination chosen in the combo.
								ourUserPlaylist.AddFile(oldFilename);
							} catch (Exception f) {
								MessageBox.Show(this, "Itunes returned an error.  Copy aborted.\n\n" + f.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Stop);
								break;
							}
						} else {
							//no compatible iTunes was found
							if (i == 0) {
								MessageBox.Show(this, "No compatible version of iTunes was found.\nTracks will not be added to iTunes library.", null, MessageBoxButtons.OK, MessageBoxIcon.Stop);
							}
						}
					} //addToiTunes
					
				} else {
					//pathChecker handler
					MessageBox.Show(this, "The file was not found.  Has your iPod been disconnected?", null, MessageBoxButtons.OK, MessageBoxIcon.Stop);
					break;
				}
			} //i
			// The destination list is reloaded so the newly created playlist shows in it, even
			// after an early break.
			if (isReadyiTunes()) {
				destinationComboReset();
			}
			this.Cursor = Cursors.Default;
			copyProgressBar.Value = 0;
			transferButton.Enabled = true;
			copyProgressBar.Visible = false;
			copyProgressLabel.Visible = false;
		}

		private void copyPlaylistMenuItem_Click(object sender, C1.Win.C1Command.ClickEventArgs e) {
			copyPlaylistButton_Click(null, null);
		}

		/// <summary>
		/// Refills the destination combo with the library playlist and every plain user playlist,
		/// then selects destinationPlaylist or falls back to the first entry.
		/// </summary>
		private void destinationComboReset() {
			int playlistCount;
			// The count is read before the readiness check, so a busy iTunes can throw here before
			// the user is prompted.
			playlistCount = theiTunesApp.LibrarySource.Playlists.Count;
			destinationCombo.Items.Clear();
			
			// A cancelled prompt throws, leaving the combo empty.
			if (! isReadyiTunes()) {
				throw(new Exception("Unable to read playlist information from iTunes."));
			}
			try {
				IITPlaylist ourPlaylist;
				// COM indexes from 1; the order in the combo follows the order in iTunes.
				for (int i = 1; i <= playlistCount; i++) {
					ourPlaylist = theiTunesApp.LibrarySource.Playlists.get_Item(i);
					if (ourPlaylist.Kind == ITPlaylistKind.ITPlaylistKindLibrary) {
						destinationCombo.Items.Add(ourPlaylist.Name);
					} else if (ourPlaylist.Kind == ITPlaylistKind.ITPlaylistKindUser) {
						IITUserPlaylist castPlaylist = (IITUserPlaylist) ourPlaylist;
						if (castPlaylist.SpecialKind == ITUserPlaylistSpecialKind.ITUserPlaylistSpecialKindNone && castPlaylist.Smart == false) {
							//only load user-defined, non-smart, non "Party Shuffle" playlists
							destinationCombo.Items.Add(ourPlaylist.Name);
						}
					}
				}
			} catch {
				throw(new Exception("Problem loading iTunes UserPlaylists."));
			}
			int destinationComboIndex;
			//find our active playlist item in the list
			destinationComboIndex = destinationCombo.FindStringExact(destinationPlaylist);
			// An exact match for the stored name keeps the user's choice across reloads; otherwise
			// index 0 is used, the first playlist iTunes lists.
			if (destinationComboIndex >= 0) {
				destinationCombo.SelectedIndex = destinationComboIndex;
			} else {
				//select the default playlist if the active one is not on the list
				destinationCombo.SelectedIndex = 0;
			}
			//populate text box
			destinationPlaylist = destinationCombo.SelectedItem.ToString();
		}

		/// <summary>
		/// Keeps destinationPlaylist in step with the combo whenever the selection changes,
		/// including when the code sets it.
		/// </summary>
		private void destinationChange(object sender, System.EventArgs e) {
			destinationPlaylist = destinationCombo.SelectedItem.ToString();
		}

		private void itunesPlaylistLabel_Click(object sender, System.EventArgs e) {
		
		}

		/// <summary>
		/// The player is switched to the bundled file first, so the temp file it holds can be
		/// deleted.
		/// </summary>
		private void PodLiftForm_OnClosing(object sender, System.ComponentModel.CancelEventArgs e) {
			try {
				axQTControl1.URL = AppDomain.CurrentDomain.BaseDirectory + "\\" + DEFAULT_MP3;
				// Failures only show a message; the form still closes.
				File.Delete(playerTempFileName);
			} catch (Exception ex) {
				MessageBox.Show(this, "Error deleting temporary play file.\n\n" + ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// Refills the destination combo only if iTunes answers or the user keeps retrying until it
		/// does.
		/// </summary>
		private void reloadItunesPlaylistsMenuItem_Click(object sender, C1.Win.C1Command.ClickEventArgs e) {
			if (isReadyiTunes()) {
				destinationComboReset();
			}
		}

		/// <summary>
		/// Enter in the editable combo checks the typed name against the list.
		/// </summary>
		private void destinationCombo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
			if (e.KeyChar == '\r') {
				destinationPlaylist_Update();
			}
		}

		/// <summary>
		/// Accepts typed text as the destination: an exact match is selected, an unknown name can
		/// be created in iTunes, and otherwise the previous choice is restored.
		/// </summary>
		private void destinationPlaylist_Update() {
			// SelectAll makes SelectedText equal the whole typed text, so the full entry is read.
			destinationCombo.SelectAll();
			string newPlaylist = destinationCombo.SelectedText;
			//see if our entry matches an existing playlist
			//if not, ask if they want to make a new playlist
			//then reload destinationCombo
			int selectIndex;
			// An exact match needs no iTunes call at all.
			if (destinationCombo.FindStringExact(newPlaylist) >= 0) {
				destinationPlaylist = newPlaylist;
				destinationCombo.SelectedIndex = destinationCombo.FindStringExact(newPlaylist);
				destinationCombo.SelectAll();
			} else {
				// On No, destinationPlaylist keeps its old value and the steps below select that
				// old entry again; e.g. typing "Road" and answering No returns to the previous
				// playlist.
				if (MessageBox.Show(this, "iTunes Playlist \"" + newPlaylist + "\" doesn't exist.\n\nDo you want to create it?", null, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
					if (isReadyiTunes()) {
						try {
							// After creation the list is reloaded so the new name can be found and
							// selected below.
							theiTunesApp.CreatePlaylist(newPlaylist);
							destinationPlaylist = newPlaylist;
							destinationComboReset();
						} catch {
							throw (new Exception("Error creating iTunes playlist."));
						}
					}
				}
			}
			// Selects the stored name when it is in the list, otherwise the first entry, so the
			// combo never keeps unmatched typed text.
			if ((selectIndex = destinationCombo.FindStringExact(destinationPlaylist)) >= 0) {
				destinationCombo.SelectedIndex = selectIndex;
			} else {
				destinationCombo.SelectedIndex = 0;
			}
			// The final name always comes from a real combo entry, which
			// getDestinationPlaylistObject then looks up.
			destinationPlaylist = destinationCombo.SelectedItem.ToString();
			destinationCombo.SelectAll();
		}

		/// <summary>
		/// Loads the database from a chosen drive: the user picks when several iPods are connected,
		/// otherwise the single detected drive is used.
		/// </summary>
		private void loadiPodDBMenuItem_Click(object sender, C1.Win.C1Command.ClickEventArgs e) {
			//identify iPod
			string newDrive;
			iPodDriveForm newiPodDrive = new iPodDriveForm();
			// With more than one iPod the user chooses in a dialog; a null Drive means the dialog
			// was cancelled.
			if (newiPodDrive.multipleiPods()) {
				//user will have to choose
				newiPodDrive.ShowDialog();
				// Drive is read after the modal dialog closes.
				newDrive = newiPodDrive.Drive;
				
				//he clicked CANCEL
				if (newDrive == null) {
					return;
				}
			} else {
				//just use the only loaded iPod
				newDrive = MusicLibrary.findIpodDrive();
				// Null from findIpodDrive means no iPod was detected, so nothing is reloaded.
				if (newDrive == null) {
					MessageBox.Show(this, "No iPod was found!", null, MessageBoxButtons.OK, MessageBoxIcon.Stop);
					return;
				}
			}
				
				

			this.Cursor = Cursors.WaitCursor;
			this.Refresh();
			try {
				// Same steps as reloadMenuItem_Click, except the library is read from the chosen
				// drive.
				theLibrary = new MusicLibrary(newDrive);
				sourcePlaylistDropList.Items.Clear();
				for (int i = 0; i < theLibrary.PlaylistList.Count; i++) {
					sourcePlaylistDropList.Items.Add(((Playlist) theLibrary.PlaylistList[i]).name);
				}
				sourcePlaylistDropList.SelectedIndex = 0;
				initializeListView();

				int numTrax = ((Playlist) theLibrary.PlaylistList[0]).trackList.Count;
				statusBar1.Text = "There are " + numTrax + " tracks on iPod \"" + theLibrary.iPodName + "\".";
				statusBar1.Refresh();
			} catch (Exception ex) {
				if (loadingForm != null && loadingForm.Visible) {
					loadingForm.TopMost = false;
				}
				MessageBox.Show(ex.Message, null, MessageBoxButtons.OK, MessageBoxIcon.Stop);	
				if (loadingForm != null && loadingForm.Visible) {
					loadingForm.Hide();
					loadingForm.TopMost = true;
					loadingForm.Show();
				}
			}
			
			// Outside the try block: cancelling the iTunes prompt throws out of this menu handler.
			if (! thereIsNoiTunes && settingsForm.AddToiTunes) {
				//populate destinationCombo
				if (isReadyiTunes()) {
					destinationComboReset();
				} else {
					throw(new Exception("iTunes playlist information could not be loaded."));
				}
			}
			this.Cursor = Cursors.Default;

		}
	}
}
