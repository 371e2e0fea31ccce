/*
 * When constructed, it checks drive letters a to z with MusicLibrary.isIpod, lists each letter
 * that passes and preselects the first. multipleiPods reports whether more than one was found. OK,
 * Enter or a double-click stores the selected letter in Drive and closes with OK.
 */
namespace PodLift {
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// Lets the user choose one of several connected iPods by drive letter. Drive stays null
	/// unless the dialog ends with OK.
	/// </summary>
	public class iPodDriveForm : System.Windows.Forms.Form {
		private string drive;
		private System.Windows.Forms.Label chooseLabel;
		private System.Windows.Forms.ListBox driveListBox;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;

		public iPodDriveForm() {
			InitializeComponent();
			for (char letter = 'a'; letter <= 'z'; letter++) {
				if (MusicLibrary.isIpod(letter.ToString())) {
					driveListBox.Items.Add(letter.ToString());
				}
			}
			if (driveListBox.Items.Count > 0) {
				driveListBox.SelectedIndex = 0;
			}
		}

		public string Drive {
			get { return drive; }
		}

		public bool multipleiPods() {
			return driveListBox.Items.Count > 1;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent() {
			this.chooseLabel = new System.Windows.Forms.Label();
			this.driveListBox = new System.Windows.Forms.ListBox();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// chooseLabel
			// 
			this.chooseLabel.Location = new System.Drawing.Point(16, 12);
			this.chooseLabel.Name = "chooseLabel";
			this.chooseLabel.Size = new System.Drawing.Size(200, 16);
			this.chooseLabel.TabIndex = 0;
			this.chooseLabel.Text = "Choose the iPod's drive:";
			// 
			// driveListBox
			// 
			this.driveListBox.Location = new System.Drawing.Point(16, 32);
			this.driveListBox.Name = "driveListBox";
			this.driveListBox.Size = new System.Drawing.Size(200, 95);
			this.driveListBox.TabIndex = 1;
			this.driveListBox.DoubleClick += new System.EventHandler(this.okButton_Click);
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(60, 136);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 24);
			this.okButton.TabIndex = 2;
			this.okButton.Text = "OK";
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(141, 136);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 24);
			this.cancelButton.TabIndex = 3;
			this.cancelButton.Text = "Cancel";
			// 
			// iPodDriveForm
			// 
			this.AcceptButton = this.okButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(232, 172);
			this.Controls.Add(this.chooseLabel);
			this.Controls.Add(this.driveListBox);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "iPodDriveForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Load iPod DB";
			this.ResumeLayout(false);
		}
		#endregion

		private void okButton_Click(object sender, System.EventArgs e) {
			// With nothing selected, as when no drive passed the check, OK does nothing and the
			// dialog stays open.
			if (driveListBox.SelectedItem != null) {
				drive = driveListBox.SelectedItem.ToString();
				this.DialogResult = DialogResult.OK;
			}
		}
	}
}
