/*
 * A borderless, topmost, screen-centred window whose only content is a label that fills it.
 * Callers change the message by setting ProgressText, which writes straight to that label.
 */
namespace PodLift {
	using System;
	using System.Windows.Forms;

	/// <summary>
	/// The small topmost window without borders that tells what the start is loading.
	/// </summary>
	public class PodLiftLoadingForm : System.Windows.Forms.Form {
		private System.Windows.Forms.Label progressLabel;

		public PodLiftLoadingForm() {
			InitializeComponent();
		}

		public string ProgressText {
			get { return progressLabel.Text; }
			set { progressLabel.Text = value; }
		}

		#region Windows Form Designer generated code
		private void InitializeComponent() {
			this.progressLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// progressLabel
			// 
			this.progressLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.progressLabel.Name = "progressLabel";
			this.progressLabel.TabIndex = 0;
			this.progressLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// PodLiftLoadingForm
			// 
			this.BackColor = System.Drawing.Color.Honeydew;
			this.ClientSize = new System.Drawing.Size(300, 60);
			this.Controls.Add(this.progressLabel);
			this.ForeColor = System.Drawing.Color.DarkGreen;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "PodLiftLoadingForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PodLift";
			this.TopMost = true;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
