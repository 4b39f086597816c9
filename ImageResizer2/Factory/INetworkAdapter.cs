/*
 * Contract shared by the network adapters: one upload method taking and returning nothing.
 */
namespace ImageResizer2.Factory
{
  public interface INetworkAdapter
  {
    void UploadImages();
  }
}
