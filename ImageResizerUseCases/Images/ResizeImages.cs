using ImageResizer2;
using ImageResizer2.Images;
using ImageResizerLib;
using System;
using System.Linq;

namespace ImageResizerUseCases.Images
{
    /// <summary>
    /// Is used to resize the selected images and passes the progress on to the observers
    /// </summary>
    public class ResizeImages : Observable
    {
        private readonly ResizeThread resizer;
        private Guid tempId;

        /// <summary>
        /// Initialisize a new instance of ResizeImages
        /// </summary>
        public ResizeImages()
        {
            resizer = new ResizeThread();
            resizer.Notify += ResizerNotify;
            // Each instance has its own id and passes it with every run. All instances share the
            // singleton resizer and see each other's progress, so the id check below filters out
            // other runs.
            tempId = Guid.NewGuid();
        }

        public event EventHandler Done;

        /// <summary>
        /// Raises the Done event
        /// </summary>
        /// <param name="e"></param>
        public void InvokeDone(EventArgs e)
        {
            EventHandler handler = Done;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void ResizerNotify(object sender, object argument)
        {
            // Exceptions come from this instance's own ResizeThread, so they carry no id and need
            // no check.
            if (argument is Exception)
            {
                base.NotifyObservers(argument);
                return;
            }

            // Anything else must be a NotifySource, or the cast throws on the resize thread.
            NotifySource ns = (NotifySource)argument;

            if (ns.Name != "ImageCollection")
            {
                return;
            }

            object arg = ns.Argument;

            if (!(arg is ProcesInfo))
            {
                return;
            }

            if(((ProcesInfo)arg).Id != tempId)
            {
                return;
            }

            // A completed ProcesInfo raises Done instead of being passed on as progress.
            if(((ProcesInfo)arg).Complete)
            {
                InvokeDone(new EventArgs());
                return;
            }

            base.NotifyObservers(arg);
        }

        /// <summary>
        /// Start the resize of the images
        /// </summary>
        /// <param name="saveLoc">Where they need to be saved</param>
        /// <param name="size">What size</param>
        /// <param name="side">What side need to be the size</param>
        public void Resize(string saveLoc, int size, string side)
        {
            // Lower-cased so that "Width" or "WIDTH" match the lower-case enum names.
            side = side.ToLower();


            if(!RightSide(side))
            {
                throw new ArgumentException("Side doesn't exist you can use the sides: " + LinqExtenders.Implode(Enum.GetNames(typeof(ResizeSide)), ", "));
            }

            // Returns at once. The resize runs on another thread and reports back through Notify
            // and Done.
            resizer.Start(saveLoc, size, (ResizeSide)Enum.Parse(typeof(ResizeSide), side), tempId);
        }

        private bool RightSide(string side)
        {
            return Enum.GetNames(typeof(ImageResizer2.Images.ResizeSide)).Any(s => s == side.ToLower());
        }

        /// <summary>
        /// Get all the sides wat are allowed to be resized
        /// </summary>
        /// <returns>String array with names of the sides as strings</returns>
        public string[] GetSides()
        {
            return Enum.GetNames(typeof(ImageResizer2.Images.ResizeSide));
        }
    }
}
