// Stand-in for Ionic.Utils.FolderBrowserDialogEx, a folder picker that no package registry serves.
// It keeps only the members MainWindow uses and hands the choice on to the Windows Forms
// FolderBrowserDialog; ShowEditBox and ShowFullPathInEditBox have no counterpart there and are kept as set.
namespace Ionic.Utils {
	using System;
	using System.Windows.Forms;

	public class FolderBrowserDialogEx {
		public string Description { get; set; }
		public bool ShowNewFolderButton { get; set; }
		public bool ShowEditBox { get; set; }
		public bool ShowFullPathInEditBox { get; set; }
		public Environment.SpecialFolder RootFolder { get; set; }
		public string SelectedPath { get; private set; }

		public DialogResult ShowDialog() {
			using(var dialog = new FolderBrowserDialog {Description = Description, ShowNewFolderButton = ShowNewFolderButton, RootFolder = RootFolder}) {
				DialogResult result = dialog.ShowDialog();
				SelectedPath = result == DialogResult.OK ? dialog.SelectedPath : string.Empty;
				return result;
			}
		}
	}
}
