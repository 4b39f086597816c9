/*
 * Base class that lets derived classes send an object to subscribed callbacks. Subscribing and
 * unsubscribing swap the delegate field with compare-and-swap retries instead of locks.
 * Notification reads the field once, so it calls a stable snapshot of the subscribers.
 */
using System.Threading;

namespace ImageResizerLib
{
    public abstract class Observable
    {
        public delegate void Callback(object sender, object argument);
        Callback _notify;
        public event Callback Notify
        {
            add
            {
                Callback temp;
                Callback orig = _notify;
                // Retries until no other thread has replaced _notify between the read and the
                // swap. CompareExchange returns the value it found, which equals temp only when
                // the swap succeeded.
                do
                {
                    temp = orig;
                    Callback newnotify = (Callback)System.Delegate.Combine(temp, value);
                    orig = Interlocked.CompareExchange<Callback>(ref _notify, newnotify, temp);
                } while (orig != temp);
            }
            remove
            {
                Callback temp;
                Callback orig = _notify;
                do
                {
                    temp = orig;
                    Callback newnotify = (Callback)System.Delegate.Remove(temp, value);
                    orig = Interlocked.CompareExchange<Callback>(ref _notify, newnotify, temp);
                } while (orig != temp);
            }
        }
        /// <summary>
        /// to be called by a derived class to notify its observers
        /// </summary>
        public void NotifyObservers(object argument = null)
        {
            Callback notify = _notify;
            if (notify != null)
                notify(this, argument);
        }
    }
}
