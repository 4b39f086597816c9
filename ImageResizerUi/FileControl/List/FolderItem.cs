using System;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using ImageResizerUi.EventHandlers;

namespace ImageResizerUi.FileControl.List
{
    class FolderItem : FileItem
    {

        /// <summary>
        /// Contains items
        /// </summary>
        private readonly FileList fileList;

        /// <summary>
        /// Creates an item for the specified folder
        /// </summary>
        /// <param name="folder"></param>
        public FolderItem(DirectoryInfo folder)
        {
            Folder = folder;
            // Starts with the open icon because the inner list starts visible. This assignment
            // also removes the loading spinner.
            Image = new BitmapImage(new Uri("FileControl\\List\\Folder_Open.png", UriKind.Relative));
            DisplayName = folder.Name;
            imgBorder.Height = 48;
            imgBorder.Width = 48;
            imgBorder.BorderThickness = new Thickness(0);
            layoutRoot.MouseDown += FolderItemMouseDown;
            // Root is left false, so the inner list holds ImageItems, and the left padding indents
            // them under the folder.
            fileList = new FileList { Padding = new Thickness(20, 0, 0, 0) }; //inner FileList control
            // Previews bubble from the inner list through this folder up to the root list.
            fileList.Preview += FileListPreview;
            pnlStack.Children.Add(fileList); //adds the FileList to the current panel
            
            //hide the preview button for folder
            btnPreview.Visibility = Visibility.Collapsed;
        }

        private void FileListPreview(object sender,string imageLoc)
        {
            InvokePreview(sender,imageLoc);
        }

        /// <summary>
        /// Gets or sets the current folder
        /// </summary>
        public DirectoryInfo Folder { get; set; }

        /// <summary>
        /// Fired when left mouse is down
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FolderItemMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Toggles the inner list and keeps the icon matching its state.
            if (fileList.Visibility == Visibility.Collapsed)
            {
                fileList.Visibility = Visibility.Visible;
                Image = new BitmapImage(new Uri("FileControl\\List\\Folder_Open.png", UriKind.Relative));                  
            }
            else
            {
                fileList.Visibility = Visibility.Collapsed;
                Image = new BitmapImage(new Uri("FileControl\\List\\Folder_Closed.png", UriKind.Relative));                                  
            }
        }

        public void AddFiles(FileInfo[] ioItems)
        {
            fileList.AddIoItems(ioItems);
        }

        /// <summary>
        /// True while any file remains in this folder.
        /// </summary>
        public bool HasImages()
        {
            return fileList.HasImages();
        }
        /// <summary>
        /// Also empties the inner list.
        /// </summary>
        public string[] GetImages()
        {
            return fileList.GetImages();
        }
    }
}
