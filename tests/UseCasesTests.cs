/*
 * Runs the SelectImages and ResizeImages use cases against files in a temporary folder that is
 * made for each test instance and deleted on Dispose. Select refuses missing files, files that are
 * no images, and a path already added, even by another SelectImages instance, so the selection
 * outlives each instance. Resize refuses unknown side names and reports resize failures to Notify
 * handlers instead of throwing.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using System.IO;
using ImageResizer2;
using ImageResizerUseCases.Images;
using Xunit;

namespace ImageResizerTests
{
    public class UseCasesTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so each test gets its own empty
        /// folder.
        /// </summary>
        private readonly DirectoryInfo folder = Directory.CreateTempSubdirectory();

        public void Dispose()
        {
            folder.Delete(true);
        }

        private string NewFile(string name)
        {
            var path = Path.Combine(folder.FullName, name);
            // One byte is enough, since these tests rely only on the file existing and on its
            // extension.
            File.WriteAllBytes(path, new byte[] { 1 });
            return path;
        }

        [Fact]
        public void SelectedImageIsAddedOnceToTheResizer()
        {
            var image = NewFile("photo.png");
            new SelectImages().Select(image);

            var ex = Assert.Throws<DuplicateNameException>(() => new SelectImages().Select(image));
            Assert.Equal("Image already added.", ex.Message);
        }

        [Fact]
        public void SelectRefusesMissingFilesAndFilesThatAreNoImages()
        {
            var missing = Assert.Throws<IOException>(() => new SelectImages().Select(Path.Combine(folder.FullName, "missing.png")));
            Assert.Equal("File 'missing.png' doesn't exist", missing.Message);

            var text = Assert.Throws<ArgumentException>(() => new SelectImages().Select(NewFile("notes.txt")));
            Assert.StartsWith("The file isn't a image. Supported file types are jpg, jpeg, gif, png", text.Message);
        }

        [Fact]
        public void ResizeRefusesAnUnknownSideAndNamesTheSides()
        {
            var ex = Assert.Throws<ArgumentException>(() => new ResizeImages().Resize(folder.FullName, 100, "diagonal"));
            Assert.Equal("Side doesn't exist you can use the sides: height, width", ex.Message);
        }

        [Fact]
        public void ResizeTwiceWithNothingSelectedReportsBothFailuresToObservers()
        {
            // Empties the shared selection so that images left by another test can't make Resize
            // succeed.
            ImageResizer.GetImageResizer().ClearImages(null);
            // BlockingCollection lets the test wait for reports that may arrive on another thread.
            var reported = new BlockingCollection<object>();
            var resize = new ResizeImages();
            resize.Notify += (sender, argument) => reported.Add(argument);

            resize.Resize(folder.FullName, 100, "width");
            resize.Resize(folder.FullName, 100, "height");

            for (int run = 0; run < 2; run++)
            {
                // Waits up to ten seconds for each report, one per Resize call, and both must
                // carry the same message.
                Assert.True(reported.TryTake(out var argument, 10000));
                Assert.Equal("No images selected", Assert.IsType<Exception>(argument).Message);
            }
        }
    }
}
