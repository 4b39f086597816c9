/*
 * Checks that an empty ImageCollection refuses to resize, throwing a plain Exception with a fixed
 * message.
 */
using System;
using System.IO;
using ImageResizer2.Images;
using Xunit;

namespace ImageResizerTests
{
    public class ImageCollectionTests
    {
        [Fact]
        public void ResizeWithNoImagesIsRefused()
        {
            // Assert.Throws matches the exact type, so a subclass fails.
            var ex = Assert.Throws<Exception>(() => new ImageCollection().ResizeImages(Path.GetTempPath(), 100, ResizeSide.width, Guid.NewGuid()));
            Assert.Equal("No images selected", ex.Message);
        }
    }
}
