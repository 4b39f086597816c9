/*
 * Lowercase, dotless extension names that IsImage compares file extensions against.
 */
namespace ImageResizerLib
{
    public enum ImageTypes
    {
        jpg,
        jpeg,
        gif,
        png
    }
}
