using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// MusicLibrary and the form look for iPods in the current folder, one for the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PodLift.Tests {
	/// <summary>
	/// A new folder for each test, made the current folder, with the iTunes stand-in's library
	/// and the settings inside it; the iPods it lays out are written by the iPod stand-in.
	/// </summary>
	public abstract class PodLiftTest : IDisposable {
		protected const BindingFlags ANY = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
		protected readonly string folder;
		protected readonly string song;
		private List<Form> forms = new List<Form>();

		protected PodLiftTest() {
			folder = Path.Combine(Path.GetTempPath(), "podlift-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			Environment.CurrentDirectory = folder;
			Environment.SetEnvironmentVariable("ITUNES_LIBRARY", Path.Combine(folder, "iTunes"));
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(folder, "config"));
			song = Path.Combine(folder, "song.mp3");
			File.WriteAllBytes(song, new byte[] { 0xFF, 0xFB, 0x90, 0xC4, 1, 2, 3 });
		}

		// closing the windows deletes their temporary play files
		public void Dispose() {
			foreach (Form form in forms) {
				form.Close();
				form.Dispose();
			}
			Environment.CurrentDirectory = Path.GetTempPath();
			Process.Start("rm", "-rf " + folder).WaitForExit();
		}

		protected string ITunes(string file) {
			return Path.Combine(Path.Combine(folder, "iTunes"), file);
		}

		// one track a line: title, artist, album, track number, playlists
		protected void LayIPod(string letter, string name, params string[] tracks) {
			string listing = Path.Combine(folder, letter + ".txt");
			List<string> lines = new List<string>();
			foreach (string track in tracks) {
				string[] f = track.Split('|');
				lines.Add(String.Join("\t", new string[] { "song.mp3", f[0], f[1], f[2], "Pop", f[3], "Composer", f[4] }));
			}
			File.WriteAllLines(listing, lines.ToArray());
			iPod.iPodDrive.Lay(letter, name, listing);
		}

		protected void LaySampleIPod() {
			LayIPod("e", "Test iPod",
				"Morning|The Band|First|2|Road Trip",
				"Noon: Live|AC/DC|Second|10|Road Trip,Quiet",
				"Night|The Band|First|9|");
		}

		// fields: N track number, R artist, L album, T title
		protected void SaveSettings(bool addToiTunes, bool copyFiles, bool createDirectories, string fields, string destination = null) {
			string settings = Path.Combine(Path.Combine(folder, "config"), "PodLift");
			Directory.CreateDirectory(settings);
			File.WriteAllLines(Path.Combine(settings, "settings.txt"), new string[] {
				"AddToiTunes=" + addToiTunes, "CopyFiles=" + copyFiles, "CreateDirectories=" + createDirectories,
				"TrackNum=" + fields.Contains("N"), "Artist=" + fields.Contains("R"), "Album=" + fields.Contains("L"),
				"Title=" + fields.Contains("T"), "Destination=" + (destination ?? Path.Combine(folder, "Music")) });
		}

		protected PodLiftForm NewForm() {
			PodLiftForm form = new PodLiftForm();
			Keep(form);
			form.Show();
			return form;
		}

		protected void Keep(Form form) {
			forms.Add(form);
		}

		protected static T Get<T>(object owner, string name) {
			return (T) owner.GetType().GetField(name, ANY).GetValue(owner);
		}

		protected static void Call(object owner, string method, params object[] args) {
			owner.GetType().GetMethod(method, ANY).Invoke(owner, args);
		}

		// chooses a menu entry: raises the command's Click as the menu does
		protected static void Choose(PodLiftForm form, string command) {
			object c1Command = Get<object>(form, command);
			c1Command.GetType().GetMethod("OnClick", ANY).Invoke(c1Command, null);
		}

		protected static ListView Tracks(PodLiftForm form) {
			return Get<ListView>(form, "trackListView");
		}

		protected static List<string> Column(PodLiftForm form, int column) {
			List<string> cells = new List<string>();
			foreach (ListViewItem item in Tracks(form).Items) {
				cells.Add(item.SubItems[column].Text);
			}
			return cells;
		}

		/// <summary>
		/// Runs action and answers each dialog it opens, a message box or a modal form, with the
		/// button whose text answer gives for it (null, or a button it lacks: the dialog is closed
		/// as it stands).
		/// Returns the message boxes' texts and the other dialogs' titles, in order.
		/// </summary>
		protected static List<string> Answering(Func<Form, string> answer, Action action) {
			List<string> seen = new List<string>();
			List<Form> answered = OpenForms();
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate {
				foreach (Form dialog in new List<Form>(OpenForms())) {
					if (! dialog.Visible) {
						answered.Remove(dialog);
						continue;
					}
					if (answered.Contains(dialog) || ! dialog.Modal) {
						continue;
					}
					answered.Add(dialog);
					FieldInfo text = dialog.GetType().GetField("msgbox_text", ANY);
					seen.Add(text != null ? (string) text.GetValue(dialog) : dialog.Text);
					string button = answer(dialog);
					bool clicked = false;
					foreach (Control control in dialog.Controls) {
						if (control is Button && control.Text.Replace("&", "") == button) {
							((Button) control).PerformClick();
							clicked = true;
						}
					}
					if (! clicked) {
						dialog.Close();
					}
				}
			};
			timer.Start();
			try {
				action();
			} finally {
				timer.Stop();
			}
			return seen;
		}

		private static List<Form> OpenForms() {
			List<Form> open = new List<Form>();
			foreach (Form form in Application.OpenForms) {
				open.Add(form);
			}
			return open;
		}
	}
}
