using System.Collections.Generic;
using ImageResizerLib;
using System.Data;
using System.IO;
using System.Linq;
using System;

namespace ImageResizer2.Images
{
  public class ImageCollection : Observable
  {
    public ImageCollection()
    {
      Images = new List<ResizeImage>();
    }
    private List<ResizeImage> Images { get; set; }
    private void AddImage(string imageLoc)
    {   
      // Duplicates are rejected by exact string comparison against each image's full path.
      if (HasImage(imageLoc))
        throw new DuplicateNameException("Image already added.");

      Images.Add(new ResizeImage(new FileInfo(imageLoc)));
    }
    /// <summary>
    /// Loop through all images and add them
    /// </summary>
    /// <param name="imagesLocs">Locations to add</param>
    public void AddImages(params string[] imagesLocs)
    {
      // A duplicate stops the loop: earlier paths stay added and observers are not notified.
      foreach (var path in imagesLocs)
        AddImage(path);

      NotifyObservers();
    }
    /// <summary>
    /// Clear all images in list
    /// </summary>
    public void ClearImages()
    {
      Images.Clear();
      NotifyObservers();
    }
    /// <summary>
    /// Do we already have a image added?
    /// </summary>
    /// <param name="imageLoc">Path</param>
    /// <returns>Boolean</returns>
    private bool HasImage(string imageLoc)
    {
      return Images.Any(img => img.FileI.FullName == imageLoc);
    }
    public void ResizeImages(string saveLocation, int size, ResizeSide side, Guid tempKey)
    {
      // Held as float so x / count is not integer division; with 4 images, progress reads 0, 25,
      // 50, 75.
      float count = Images.Count;

      if (count == 0)
        throw new System.Exception("No images selected");

      // For each image resize them
      for (int x = 0; x < count; x++)
      {
        var image = Images[x];

        image.Resize(saveLocation, size, side);

        // The last image reports below 100; the done notification follows.
        NotifyObservers(new ProcesInfo(image.FileI, (int)((x / count) * 100), tempKey));
      }

      // Done
      NotifyObservers(new ProcesInfo(true, tempKey));
      // Clear
      Images.Clear();
    }
  }
}
