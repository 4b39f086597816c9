using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ImageResizerUi.EventHandlers;
using ImageResizerUi.FileControl.List;

namespace ImageResizerUi.FileControl.List
{
    public partial class FileList
    {
        public FileList()
        {
            InitializeComponent();
            // Root is always false here because property setters run after the constructor. Every
            // list therefore starts with a WrapPanel, and root lists switch to a StackPanel on
            // their first add.
            if (Root)
                pnlItems = new StackPanel();
            else
                pnlItems = new WrapPanel();
            Content = pnlItems;
        }

        private Panel pnlItems;

        /// <summary>
        /// Gets or sets wheter or not the current 
        /// instance is Root instance
        /// </summary>
        public bool Root { get; set; }

        /// <summary>
        /// Adds a list of fileinfo, if it's root
        /// don't add anywhere but in folders
        /// </summary>
        public void AddIoItems(params FileInfo[] ioItems)
        {                           
            // An empty call, such as one after a cancelled dialog, changes nothing.
            if (!ioItems.Any())
                return;

            //check if it's root file list,if it is move the items to folders
            //before doing anything
            if(Root)
            {
                if(pnlItems is WrapPanel)
                {
                    //if child is of type wrap panel,replace it with stack panel
                    pnlItems = new StackPanel();
                    Content = pnlItems;
                }
                //add the FileInfo items to the corresponding folder
                GetFolder(ioItems.First().Directory).AddFiles(ioItems);
                return;
            }
            
            AddFiles(ioItems);
        }

        /// <summary>
        /// Adds FileInfo objects to current instance
        /// </summary>
        /// <param name="ioItems"></param>
        private void AddFiles(IEnumerable<FileInfo> ioItems)
        {
            // This is the index of the first child added below, and images start loading from
            // here.
            var oldCount = pnlItems.Children.Count;
            foreach (var item in ioItems)
            {                
                // Files already listed are skipped, compared by full path.
                if (!HasItem(item)) //check for duplicates
                {
                    var imgItem = new ImageItem(item);
                    imgItem.Delete += ControlDelete;
                    imgItem.Preview += ControlPreview;
                    pnlItems.Children.Add(imgItem);
                }
            }
            // Nothing new was added, so there is nothing to load.
            if (pnlItems.Children.Count == 0 || pnlItems.Children.Count == oldCount)
                return;
            LoadImage(oldCount);            
        }

       
        /// <summary>
        /// Fires when an item is loaded
        /// </summary>
        private void FileListImageLoaded(object sender,EventArgs e)
        {
            // Loading is chained, so each finished item starts the next sibling. With 5 children,
            // the item at index 4 finishing gives index 5 and the chain stops.
            var index = pnlItems.Children.IndexOf((UIElement)sender) + 1;
            if (pnlItems.Children.Count <= index)
                return;
            LoadImage(index);
        }


        /// <summary>
        /// Subscribes before loading so the completion handler is attached before LoadImage can
        /// raise it.
        /// </summary>
        private void LoadImage(int index)
        {
            ((ImageItem)pnlItems.Children[index]).ImageLoaded += FileListImageLoaded;
            ((ImageItem)pnlItems.Children[index]).LoadImage();
        }

        /// <summary>
        /// Occurs when image control preview fires
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="imageLoc"></param>
        private void ControlPreview(object sender, string imageLoc)
        {
            InvokePreview(sender, imageLoc);
        }

        /// <summary>
        /// Occurs when a image control fires up its preview event
        /// </summary>
        public event PreviewHandler Preview;

        public void InvokePreview(object sender, string imageloc)
        {
            var preview = Preview;
            if (preview != null)
                preview(sender, imageloc);
        }

        /// <summary>
        /// Gets whether or not current instance has specified item
        /// </summary>
        /// <param name="ioItem"></param>
        /// <returns></returns>
        private bool HasItem(FileInfo ioItem)
        {
            // The query casts every child to ImageItem, so this is only valid on a non-root list.
            return (from ImageItem ctrl in pnlItems.Children
                    where ctrl.CurrentImage.FullName == ioItem.FullName
                    select ctrl).Any();
        }

        /// <summary>
        /// Gets the specified folder or creates the specified 
        /// folder if it doesn't exist
        /// </summary>
        /// <param name="dirInfo"></param>
        /// <returns></returns>
        private FolderItem GetFolder(DirectoryInfo dirInfo)
        {
            // Casts every child to FolderItem, so this is only valid on a root list.
            var folder = (from FolderItem child in pnlItems.Children
                          where child.Folder.FullName == dirInfo.FullName
                          select child).FirstOrDefault();
            if (folder != null) return folder;

            folder = new FolderItem(dirInfo);
            folder.Delete += ControlDelete;
            folder.Preview += ControlPreview;
            pnlItems.Children.Add(folder);
            return folder;
        }
        /// <summary>
        /// Event to remove the specified item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ControlDelete(object sender, EventArgs e)
        {
            pnlItems.Children.Remove((UIElement)sender);
        }

        /// <summary>
        /// Gets whether or not current
        /// instance has folders with children
        /// </summary>
        /// <returns></returns>
        public bool HasFiles()
        {
            // This is root-only like GetFolder, and folders with no images do not count.
            return (from FolderItem item in pnlItems.Children
                    where item.HasImages()
                    select item).Count()>0;
        }

        /// <summary>
        /// Gets whether or not current instance has
        /// any image control instances
        /// </summary>
        /// <returns></returns>
        public bool HasImages()
        {
            return (pnlItems.Children.Count > 0);
        }

        /// <summary>
        /// Gets the images that the child image controls have
        /// </summary>
        /// <returns></returns>
        public string[] GetImages()
        {
            var images = new List<string>();            
            foreach (var child in pnlItems.Children)
            {
                if (child is FolderItem)
                {
                    images.AddRange(((FolderItem)child).GetImages());
                }
                else if (child is ImageItem)
                    images.Add(((ImageItem)child).CurrentImage.FullName);
            }
            // Collecting empties the list, so a second call returns an empty array.
            pnlItems.Children.Clear();
            return images.ToArray();
        }
    }
}
