/*
 * Network adapter whose upload call always throws NotSupportedException, so uploading fails.
 */
using System;

namespace ImageResizer2.Factory.Adapters
{
  public class Picasa : INetworkAdapter
  {
    public void UploadImages()
    {
      throw new NotSupportedException("Uploading is not available.");
    }
  }
}
