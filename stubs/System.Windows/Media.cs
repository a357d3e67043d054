// Stand-in for Silverlight's System.Windows.Media, .Media.Animation, .Input and .Threading on
// Windows Phone 7: brushes and colours are held, never painted; Storyboard.Begin does nothing; the
// Dispatcher queues work that the text-mode phone runs after the current input.
using System.Collections.Generic;
using System.Threading;

namespace System.Windows.Media
{
    public class Brush { }

    // Nothing is painted, so the brush keeps no colour
    public class SolidColorBrush : Brush
    {
        public SolidColorBrush(Color color) { }
    }

    public struct Color
    {
        public byte A, R, G, B;

        public static Color FromArgb(byte a, byte r, byte g, byte b)
        {
            return new Color { A = a, R = r, G = g, B = b };
        }
    }
}

namespace System.Windows.Media.Animation
{
    public class Storyboard
    {
        public void Begin() { }
    }
}

namespace System.Windows.Input
{
    public enum Key { Enter }

    public class KeyEventArgs : RoutedEventArgs
    {
        public Key Key { get; private set; }

        internal KeyEventArgs(Key key)
        {
            Key = key;
        }
    }
    public delegate void KeyEventHandler(object sender, KeyEventArgs e);

    public class MouseEventArgs : RoutedEventArgs { }
    public delegate void MouseEventHandler(object sender, MouseEventArgs e);
}

namespace System.Windows.Threading
{
    /// <summary>
    /// The one UI thread's queue. Work started on another thread (a web request) is counted until
    /// it hands its answer back through Terminer, so that the phone can wait for it.
    /// </summary>
    public class Dispatcher
    {
        internal static readonly Dispatcher Courant = new Dispatcher();

        readonly Queue<Action> travaux = new Queue<Action>();
        int enCours;

        public void BeginInvoke(Action a)
        {
            lock (travaux)
            {
                travaux.Enqueue(a);
                Monitor.PulseAll(travaux);
            }
        }

        internal void Commencer()
        {
            lock (travaux)
            {
                enCours++;
            }
        }

        internal void Terminer(Action retour)
        {
            lock (travaux)
            {
                enCours--;
                travaux.Enqueue(retour);
                Monitor.PulseAll(travaux);
            }
        }

        /// <summary>
        /// Runs the queued work on this thread, and waits for the work under way elsewhere, at
        /// most for the given time.
        /// </summary>
        internal void Vider(TimeSpan limite)
        {
            DateTime fin = DateTime.UtcNow + limite;
            while (true)
            {
                Action travail;
                lock (travaux)
                {
                    while (travaux.Count == 0)
                    {
                        TimeSpan reste = fin - DateTime.UtcNow;
                        if (enCours == 0 || reste <= TimeSpan.Zero)
                        {
                            return;
                        }
                        Monitor.Wait(travaux, reste);
                    }
                    travail = travaux.Dequeue();
                }
                travail();
            }
        }
    }
}
