using System;
using ImageResizerLib;
using ImageResizer2.Images;
using ImageResizer2.Factory;

namespace ImageResizer2
{
  /// <summary>
  /// Process-wide singleton: the constructor is private and GetImageResizer creates the one
  /// instance on first call.
  /// </summary>
  public class ImageResizer : Observable
  {
    static ImageResizer resizer;
    private ImageResizer()
    {
      ImageCollection = new ImageCollection();
      ImageCollection.Notify += ImageCollectionNotify;
    }
    ImageCollection ImageCollection { get; set; }
    public NetworkFactory NetworkFactory { get; set; }
    private void ImageCollectionNotify(object sender, object argument)
    {
      // Re-raises collection events to this object's observers, tagged with the sender's runtime
      // type name. ResizeImages compares that name with "ImageCollection", so renaming the class
      // silences progress.
      NotifyObservers(new NotifySource(sender.GetType().Name, argument));
    }
    /// <summary>
    /// Get the imageresizer instance
    /// </summary>
    /// <returns>ImageResizer</returns>
    public static ImageResizer GetImageResizer()
    {
      return resizer ?? (resizer = new ImageResizer());
    }
    /// <summary>
    /// Add images
    /// </summary>
    /// <param name="images">path(s)</param>
    public void AddImages(params string[] images)
    {
      ImageCollection.AddImages(images);
    }
    /// <summary>
    /// Clear images
    /// </summary>
    /// <param name="clear">Source</param>
    public void ClearImages(string clear)
    {
      ImageCollection.ClearImages();
    }
    /// <summary>
    /// Resize all images in imagescollection
    /// </summary>
    /// <param name="saveLocation">Location to save to</param>
    /// <param name="size">new size</param>
    /// <param name="side">width or hight</param>
    /// <param name="tempKey">Sender key</param>
    public void ResizeImages(string saveLocation, int size, ResizeSide side, Guid tempKey)
    {
      // Save ref
      var imagecollection = ImageCollection;
      // Refresh
      ImageCollection = new ImageCollection();
      // The collection is swapped and re-subscribed before the old one resizes. Images added
      // during a run go to the next batch, and the old collection keeps its subscription, so its
      // progress still arrives.
      ImageCollection.Notify += ImageCollectionNotify;
      imagecollection.ResizeImages(saveLocation, size, side, tempKey);

    }
  }
}
