/*
 * Base panel for a message item that grows into view when loaded and can later shrink away and ask
 * its owner to remove it. Setting CanDelete to true shows the delete button and starts a
 * five-second timer. Either the timer or the button then runs DeleteError, which animates the
 * height to zero and raises Delete once the animation completes. The timer fires off the UI
 * thread, so its handler goes through the Dispatcher before touching the control.
 */
namespace ImageResizerUi.Errors {
	using System;
	using System.Timers;
	using System.Windows;
	using System.Windows.Media;
	using System.Windows.Media.Animation;

	public partial class ErrorItem {
		private delegate void DelegateVoid();

		private const int DeleteTime = 5;
		private const int AnimationSpeed = 300;
		protected readonly Timer DeleteTimer;

		public ErrorItem() {
			InitializeComponent();
			// The interval is in milliseconds, so 5 * 1000 gives 5000 ms.
			DeleteTimer = new Timer(DeleteTime*1000);
			DeleteTimer.Elapsed += DeleteTimerElapsed;
			Loaded += ErrorItemLoaded;
		}

		public Brush ErrorBackgroundBrush {
			get { return MessageContent.Background; }
			set { MessageContent.Background = value; }
		}

		public bool CanDelete {
			set {
				// Setting false does nothing here, so it cannot hide the button or stop a timer
				// that is already running.
				if(!value)
					return;

				btnDelete.Visibility = Visibility.Visible;
				DeleteTimer.Start();
			}
		}

		private void ErrorItemLoaded(object sender, RoutedEventArgs e) {
			ShowAni();
		}

		private void DeleteTimerElapsed(object sender, ElapsedEventArgs e) {
			Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new DelegateVoid(DeleteError));
		}

		public event EventHandler Delete;

		public void InvokeDelete(EventArgs e) {
			EventHandler handler = Delete;
			if(handler != null) handler(this, e);
		}

		protected void DeleteError() {
			// Stopping the timer keeps a later elapse from starting the shrink animation again.
			DeleteTimer.Stop();
			var db = new DoubleAnimation(ActualHeight, 0, new Duration(TimeSpan.FromMilliseconds(AnimationSpeed)));
			db.Completed += AniCompleted;
			db.EasingFunction = new PowerEase {
				EasingMode = EasingMode.EaseOut,
				Power = 2,
			};

			BeginAnimation(HeightProperty, db);
		}

		private void ShowAni() {
			var da = new DoubleAnimation(0, ActualHeight, new Duration(TimeSpan.FromMilliseconds(AnimationSpeed)));
			da.EasingFunction = new PowerEase {
				EasingMode = EasingMode.EaseOut,
				Power = 5,
			};

			BeginAnimation(HeightProperty, da);
		}

		private void AniCompleted(object sender, EventArgs e) {
			InvokeDelete(new EventArgs());
		}

		private void ButtonClick(object sender, RoutedEventArgs e) {
			DeleteError();
		}
	}
}
