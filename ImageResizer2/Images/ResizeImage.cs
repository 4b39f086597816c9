/*
 * Wraps an image file that must exist and pass the image check at construction, and writes a
 * resized PNG copy of it. Resize creates the target folder if needed and reads the whole file into
 * memory. It then decodes the first frame through ResizeLogic and sets the chosen side to the
 * requested size, scaling the other side in proportion. Finally it encodes the result as PNG and
 * writes it under a "_resized" name in the target folder.
 */
using System.IO;
using ImageResizerLib;
using System;

namespace ImageResizer2.Images
{
  /// <summary>
  /// How to resize based on width or height
  /// </summary>
  public enum ResizeSide { height, width }

  public class ResizeImage
  {
    public ResizeImage(FileInfo image)
    {
      FileI = image;

      if (!FileI.Exists)
        throw new IOException(string.Format("File '{0}' doesn't exist", FileI.Name));

      if (!FileI.IsImage())
        throw new ArgumentException("The file isn't a image. Supported file types are " + LinqExtenders.Implode(Enum.GetNames(typeof(ImageTypes)), ", "), "image");
    }

    public string Description { get; set; }
    public FileInfo FileI { get; private set; }
    public string Name { get; set; }
    public void Resize(string location, int size, ResizeSide side)
    {
      CreateDirectory(location);

      var buffer = File.ReadAllBytes(FileI.FullName);

      using (Stream incomingImageStream = new MemoryStream(buffer))
      {
        var bitmapframe = ResizeLogic.ReadBitmapFrame(incomingImageStream);

        int newWidth = size;
        int newHeight;

        if (side == ResizeSide.width)
        {
          newWidth = size;
          // Frame sizes are doubles and the result is truncated: for a 1000x667 image resized to
          // width 300, this gives 667*300/1000 = 200.1, so the height is 200.
          newHeight = (int)((bitmapframe.Height * size) / bitmapframe.Width);
        }
        else
        {
          newHeight = size;
          newWidth = (int)((bitmapframe.Width * size) / bitmapframe.Height);
        }

        var photoResized = ResizeLogic.FastResize(bitmapframe, newWidth, newHeight);
        var Image = ResizeLogic.ToByteArray(photoResized);
        var name = location + @"\" + Path.GetFileNameWithoutExtension(FileI.Name) + "_resized";
        var path = name + ".png";
        // If "photo_resized.png" exists, this tries "photo_resized (2).png", then "(3)", and so
        // on, so an existing file is not overwritten.
        for (int copy = 2; File.Exists(path); copy++)
          path = name + " (" + copy + ").png";
        File.WriteAllBytes(path, Image);
      }
    }
    private void CreateDirectory(string location)
    {
      var info = new DirectoryInfo(location);
      if (!info.Exists)
      {
        info.Create();
      }
    }
  }
}
