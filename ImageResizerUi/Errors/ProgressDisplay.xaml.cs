/*
 * Progress view hosted inside a resize item. It shows a percentage bar, a small message and a
 * large message, and ShowDone switches it to the finished panel. Its close and show-folder buttons
 * only raise Close and ShowFolder, and the owner decides what happens.
 */
namespace ImageResizerUi.Errors {
	using System;
	using System.Windows;

	public partial class ProgressDisplay {
		public ProgressDisplay() {
			InitializeComponent();
		}

		public int Progress {
			get { return (int) pbProgress.Value; }
			set {
				// The label is built from the value as passed, so 42 gives "42%".
				pbProgress.Value = value;
				txtProgress.Text = String.Format("{0}%", value);
			}
		}

		public string Message {
			get { return txtMessage.Text; }
			set { txtMessage.Text = value; }
		}

		public string LargeMessage {
			get { return txtMessageLarge.Text; }
			set { txtMessageLarge.Text = value; }
		}

		public event EventHandler Close;

		public void InvokeClose(EventArgs e) {
			EventHandler handler = Close;
			if(handler != null) handler(this, e);
		}

		public event EventHandler ShowFolder;

		public void InvokeShowFolder(EventArgs e) {
			EventHandler handler = ShowFolder;
			if(handler != null) handler(this, e);
		}

		public void ShowDone() {
			pnlResize.Visibility = Visibility.Collapsed;
			pnlResizeDone.Visibility = Visibility.Visible;
		}

		private void ButtonClick(object sender, RoutedEventArgs e) {
			InvokeClose(new EventArgs());
		}

		private void ButtonFolder(object sender, RoutedEventArgs e) {
			InvokeShowFolder(new EventArgs());
		}
	}
}
