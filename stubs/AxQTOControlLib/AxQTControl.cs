// Stand-in for QuickTime's player control as Windows wraps it (AxQTOControlLib): a plain control,
// a renderer that plays nothing and shows the file name of the URL it was given.
namespace AxQTOControlLib {
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;

	public delegate void _IQTControlEvents_QTEventEventHandler(object sender, _IQTControlEvents_QTEventEvent e);

	/// <summary>
	/// The parameters of QTOControlLib._IQTControlEvents.QTEvent.
	/// </summary>
	public class _IQTControlEvents_QTEventEvent {
		public int eventClass;
		public int eventID;
		public int phase;
		public QTOLibrary.QTEventObject eventObject;
		public bool cancel;

		public _IQTControlEvents_QTEventEvent(int eventClass, int eventID, int phase, QTOLibrary.QTEventObject eventObject, bool cancel) {
			this.eventClass = eventClass;
			this.eventID = eventID;
			this.phase = phase;
			this.eventObject = eventObject;
			this.cancel = cancel;
		}
	}

	public class AxQTControl : Label, ISupportInitialize {
		private string url = "";

		public event _IQTControlEvents_QTEventEventHandler QTEvent;

		public AxHost.State OcxState { get; set; }

		public string AutoPlay { get; set; }

		public string URL {
			get { return url; }
			set {
				url = value;
				Text = value.Substring(value.LastIndexOfAny(new char[] { '/', '\\' }) + 1);
			}
		}

		public void BeginInit() {
		}

		public void EndInit() {
		}
	}
}
