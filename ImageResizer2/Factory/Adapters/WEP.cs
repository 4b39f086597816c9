/*
 * Network adapter, declared in the root namespace, whose upload call always throws
 * NotSupportedException.
 */
using System;
using ImageResizer2.Factory;

namespace ImageResizer2
{
  public class WEP : INetworkAdapter
  {
    public void UploadImages()
    {
      throw new NotSupportedException("Uploading is not available.");
    }
  }
}
