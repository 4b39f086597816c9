/*
 * Main window that restores its saved bounds, reports input errors as items in the error list, and
 * starts resize jobs. A resize goes ahead only if images are selected and a destination folder is
 * chosen. The selected images are then passed to SelectImages, and a ResizeDisplay is added that
 * runs the job itself once loaded. On closing, the window bounds are written back to user
 * settings.
 */
namespace ImageResizerUi {
	using System;
	using System.Windows;
	using System.Windows.Threading;
	using Errors;
	using Ionic.Utils;
	using ImageResizerUseCases.Images;

	public partial class MainWindow {
		public MainWindow() {
			InitializeComponent();
			ucFileSelector.Preview += UcFileSelectorPreview;
			Closing += MainWindowClosing;
			// These come from user settings, which default to a position of 0,0 and a size of 800
			// by 600.
			Top = Properties.Settings.Default.Top;
			Left = Properties.Settings.Default.Left;
			Height = Properties.Settings.Default.Height;
			Width = Properties.Settings.Default.Width;

			if(Properties.Settings.Default.Maximized)
				WindowState = WindowState.Maximized;
		}

		private void UcFileSelectorPreview(object sender, string imageLoc) {
			var pw = new PreviewWindow(imageLoc, ucResize.Size, ucResize.Side);
			pw.ShowDialog();
		}

		private void MainWindowClosing(object sender, System.ComponentModel.CancelEventArgs e) {
			// RestoreBounds holds the normal-state position and size, so the next start opens at
			// those bounds and the saved flag maximizes the window again.
			if(WindowState == WindowState.Maximized) {
				Properties.Settings.Default.Top = RestoreBounds.Top;
				Properties.Settings.Default.Left = RestoreBounds.Left;
				Properties.Settings.Default.Height = RestoreBounds.Height;
				Properties.Settings.Default.Width = RestoreBounds.Width;
				Properties.Settings.Default.Maximized = true;
			} else {
				Properties.Settings.Default.Top = Top;
				Properties.Settings.Default.Left = Left;
				Properties.Settings.Default.Height = Height;
				Properties.Settings.Default.Width = Width;
				Properties.Settings.Default.Maximized = false;
			}

			Properties.Settings.Default.Save();
		}

		private void UcResizeError(object sender, string message) {
			AddEror(message);
		}

		private void AddEror(string message) {
			var em = new ErrorMessage {Message = message, CanDelete = true};
			ucErrors.AddErrors(em);
		}

		private void UcResizeStartResize(object sender, EventArgs e) {
			if(!FilesSelectorHasFiles()) return;

			string fso = SelectDestonation();
			// The dialog result is not checked, so only an empty SelectedPath counts as a cancel.
			if(fso == string.Empty) {
				AddEror("Operation Canceled.");
				return;
			}

			var images = ucFileSelector.GetImages();
			var info = new SelectImages();
			info.Select(images);

			// CanDelete false keeps the delete button hidden and the timer off, and ResizeDisplay
			// shows the button itself when the job is done or fails.
			var rd = new ResizeDisplay(fso, ucResize.Size, ucResize.Side) {CanDelete = false};
			ucErrors.AddErrors(rd);
		}

		private string SelectDestonation() {
			var fd = new FolderBrowserDialogEx {
				Description = "Select a folder for the resized images:",
				ShowNewFolderButton = true,
				ShowEditBox = true,
				ShowFullPathInEditBox = false,
				RootFolder = Environment.SpecialFolder.MyComputer
			};

			fd.ShowDialog();

			return fd.SelectedPath;
		}

		private bool FilesSelectorHasFiles() {
			if(ucFileSelector.HasFiles())
				return true;

			AddEror("You must select at least one image.");
			return false;
		}

		private void WindowClosed(object sender, EventArgs e) {
			Application.Current.Shutdown();
		}
	}
}
