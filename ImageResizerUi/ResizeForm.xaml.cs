/*
 * Form that exposes the target size and side and raises StartResize on a button click only when
 * the size box is filled. Otherwise it raises Error and colours the size box coral until its text
 * changes.
 */
namespace ImageResizerUi {
	using System;
	using System.Windows;
	using System.Windows.Controls;
	using System.Windows.Media;
	using EventHandlers;

	public partial class ResizeForm {
		public ResizeForm() {
			InitializeComponent();
		}

		public int Size {
			get {
				// Spaces are removed before parsing, so "1 200" gives 1200, and an empty box gives
				// 0.
				return txtSize.Text == string.Empty ? 0 : int.Parse(txtSize.Text.Replace(" ", string.Empty));
			}
		}

		public string Side {
			get { return ((ComboBoxItem) cbSide.SelectedValue).Content.ToString(); }
		}

		#region START RESIZE

		public event EventHandler StartResize;

		private void ButtonClick(object sender, RoutedEventArgs e) {
			if(!CheckInputErrors())
				return;

			InvokeStartResize(new EventArgs());
		}

		public void InvokeStartResize(EventArgs e) {
			EventHandler handler = StartResize;
			if(handler != null) handler(this, e);
		}

		#endregion

		#region ERRORS

		private bool CheckInputErrors() {
			if(txtSize.Text == string.Empty) {
				ReportError("The minimum size can't be empty!");
				txtSize.Focus();
				txtSize.Background = Brushes.Coral;
				return false;
			}

			return true;
		}

		public event ErrorHandler Error;

		public void ReportError(string message) {
			ErrorHandler handler = Error;
			if(handler != null) handler(this, message);
		}

		#endregion

		private void TxtSizeTextChanged(object sender, TextChangedEventArgs e) {
			// Any edit clears the coral error mark set by CheckInputErrors.
			txtSize.Background = Brushes.White;
		}
	}
}
