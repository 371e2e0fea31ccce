/*
 * Holds the copy and import options that the rest of the program reads through read-only
 * properties, backed by Name=Value lines in a file under the user's application-data folder. The
 * constructor sets defaults, then loadSettings replaces them only if the file is complete and
 * every flag parses. Each time the dialog opens, the fields are copied into the controls. OK
 * checks the input, copies the controls back, writes the file and closes with OK. Cancel leaves
 * the fields untouched, so the properties keep the last saved or default values.
 */
namespace PodLift {
	using System;
	using System.Collections;
	using System.IO;
	using System.Windows.Forms;

	/// <summary>
	/// The settings dialog. The settings are kept as Name=Value lines in a small file in the
	/// current user's application-data folder; OK saves them there, Cancel leaves them as they
	/// were.
	/// </summary>
	public class PodLiftSettingsForm : System.Windows.Forms.Form {

		/// <summary>
		/// The fields that make up a copied track's file name, in this order.
		/// </summary>
		public class FileNameFields {
			public bool TrackNum;
			public bool Artist;
			public bool Album;
			public bool Title;
		}

		/// <summary>
		/// True only when the constructor's load read a complete file; it is exposed through
		/// SettingsLoaded.
		/// </summary>
		private bool settingsLoaded;
		private bool addToiTunes = true;
		private bool copyFiles = true;
		private bool createDirectories = true;
		/// <summary>
		/// Defaults to the user's My Music folder and is kept only when no complete settings file
		/// loads.
		/// </summary>
		private string destination = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
		private FileNameFields fNameFields = new FileNameFields();

		private System.Windows.Forms.CheckBox addToiTunesCheckBox;
		private System.Windows.Forms.CheckBox copyFilesCheckBox;
		private System.Windows.Forms.CheckBox createDirectoriesCheckBox;
		private System.Windows.Forms.Label destinationLabel;
		private System.Windows.Forms.TextBox destinationTextBox;
		private System.Windows.Forms.Button browseButton;
		private System.Windows.Forms.GroupBox fNameGroupBox;
		private System.Windows.Forms.CheckBox trackNumCheckBox;
		private System.Windows.Forms.CheckBox artistCheckBox;
		private System.Windows.Forms.CheckBox albumCheckBox;
		private System.Windows.Forms.CheckBox titleCheckBox;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;

		public PodLiftSettingsForm() {
			// The default name fields, track number plus title, must be set before loadSettings,
			// which replaces either every field or none.
			fNameFields.TrackNum = true;
			fNameFields.Title = true;
			InitializeComponent();
			settingsLoaded = loadSettings();
		}

		public bool SettingsLoaded {
			get { return settingsLoaded; }
		}

		public bool AddToiTunes {
			get { return addToiTunes; }
		}

		public bool CopyFiles {
			get { return copyFiles; }
		}

		public bool CreateDirectories {
			get { return createDirectories; }
		}

		public string Destination {
			get { return destination; }
		}

		public FileNameFields FNameFields {
			get { return fNameFields; }
		}

		private static string settingsFile {
			// Built again on each use as <application data>\PodLift\settings.txt; loading and
			// saving both go through it.
			get { return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "PodLift"), "settings.txt"); }
		}

		// false when nothing was saved yet or the file can't be read
		private bool loadSettings() {
			try {
				Hashtable saved = new Hashtable();
				foreach (string line in File.ReadAllLines(settingsFile)) {
					// A line with no '=' gives -1, so Substring(0, -1) throws and the catch
					// returns false. A later duplicate name overwrites an earlier one. The value
					// keeps everything after the first '=', so "Destination=C:\a=b" yields
					// "C:\a=b".
					int equals = line.IndexOf('=');
					saved[line.Substring(0, equals)] = line.Substring(equals + 1);
				}
				// The flags go into a temporary array first, so a missing or malformed entry
				// throws before any field changes; a missing name gives null, which bool.Parse
				// rejects.
				bool[] flags = new bool[7];
				string[] names = { "AddToiTunes", "CopyFiles", "CreateDirectories", "TrackNum", "Artist", "Album", "Title" };
				for (int i = 0; i < names.Length; i++) {
					flags[i] = bool.Parse((string) saved[names[i]]);
				}
				// A missing Destination also rejects the whole file, leaving every default in
				// place.
				if (saved["Destination"] == null) {
					return false;
				}
				addToiTunes = flags[0];
				copyFiles = flags[1];
				createDirectories = flags[2];
				fNameFields.TrackNum = flags[3];
				fNameFields.Artist = flags[4];
				fNameFields.Album = flags[5];
				fNameFields.Title = flags[6];
				destination = (string) saved["Destination"];
				return true;
			} catch {
				return false;
			}
		}

		private void saveSettings() {
			// Creates the PodLift folder if it is absent, then rewrites the whole file with all
			// eight lines. Concatenating a bool writes True or False, which bool.Parse reads back.
			Directory.CreateDirectory(Path.GetDirectoryName(settingsFile));
			File.WriteAllLines(settingsFile, new string[] {
				"AddToiTunes=" + addToiTunes,
				"CopyFiles=" + copyFiles,
				"CreateDirectories=" + createDirectories,
				"TrackNum=" + fNameFields.TrackNum,
				"Artist=" + fNameFields.Artist,
				"Album=" + fNameFields.Album,
				"Title=" + fNameFields.Title,
				"Destination=" + destination });
		}

		private void showSettings() {
			// The controls are refilled from the stored fields on every showing, so edits from a
			// cancelled session never carry over.
			addToiTunesCheckBox.Checked = addToiTunes;
			copyFilesCheckBox.Checked = copyFiles;
			createDirectoriesCheckBox.Checked = createDirectories;
			trackNumCheckBox.Checked = fNameFields.TrackNum;
			artistCheckBox.Checked = fNameFields.Artist;
			albumCheckBox.Checked = fNameFields.Album;
			titleCheckBox.Checked = fNameFields.Title;
			destinationTextBox.Text = destination;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent() {
			this.addToiTunesCheckBox = new System.Windows.Forms.CheckBox();
			this.copyFilesCheckBox = new System.Windows.Forms.CheckBox();
			this.createDirectoriesCheckBox = new System.Windows.Forms.CheckBox();
			this.destinationLabel = new System.Windows.Forms.Label();
			this.destinationTextBox = new System.Windows.Forms.TextBox();
			this.browseButton = new System.Windows.Forms.Button();
			this.fNameGroupBox = new System.Windows.Forms.GroupBox();
			this.trackNumCheckBox = new System.Windows.Forms.CheckBox();
			this.artistCheckBox = new System.Windows.Forms.CheckBox();
			this.albumCheckBox = new System.Windows.Forms.CheckBox();
			this.titleCheckBox = new System.Windows.Forms.CheckBox();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.fNameGroupBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// addToiTunesCheckBox
			// 
			this.addToiTunesCheckBox.Location = new System.Drawing.Point(16, 16);
			this.addToiTunesCheckBox.Name = "addToiTunesCheckBox";
			this.addToiTunesCheckBox.Size = new System.Drawing.Size(300, 20);
			this.addToiTunesCheckBox.TabIndex = 0;
			this.addToiTunesCheckBox.Text = "&Add tracks to iTunes";
			// 
			// copyFilesCheckBox
			// 
			this.copyFilesCheckBox.Location = new System.Drawing.Point(16, 40);
			this.copyFilesCheckBox.Name = "copyFilesCheckBox";
			this.copyFilesCheckBox.Size = new System.Drawing.Size(300, 20);
			this.copyFilesCheckBox.TabIndex = 1;
			this.copyFilesCheckBox.Text = "&Copy files to the destination folder";
			// 
			// createDirectoriesCheckBox
			// 
			this.createDirectoriesCheckBox.Location = new System.Drawing.Point(16, 64);
			this.createDirectoriesCheckBox.Name = "createDirectoriesCheckBox";
			this.createDirectoriesCheckBox.Size = new System.Drawing.Size(300, 20);
			this.createDirectoriesCheckBox.TabIndex = 2;
			this.createDirectoriesCheckBox.Text = "Create &Artist\\Album folders";
			// 
			// destinationLabel
			// 
			this.destinationLabel.Location = new System.Drawing.Point(16, 96);
			this.destinationLabel.Name = "destinationLabel";
			this.destinationLabel.Size = new System.Drawing.Size(300, 16);
			this.destinationLabel.TabIndex = 3;
			this.destinationLabel.Text = "Destination folder:";
			// 
			// destinationTextBox
			// 
			this.destinationTextBox.Location = new System.Drawing.Point(16, 116);
			this.destinationTextBox.Name = "destinationTextBox";
			this.destinationTextBox.Size = new System.Drawing.Size(256, 20);
			this.destinationTextBox.TabIndex = 4;
			// 
			// browseButton
			// 
			this.browseButton.Location = new System.Drawing.Point(280, 114);
			this.browseButton.Name = "browseButton";
			this.browseButton.Size = new System.Drawing.Size(72, 24);
			this.browseButton.TabIndex = 5;
			this.browseButton.Text = "&Browse...";
			this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
			// 
			// fNameGroupBox
			// 
			this.fNameGroupBox.Controls.Add(this.trackNumCheckBox);
			this.fNameGroupBox.Controls.Add(this.artistCheckBox);
			this.fNameGroupBox.Controls.Add(this.albumCheckBox);
			this.fNameGroupBox.Controls.Add(this.titleCheckBox);
			this.fNameGroupBox.Location = new System.Drawing.Point(16, 148);
			this.fNameGroupBox.Name = "fNameGroupBox";
			this.fNameGroupBox.Size = new System.Drawing.Size(336, 72);
			this.fNameGroupBox.TabIndex = 6;
			this.fNameGroupBox.TabStop = false;
			this.fNameGroupBox.Text = "File name fields";
			// 
			// trackNumCheckBox
			// 
			this.trackNumCheckBox.Location = new System.Drawing.Point(12, 20);
			this.trackNumCheckBox.Name = "trackNumCheckBox";
			this.trackNumCheckBox.Size = new System.Drawing.Size(150, 20);
			this.trackNumCheckBox.TabIndex = 0;
			this.trackNumCheckBox.Text = "Track &Number";
			// 
			// artistCheckBox
			// 
			this.artistCheckBox.Location = new System.Drawing.Point(170, 20);
			this.artistCheckBox.Name = "artistCheckBox";
			this.artistCheckBox.Size = new System.Drawing.Size(150, 20);
			this.artistCheckBox.TabIndex = 1;
			this.artistCheckBox.Text = "A&rtist";
			// 
			// albumCheckBox
			// 
			this.albumCheckBox.Location = new System.Drawing.Point(12, 44);
			this.albumCheckBox.Name = "albumCheckBox";
			this.albumCheckBox.Size = new System.Drawing.Size(150, 20);
			this.albumCheckBox.TabIndex = 2;
			this.albumCheckBox.Text = "A&lbum";
			// 
			// titleCheckBox
			// 
			this.titleCheckBox.Location = new System.Drawing.Point(170, 44);
			this.titleCheckBox.Name = "titleCheckBox";
			this.titleCheckBox.Size = new System.Drawing.Size(150, 20);
			this.titleCheckBox.TabIndex = 3;
			this.titleCheckBox.Text = "&Title";
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(196, 232);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 24);
			this.okButton.TabIndex = 7;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(277, 232);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 24);
			this.cancelButton.TabIndex = 8;
			this.cancelButton.Text = "Cancel";
			// 
			// PodLiftSettingsForm
			// 
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(368, 268);
			this.Controls.Add(this.addToiTunesCheckBox);
			this.Controls.Add(this.copyFilesCheckBox);
			this.Controls.Add(this.createDirectoriesCheckBox);
			this.Controls.Add(this.destinationLabel);
			this.Controls.Add(this.destinationTextBox);
			this.Controls.Add(this.browseButton);
			this.Controls.Add(this.fNameGroupBox);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PodLiftSettingsForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PodLift Settings";
			this.VisibleChanged += new System.EventHandler(this.PodLiftSettingsForm_VisibleChanged);
			this.fNameGroupBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void browseButton_Click(object sender, System.EventArgs e) {
			FolderBrowserDialog folderDialog = new FolderBrowserDialog();
			// The folder browser starts at whatever is typed now, not the saved destination;
			// cancelling the browser leaves the text box as it was.
			folderDialog.SelectedPath = destinationTextBox.Text;
			if (folderDialog.ShowDialog(this) == DialogResult.OK) {
				destinationTextBox.Text = folderDialog.SelectedPath;
			}
		}

		private void okButton_Click(object sender, System.EventArgs e) {
			// A destination is required only when copying is on, and text of only spaces counts as
			// empty. Returning without setting DialogResult keeps the dialog open, because
			// okButton has no DialogResult of its own.
			if (copyFilesCheckBox.Checked && destinationTextBox.Text.Trim() == "") {
				MessageBox.Show(this, "Please choose a destination folder for the copied files.", null, MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return;
			}
			addToiTunes = addToiTunesCheckBox.Checked;
			copyFiles = copyFilesCheckBox.Checked;
			createDirectories = createDirectoriesCheckBox.Checked;
			fNameFields.TrackNum = trackNumCheckBox.Checked;
			fNameFields.Artist = artistCheckBox.Checked;
			fNameFields.Album = albumCheckBox.Checked;
			fNameFields.Title = titleCheckBox.Checked;
			// Trimmed so that spaces around the path never reach the file.
			destination = destinationTextBox.Text.Trim();
			// The file is written before DialogResult is set, so the dialog closes only after the
			// save.
			saveSettings();
			this.DialogResult = DialogResult.OK;
		}

		// Each time the dialog opens it shows the saved values, so what a cancelled dialog
		// changed is gone.
		private void PodLiftSettingsForm_VisibleChanged(object sender, System.EventArgs e) {
			// VisibleChanged also fires when the form hides, so only the change to visible
			// refreshes the controls.
			if (this.Visible) {
				showSettings();
			}
		}
	}
}
