/*
 * Shows one image in a window, decoding it on a background thread and sizing it when the load
 * completes. The constructor records the path, size and side, starts the worker and then fixes the
 * chosen dimension. The completion handler puts the image in the border and derives the other
 * dimension so the aspect ratio is kept. A size of zero shows the image at its own size. Clicking
 * the window cancels the worker and closes it.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace ImageResizerUi
{
    /// <summary>
    /// Interaction logic for PreviewWindow.xaml
    /// </summary>
    public partial class PreviewWindow
    {
        private readonly System.Windows.Controls.Image imgPreview;
        private readonly string imageLoc;
        private readonly BackgroundWorker worker;
        private readonly int size;
        private readonly string side;

        public PreviewWindow()
        {
            InitializeComponent();
        }

        public PreviewWindow(string imageLoc,int size,string side)
        {
            InitializeComponent();
            this.imageLoc = imageLoc;
            this.size = size;
            this.side = side;
            imgPreview = new System.Windows.Controls.Image { Stretch = Stretch.Fill};
            worker = new BackgroundWorker { WorkerSupportsCancellation = true };
            worker.DoWork += WorkerDoWork;
            worker.RunWorkerCompleted += WorkerRunWorkerCompleted;
            worker.RunWorkerAsync();
            // The side check ignores case, and any value other than "width" fixes the height
            // instead.
            if (side.ToLower()== "width")
                imgPreview.Width = size;
            else
                imgPreview.Height = size;
        }

        private void WorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // If the load fails, the border stays empty.
            if (e.Error != null)
                return;
            var result = (BitmapImage) e.Result;
            imgPreview.Source = result;
            bdrPreview.Child = imgPreview;
            if(size==0)
            {
                imgPreview.Width = result.Width;
                imgPreview.Height = result.Height;
            }
            else
            {
                // For example, an 800x600 image with side "width" and size 400 gets a height of
                // 600*400/800 = 300.
                if (side.ToLower() == "width")
                    imgPreview.Height = result.Height*size/result.Width;
                else
                    imgPreview.Width = result.Width*size/result.Height;
            }
        }

        private void WorkerDoWork(object sender, DoWorkEventArgs e)
        {
            var img = new BitmapImage(new Uri(imageLoc));
            // The bitmap is made on the worker thread, and freezing it lets the UI thread use it.
            img.Freeze();
            e.Result = img;
        }

        /// <summary>
        /// Close the window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WindowMouseDown(object sender, MouseButtonEventArgs e)
        {
            worker.CancelAsync();
            Close();
        }
    }
}
