/*
 * Checks that Implode puts the separator only between items and that IsImage goes by the file
 * extension, whatever its case.
 */
using System.IO;
using ImageResizerLib;
using Xunit;

namespace ImageResizerTests
{
    public class LinqExtendersTests
    {
        [Fact]
        public void ImplodePutsTheSeparatorOnlyBetweenItems()
        {
            Assert.Equal("a, b", new[] { "a", "b" }.Implode(", "));
            // An empty array gives an empty string, not a lone separator.
            Assert.Equal("", new string[0].Implode(", "));
        }

        [Theory]
        [InlineData("photo.JPG", true)]
        [InlineData("notes.txt", false)]
        public void IsImageGoesByTheExtensionWhateverItsCase(string name, bool expected)
        {
            // FileInfo doesn't need the file to exist, so only the name is tested.
            Assert.Equal(expected, new FileInfo(name).IsImage());
        }
    }
}
