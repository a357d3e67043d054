using System;
using System.IO;
using PhoneStandIn;
using Xunit;

// The tests share the PHONE_ROOT setting, so they don't run in parallel
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Console_WP7.Tests
{
    /// <summary>
    /// Starts the app on the text-mode phone in a new, empty phone folder and types lines into it.
    /// </summary>
    public class Telephone
    {
        public readonly string Dossier = Path.Combine(Path.GetTempPath(), "phone-" + Guid.NewGuid().ToString("N"));

        public Telephone()
        {
            Directory.CreateDirectory(Dossier);
        }

        /// <summary>
        /// What the phone printed while the lines were typed.
        /// </summary>
        public string Lancer(params string[] lignes)
        {
            Environment.SetEnvironmentVariable("PHONE_ROOT", Dossier);
            StringWriter sortie = new StringWriter();
            new TextModePhone(new StringReader(string.Join("\n", lignes)), sortie).Run();
            return sortie.ToString().Replace("\r\n", "\n");
        }

        public static int Compter(string texte, string motif)
        {
            return texte.Split(new[] { motif }, StringSplitOptions.None).Length - 1;
        }

        public string Store(string chemin)
        {
            return Path.Combine(Dossier, "IsolatedStore", chemin);
        }
    }
}
