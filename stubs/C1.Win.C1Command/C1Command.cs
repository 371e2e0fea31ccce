// Stand-in for the ComponentOne menu library (C1.Win.C1Command): the commands, links, menus
// and holder PodLiftForm builds its menu bar, right-click menu and shortcuts with. The menus
// are drawn by Windows Forms' own MenuStrip and ContextMenuStrip.
namespace C1.Win.C1Command {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	public delegate void ClickEventHandler(object sender, ClickEventArgs e);

	public class ClickEventArgs : EventArgs {
	}

	public enum LookAndFeelEnum {
		Office2003
	}

	[Flags]
	public enum ButtonLookFlags {
		Text = 1
	}

	public class C1Command : Component {
		public string Name { get; set; }
		public string Text { get; set; }
		public Shortcut Shortcut { get; set; }
		public bool Enabled { get; set; } = true;
		public bool Visible { get; set; } = true;
		public event ClickEventHandler Click;

		internal void OnClick() {
			if (Click != null) {
				Click(this, new ClickEventArgs());
			}
		}
	}

	public class C1CommandControl : C1Command {
	}

	/// <summary>
	/// A command that opens the commands of its links.
	/// </summary>
	public class C1CommandMenu : C1Command {
		public List<C1CommandLink> CommandLinks { get; } = new List<C1CommandLink>();

		// Builds the entries as the command links stand now: hidden commands are left out and
		// disabled ones greyed.
		internal void FillItems(ToolStripItemCollection items) {
			items.Clear();
			foreach (C1CommandLink link in CommandLinks) {
				if (link.Command.Visible) {
					items.Add(link.CreateItem());
				}
			}
		}
	}

	public class C1ContextMenu : C1CommandMenu {
	}

	public class C1CommandLink : Component {
		public C1Command Command { get; set; }
		public string Text { get; set; }
		public ButtonLookFlags ButtonLook { get; set; }

		internal ToolStripMenuItem CreateItem() {
			ToolStripMenuItem item = new ToolStripMenuItem(Text ?? Command.Text);
			item.Enabled = Command.Enabled;
			if (Command.Shortcut != Shortcut.None) {
				item.ShortcutKeyDisplayString = TypeDescriptor.GetConverter(typeof(Keys)).ConvertToString((Keys) Command.Shortcut);
			}
			C1CommandMenu menu = Command as C1CommandMenu;
			if (menu != null) {
				// the entries are built anew each time the menu opens, since the form changes
				// Enabled and Visible while it runs
				item.DropDownItems.Add(new ToolStripMenuItem());
				item.DropDownOpening += delegate { menu.FillItems(item.DropDownItems); };
			} else {
				item.Click += delegate { Command.OnClick(); };
			}
			return item;
		}
	}

	/// <summary>
	/// The menu bar: a panel docked at the top that shows its links as a MenuStrip and holds the
	/// controls added to it where they are placed.
	/// </summary>
	public class C1MainMenu : Control {
		private MenuStrip strip = new MenuStrip();

		public C1CommandHolder CommandHolder { get; set; }
		public List<C1CommandLink> CommandLinks { get; } = new List<C1CommandLink>();

		protected override void OnCreateControl() {
			base.OnCreateControl();
			strip.Dock = DockStyle.None;
			strip.Padding = Padding.Empty;
			strip.Location = new Point(0, 0);
			strip.BackColor = BackColor;
			foreach (C1CommandLink link in CommandLinks) {
				strip.Items.Add(link.CreateItem());
			}
			Controls.Add(strip);
			strip.SendToBack();
		}
	}

	public class C1CommandHolder : Component, ISupportInitialize {
		private Form owner;

		public List<C1Command> Commands { get; } = new List<C1Command>();
		public Color ImageTransparentColor { get; set; }
		public LookAndFeelEnum LookAndFeel { get; set; }
		public event EventHandler LayoutLoad;

		/// <summary>
		/// The form in which the commands' shortcuts work.
		/// </summary>
		public Form Owner {
			get { return owner; }
			set {
				owner = value;
				owner.KeyPreview = true;
				owner.KeyDown += new KeyEventHandler(ownerKeyDown);
			}
		}

		private void ownerKeyDown(object sender, KeyEventArgs e) {
			foreach (C1Command command in Commands) {
				if (command.Shortcut != Shortcut.None && (Keys) command.Shortcut == e.KeyData && command.Enabled && command.Visible) {
					e.Handled = true;
					e.SuppressKeyPress = true;
					command.OnClick();
					return;
				}
			}
		}

		public void SetC1ContextMenu(Control control, C1ContextMenu contextMenu) {
			ContextMenuStrip strip = new ContextMenuStrip();
			control.MouseUp += delegate(object sender, MouseEventArgs e) {
				if (e.Button == MouseButtons.Right) {
					contextMenu.FillItems(strip.Items);
					strip.Show(control, e.Location);
				}
			};
		}

		public void BeginInit() {
		}

		public void EndInit() {
			if (LayoutLoad != null) {
				LayoutLoad(this, EventArgs.Empty);
			}
		}
	}
}
