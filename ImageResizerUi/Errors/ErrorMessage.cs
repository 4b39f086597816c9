/*
 * Error item that shows a text message on a coral background, placing its TextBlock in the base
 * item's MessageContent area.
 */
namespace ImageResizerUi.Errors {
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;

	internal class ErrorMessage : ErrorItem {
		private readonly TextBlock lblMessage;

		public ErrorMessage() {
			lblMessage = new TextBlock {VerticalAlignment = VerticalAlignment.Center};
			MessageContent.Child = lblMessage;
			ErrorBackgroundBrush = Brushes.Coral;
		}

		public string Message {
			get { return lblMessage.Text; }
			set { lblMessage.Text = value; }
		}
	}
}
