/*
 * Stacks error items in a panel and takes each one out again when that item raises its Delete
 * event.
 */
namespace ImageResizerUi.Errors {
	using System.Windows;

	public partial class ErrorControl {
		public ErrorControl() {
			InitializeComponent();
		}

		public void AddErrors(params ErrorItem[] errors) {
			foreach(ErrorItem error in errors) {
				error.Delete += ErrorItemDelete;
				pnlErrors.Children.Add(error);
			}
		}

		private void ErrorItemDelete(object sender, System.EventArgs e) {
			pnlErrors.Children.Remove((ErrorItem) sender);
		}
	}
}
