/*
 * Adds image paths to the resizer from GetImageResizer; params lets callers pass paths one by one
 * or as an array.
 */
using ImageResizer2;

namespace ImageResizerUseCases.Images
{
    public class SelectImages
    {
        private readonly ImageResizer2.ImageResizer resizer;

        public SelectImages()
        {
            resizer = ImageResizer2.ImageResizer.GetImageResizer();
        }

        public void Select(params string[] images)
        {
            resizer.AddImages(images);
        }
    }
}
