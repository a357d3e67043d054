/*
 * Checks ping against a local HttpListener that answers every request with the same body, so no
 * outside network is used. PortLibre asks the system for a free port, and AvecServeur serves on it
 * while the phone runs the lines, then closes the listener.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

namespace Console_WP7.Tests
{
    public class PingTests
    {
        static int PortLibre()
        {
            // Port 0 lets the system choose a free port; the listener is stopped at once so that
            // the number can be used by HttpListener.
            TcpListener ecoute = new TcpListener(IPAddress.Loopback, 0);
            ecoute.Start();
            int port = ((IPEndPoint)ecoute.LocalEndpoint).Port;
            ecoute.Stop();
            return port;
        }

        /// <summary>
        /// Runs the lines while a listener on 127.0.0.1 serves each request with the given body.
        /// </summary>
        static string AvecServeur(string corps, int port, params string[] lignes)
        {
            HttpListener serveur = new HttpListener();
            serveur.Prefixes.Add("http://127.0.0.1:" + port + "/");
            serveur.Start();
            Thread servir = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        // When Close runs in the finally block, GetContext throws; both caught
                        // exceptions end the loop quietly.
                        HttpListenerContext contexte = serveur.GetContext();
                        byte[] octets = Encoding.ASCII.GetBytes(corps);
                        contexte.Response.OutputStream.Write(octets, 0, octets.Length);
                        contexte.Response.Close();
                    }
                }
                catch (HttpListenerException) { }
                catch (System.ObjectDisposedException) { }
            });
            // A background thread can't keep the test process alive if the loop never ends.
            servir.IsBackground = true;
            servir.Start();
            try
            {
                return new Telephone().Lancer(lignes);
            }
            finally
            {
                // The listener is closed even when Lancer throws.
                serveur.Close();
            }
        }

        [Fact]
        public void PingShowsThePageAfterItsPreLine()
        {
            int port = PortLibre();
            string sortie = AvecServeur("<html>\n<PRE>\nline one\nline two\n", port, "ping 127.0.0.1:" + port + "/page");

            // Only the body after the PRE line is shown, each line followed by a blank line,
            // between two dashed rules and before the current path.
            Assert.Contains("-----------------------------------\nline one\n\nline two\n\n\n-----------------------------------\nc/\n", sortie);
        }

        [Fact]
        public void PingReportsAPageWithoutPreAHostThatDoesNotAnswerABadHostAndNoHost()
        {
            int port = PortLibre();
            // A second free port with nothing listening on it, so that ping can't connect.
            int ferme = PortLibre();
            string sortie = AvecServeur("<html>no pre</html>\n", port, "ping 127.0.0.1:" + port + "/page", "ping 127.0.0.1:" + ferme + "/", "ping /?", "ping", "pwd");

            // The page without PRE, the closed port and "ping /?" each give the server error,
            // while the bare "ping" asks for a complete command.
            Assert.Equal(3, Telephone.Compter(sortie, "Error Ping Serveur \n"));
            Assert.Contains("ping\nCommand no complete, please tape\n", sortie);
            // pwd still answers after the failed pings.
            Assert.Contains("Current Path :\nc/\n", sortie);
        }
    }
}
