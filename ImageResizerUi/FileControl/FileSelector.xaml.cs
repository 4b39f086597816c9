using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ImageResizerUi.EventHandlers;

namespace ImageResizerUi.FileControl
{
    /// <summary>
    /// Interaction logic for FileSelector.xaml
    /// </summary>
    public partial class FileSelector
    {
        
        public FileSelector()
        {
            InitializeComponent();
            // Forwards preview requests from the inner list to this control's own Preview event.
            lstIoList.Preview += LstIoListPreview;
        }

        private void LstIoListPreview(object sender,string imageLoc)
        {
            InvokePreview(sender, imageLoc);
        }
        /// <summary>
        /// Fires when user wants to add images
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddFoldersClick(object sender, RoutedEventArgs e)
        {
            AddFiles();
        }


        /// <summary>
        /// Allows user to select image files and adds them accordingly 
        /// to the inner io list
        /// </summary>
        private void AddFiles()
        {
            var fd = new Microsoft.Win32.OpenFileDialog
            {
                Filter = "Image Files(*.jpg;*.jpeg;*.gif;*.png)|*.jpg;*.jpeg;*.gif;*.png",
                Multiselect = true
            };
            // The dialog result is not checked: on cancel FileNames is empty and AddIoItems
            // returns without adding anything.
            fd.ShowDialog();
            // A multiselect dialog picks from one directory, which matches the list filing the
            // whole batch under the first file's folder.
            var fileNames = fd.FileNames.Select(name => new FileInfo(name)).ToArray();
            lstIoList.AddIoItems(fileNames);
        }

        public bool HasFiles()
        {
            return lstIoList.HasFiles();
        }

        public string[] GetImages()
        {
            return lstIoList.GetImages();
        }

        public event PreviewHandler Preview;

        public void InvokePreview(object sender, string imageloc)
        {
            var preview = Preview;
            if (preview != null)
                preview(sender, imageloc);
        }
    }
}
