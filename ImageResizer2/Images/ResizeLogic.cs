using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace ImageResizer2.Images
{
  class ResizeLogic
  {
    /// <summary>
    /// Fast resize using WPF
    /// </summary>
    /// <param name="bfPhoto">Bitmapframe with image</param>
    /// <param name="nWidth">New width</param>
    /// <param name="nHeight">New height</param>
    public static BitmapFrame FastResize(BitmapFrame bfPhoto, int nWidth, int nHeight)
    {
      // Width is in 1/96-inch units, so this yields a pixel scale; 200 px at 72 DPI to 100 px
      // gives 0.5.
      double scaleX = ((nWidth / bfPhoto.Width) * 96) / bfPhoto.DpiX;
      double scaleY = ((nHeight / bfPhoto.Height) * 96) / bfPhoto.DpiY;

      TransformedBitmap tbBitmap = new TransformedBitmap(bfPhoto, new ScaleTransform(scaleX, scaleY, 0, 0));
      return BitmapFrame.Create(tbBitmap);
    }

    /// <summary>
    /// Converts frame to byte[] in png
    /// </summary>
    /// <param name="bfResize">BitmapFrame to convert</param>
    /// <returns>byte[]</returns>
    public static byte[] ToByteArray(BitmapFrame bfResize)
    {
      using (MemoryStream stream = new MemoryStream())
      {
        // Encode byte[] in png format
        new PngBitmapEncoder
        {
          Frames = { bfResize }
        }.Save(stream);

        return stream.ToArray();
      }
    }
    /// <summary>
    /// Read a bitmapframe from a stream
    /// </summary>
    /// <param name="streamPhoto">stream of photo</param>
    public static BitmapFrame ReadBitmapFrame(Stream streamPhoto)
    {
      // Read frame
      var bdDecoder = BitmapDecoder.Create(streamPhoto, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.None);
      // Only the first frame is kept; with no caching the stream must stay open while the frame is
      // used.
      return bdDecoder.Frames[0];
    }
  }
}
