/*
 * Text box that rejects typed input unless every character in it is a digit.
 */
namespace ImageResizerUi {
	using System.Windows.Controls;
	using System.Windows.Input;

	public class NumberTextBox : TextBox {
		protected override void OnPreviewTextInput(TextCompositionEventArgs e) {
			// Marking the event handled drops the text, while an empty string passes because the
			// loop never clears true.
			e.Handled = !AreAllValidNumericChars(e.Text);
			base.OnPreviewTextInput(e);
		}

		private bool AreAllValidNumericChars(string str) {
			bool toret = true;

			foreach(char c in str) {
				toret &= char.IsDigit(c);
			}

			return toret;
		}
	}
}
