/*
 * Helpers for joining a string array with a separator and for testing whether a file's extension
 * names an image type.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;

namespace ImageResizerLib
{
    public static class LinqExtenders
    {
        public static string Implode(this string[] array, string seperator)
        {
            var final = new StringBuilder();
            foreach (var s in array)
            {
                final.Append(s);
                final.Append(seperator);
            }

            var temp = final.ToString();

            // Empty arrays return early, because removing a separator that was never appended
            // would give a negative length.
            if (array.Length == 0)
                return temp;

            return temp.Substring(0, temp.Length - seperator.Length);
        }

        public static bool IsImage(this FileInfo fileI)
        {
            // The match ignores case: ".JPG" becomes "jpg", which matches an enum name.
            return (from img in Enum.GetNames(typeof(ImageTypes)) 
                    let extension = fileI.Extension.ToLower().TrimStart('.') 
                    where img == extension 
                    select img).Any();
        }
    }
}
