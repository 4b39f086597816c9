using System;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using ImageResizerLib;

namespace ImageResizerUi.FileControl.List
{
    /// <summary>
    /// List entry showing a thumbnail. The constructor refuses non-image files, and LoadImage
    /// decodes the thumbnail on a background worker.
    /// </summary>
    class ImageItem : FileItem
    {
        /// <summary>
        /// Background worker
        /// </summary>
        private BackgroundWorker worker;        

        /// <summary>
        /// Occurs when user image is loaded
        /// </summary>
        public event EventHandler ImageLoaded;

        /// <summary>
        /// Occurs when image is loaded
        /// </summary>
        /// <param name="e"></param>
        public void InvokeImageLoaded(EventArgs e)
        {
            // Copying the delegate first means a handler removed between the check and the call
            // can't cause a NullReferenceException.
            var loaded = ImageLoaded;
            if (loaded != null)
                loaded(this, e);
        }

        /// <summary>
        /// Image item
        /// </summary>
        /// <param name="image"></param>
        public ImageItem(FileInfo image)
        {
            if (!image.IsImage())
                throw new ArgumentException("Submitted file isn't a image", "image");
            CurrentImage = image;            
            Unloaded += ImageItemUnloaded;
            txtName.Visibility = Visibility.Collapsed;
            border.Background = null;
        }

        /// <summary>
        /// Initializes the item
        /// </summary>
        public void LoadImage()
        {
            worker = new BackgroundWorker { WorkerSupportsCancellation = true };
            worker.DoWork += WorkerDoWork;
            worker.RunWorkerCompleted += WorkerRunWorkerCompleted;
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Gets or sets the current image
        /// </summary>
        public FileInfo CurrentImage { get; set; }       

        /// <summary>
        /// Cancels worker
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ImageItemUnloaded(object sender, RoutedEventArgs e)
        {
            // worker stays null until LoadImage runs. CancelAsync only sets CancellationPending;
            // the decode itself does not stop.
            if (worker != null)
                worker.CancelAsync();
        }

        /// <summary>
        /// Shows the loaded image on the UI thread
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A decode error passes null rather than throwing, which clears the thumbnail.
            imgIcon.Dispatcher.Invoke(DispatcherPriority.Render, new VoidDelegate(UpdateImage), e.Error == null ? e.Result : null);
        }

        private delegate void VoidDelegate(object param);

        /// <summary>
        /// Shows the image
        /// </summary>
        /// <param name="image"></param>
        private void UpdateImage(object image)
        {
            Image = (ImageSource) image;
            InvokeImageLoaded(new EventArgs());
        }

       
        /// <summary>
        /// Do async
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WorkerDoWork(object sender, DoWorkEventArgs e)
        {
            var img = new BitmapImage();
            img.BeginInit();
            // Only the width is set, so the image decodes 150 pixels wide and its height follows
            // the aspect ratio, keeping thumbnail memory small.
            img.DecodePixelWidth = 150;
            img.UriSource = new Uri(this.CurrentImage.FullName);   
            img.EndInit();
            // Freezing lets the bitmap built on the worker thread be used on the UI thread.
            img.Freeze();
            e.Result = img;
        }
    }
}
