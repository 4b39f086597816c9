/*
 * Runs an image resize on a background thread and passes the resizer's notifications, and any
 * exception from the resize, on to this object's observers. Start stores its arguments in fields
 * for Run to read, then starts the thread.
 */
using ImageResizer2;
using ImageResizer2.Images;
using ImageResizerLib;
using System;
using System.Threading;

namespace ImageResizerUseCases.Images
{
    public class ResizeThread : Observable
    {
        private readonly ImageResizer2.ImageResizer resizer;
        private Thread thread;

        private string saveLoc;
        private ResizeSide side;
        private int size;
        private Guid tempKey;

        public ResizeThread()
        {
            resizer = ImageResizer2.ImageResizer.GetImageResizer();
            resizer.Notify += ResizerNotify;
            thread = new Thread(Run);
        }

        private void ResizerNotify(object sender, object argument)
        {
            NotifyObservers(argument);
        }

        public void Start(string saveLoc, int size, ResizeSide side, Guid tempKey)
        {
            this.saveLoc = saveLoc;
            this.size = size;
            this.side = side;
            this.tempKey = tempKey;
            // A new Thread is created on each call because a Thread object can be started only
            // once.
            thread = new Thread(Run);
            thread.Start();
        }

        private void Run()
        {
            try
            {
                // Exceptions are caught here because one escaping a background thread would end
                // the process instead of reaching observers.
                resizer.ResizeImages(saveLoc, size, side, tempKey);
            }
            catch (Exception ex)
            {
                NotifyObservers(ex);
            }
        }

        public void Stop()
        {
            thread.Abort();
        }
    }
}
