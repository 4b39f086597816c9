/*
 * Item that runs one resize job and shows its progress. The constructor wires the resizer's Notify
 * and Done events and hosts a ProgressDisplay. The resize starts only when the item is loaded.
 * Resizer events go through the Dispatcher before touching controls, so progress and completion
 * are applied on the UI thread. Closing the progress view starts the base shrink animation, and
 * the folder button opens the save folder in Explorer.
 */
namespace ImageResizerUi.Errors {
	using System;
	using System.Diagnostics;
	using System.Windows;
	using System.Windows.Media;
	using ImageResizerLib;
	using ImageResizerUseCases.Images;

	internal class ResizeDisplay : ErrorItem {
		public delegate void DelegateVoid(object argument);
		private readonly ResizeImages resizer;
		private readonly string saveLoc;
		private readonly string side;
		private readonly int size;
		private readonly ProgressDisplay ucProgress;

		public ResizeDisplay(string saveLoc, int size, string side) {
			this.saveLoc = saveLoc;
			this.size = size;
			this.side = side;

			resizer = new ResizeImages();
			resizer.Notify += ResizerNotify;
			resizer.Done += ResizerDone;

			ucProgress = new ProgressDisplay {
				Message = "Resizing images",
				LargeMessage = string.Format("Resizing to {0}px on the {1}", size, side)
			};
			ucProgress.Close += UcProgressClose;
			ucProgress.ShowFolder += UcProgressShowFolder;

			MessageContent.Child = ucProgress;
			ErrorBackgroundBrush = Brushes.LightGoldenrodYellow;
			Loaded += ResizeDisplayLoaded;
		}

		private void UcProgressShowFolder(object sender, EventArgs e) {
			var psi = new ProcessStartInfo {
				FileName = "explorer.exe",
				Arguments = "\"" + saveLoc + "\""
			};

			Process.Start(psi);
		}

		public bool Complete { get; private set; }

		private void ResizeDisplayLoaded(object sender, RoutedEventArgs e) {
			resizer.Resize(saveLoc, size, side);
		}

		private void UcProgressClose(object sender, EventArgs e) {
			DeleteError();
		}

		private void ResizerDone(object sender, EventArgs e) {
			Dispatcher.Invoke(new DelegateVoid(ShowDone), e);
		}

		private void ShowDone(object arg) {
			Complete = true;
			btnDelete.Visibility = Visibility.Visible;
			ucProgress.ShowDone();
		}

		private void ResizerNotify(object sender, object argument) {
			Dispatcher.Invoke(new DelegateVoid(UpdateProgress), argument);
		}

		private void UpdateProgress(object argument) {
			// An exception from the resizer replaces the message and makes the item deletable, and
			// the progress bar is left where it was.
			if(argument is Exception) {
				ucProgress.Message = ((Exception) argument).Message;
				btnDelete.Visibility = Visibility.Visible;
				return;
			}

			// Any argument that is not an exception is cast to ProcesInfo, and a different type
			// would throw here.
			var pi = (ProcesInfo) argument;
			ucProgress.Message = string.Format("Resizing images - {0}", pi.CurrentImage.Name);
			ucProgress.Progress = pi.Procent;
		}
	}
}
