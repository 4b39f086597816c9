/*
 * Factory type with no members, exposed by ImageResizer as a settable property.
 */
using ImageResizerLib;

namespace ImageResizer2.Factory
{
  public class NetworkFactory
  {
  }
}
