// Stand-in for the WebClient of Windows Phone 7, shadowing the framework's (which marks
// AllowWriteStreamBuffering as an error and raises its events on its own threads). The request
// runs in the background through the framework's WebRequest; OpenReadCompleted is raised later
// through the Dispatcher, on the UI thread, as the phone does. When the request failed, Error holds
// its WebException and reading Result throws a TargetInvocationException around it, as on the phone.
using System.IO;
using System.Threading;
using System.Windows.Threading;

namespace System.Net
{
    public class WebClient
    {
        WebRequest requete;

        public bool AllowWriteStreamBuffering { get; set; }
        public event OpenReadCompletedEventHandler OpenReadCompleted;

        public void OpenReadAsync(Uri address)
        {
            requete = WebRequest.Create(address);
            requete.Timeout = 10000;
            Dispatcher.Courant.Commencer();
            ThreadPool.QueueUserWorkItem(delegate
            {
                MemoryStream corps = new MemoryStream();
                WebException erreur = null;
                try
                {
                    using (WebResponse reponse = requete.GetResponse())
                    using (Stream flux = reponse.GetResponseStream())
                    {
                        flux.CopyTo(corps);
                    }
                    corps.Position = 0;
                }
                catch (WebException e)
                {
                    erreur = e;
                }
                Dispatcher.Courant.Terminer(delegate
                {
                    OpenReadCompleted?.Invoke(this, new OpenReadCompletedEventArgs(corps, erreur));
                });
            });
        }

        public void CancelAsync()
        {
            if (requete != null)
            {
                requete.Abort();
            }
        }
    }

    public class OpenReadCompletedEventArgs : EventArgs
    {
        readonly Stream resultat;
        readonly WebException erreur;

        internal OpenReadCompletedEventArgs(Stream resultat, WebException erreur)
        {
            this.resultat = resultat;
            this.erreur = erreur;
        }

        public Exception Error { get { return erreur; } }

        public Stream Result
        {
            get
            {
                if (erreur != null)
                {
                    throw new Reflection.TargetInvocationException(erreur);
                }
                return resultat;
            }
        }
    }

    public delegate void OpenReadCompletedEventHandler(object sender, OpenReadCompletedEventArgs e);
}
