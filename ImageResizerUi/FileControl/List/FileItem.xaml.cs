using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using ImageResizerLib;
using ImageResizerUi.EventHandlers;

namespace ImageResizerUi.FileControl.List
{
    public partial class FileItem
    {
        private readonly RotateTransform trRot;

        public FileItem()
        {
            InitializeComponent();
            // Spins the loader a full turn every 1000 ms until an Image is assigned.
            var ani = new DoubleAnimation(0.0, 360.0, TimeSpan.FromMilliseconds(1000)) {RepeatBehavior = RepeatBehavior.Forever};
            trRot = new RotateTransform(0);
            var trfGrp = new TransformGroup();
            trfGrp.Children.Add(trRot);
            loader.RenderTransform = trfGrp;
            trRot.BeginAnimation(RotateTransform.AngleProperty, ani);
        }

        /// <summary>
        /// Display name
        /// </summary>
        protected string DisplayName
        {
            get { return txtName.Text; }
            set { txtName.Text = value; }
        }

        /// <summary>
        /// Image of FileItem
        /// </summary>
        protected ImageSource Image
        {
            get { return imgIcon.ImageSource; }
            set
            {
                // Assigning an Image ends the loading state: a null animation stops the spin and
                // the loader is taken out of the layout. FolderItem assigns Image on every open or
                // close, so this runs repeatedly.
                trRot.BeginAnimation(RotateTransform.AngleProperty, null);
                layoutRoot.Children.Remove(loaderHolder);
                // Fills the icon area and crops to keep the aspect ratio.
                imgIcon.Stretch = Stretch.UniformToFill;
                imgIcon.ImageSource = value;
            }
        }

        /// <summary>
        /// Occurs when user deletes the control
        /// </summary>
        public event EventHandler Delete;

        /// <summary>
        /// Occurs when user wants to preview the image
        /// </summary>
        public event PreviewHandler Preview;

        protected void InvokePreview(object sender,string imageloc)
        {
            // Local copy so a handler removed after the null check cannot cause a null call.
            var preview = Preview;
            if (preview != null)
                preview(sender, imageloc);
        }

        /// <summary>
        /// Event to notify user that he/she deleted the item
        /// </summary>
        /// <param name="e"></param>
        public void InvokeDelete(EventArgs e)
        {
            var deleted = Delete;
            if (deleted != null)
                deleted(this, e);
        }

        /// <summary>
        /// Deletes the control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnDeleteClick(object sender, RoutedEventArgs e)
        {
            InvokeDelete(new EventArgs());
        }

        /// <summary>
        /// Mouse over panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControlMouseEnter(object sender, MouseEventArgs e)
        {
            // GoToState changes nothing if no state of this name is defined.
            VisualStateManager.GoToState(this, "Hover", true);
        }

        /// <summary>
        /// Mouse out panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControlMouseLeave(object sender, MouseEventArgs e)
        {
            VisualStateManager.GoToState(this, "Normal", true);
        }

        /// <summary>
        /// To preview image
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnPreviewClick(object sender, RoutedEventArgs e)
        {
            // Only an ImageItem has a file path to preview, and FolderItem also hides this button.
            if(!(this is ImageItem))
                return;            
            InvokePreview(this, ((ImageItem)this).CurrentImage.FullName);
        }
    }
}
