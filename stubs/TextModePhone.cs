// The text-mode phone: stands in for the Windows Phone 7 device that hosts the app, and is the
// exe's Main. It creates App, navigates its frame to the manifest's start page, then reads lines
// until the input ends or the app quits: "[Name]" alone taps that element; any other line is typed
// into the focused TextBox. After each line it prints what changed on screen as text.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using System.Xml.Linq;
using Microsoft.Phone.Controls;

namespace PhoneStandIn
{
    public class TextModePhone
    {
        internal static TextModePhone Courant;

        readonly TextReader entree;
        readonly TextWriter sortie;
        bool quitte;
        PhoneApplicationPage page;

        // The texts on screen at the last print, by element (or by list item)
        Dictionary<object, string> vus = new Dictionary<object, string>();

        /// <summary>
        /// The phone folder: PHONE_ROOT, else the current folder.
        /// </summary>
        internal static string Dossier
        {
            get { return Environment.GetEnvironmentVariable("PHONE_ROOT") ?? Directory.GetCurrentDirectory(); }
        }

        public TextModePhone(TextReader entree, TextWriter sortie)
        {
            this.entree = entree;
            this.sortie = sortie;
        }

        public static void Main()
        {
            new TextModePhone(Console.In, Console.Out).Run();
        }

        public void Run()
        {
            Courant = this;
            Control.Focalise = null;
            new Console_WP7.App();
            XElement manifeste;
            using (Stream flux = typeof(TextModePhone).Assembly.GetManifestResourceStream("WMAppManifest.xml"))
            {
                manifeste = XElement.Load(flux);
            }
            PhoneApplicationFrame cadre = (PhoneApplicationFrame)Application.Current.RootVisual;
            cadre.Navigate(new Uri("/" + manifeste.Descendants("DefaultTask").First().Attribute("NavigationPage").Value, UriKind.Relative));
            page = (PhoneApplicationPage)cadre.Content;
            Afficher();

            string ligne;
            while (quitte == false && (ligne = entree.ReadLine()) != null)
            {
                Match nom = Regex.Match(ligne, @"^\[(\w+)\]$");
                UIElement cible = nom.Success ? page.FindName(nom.Groups[1].Value) as UIElement : null;
                if (cible != null)
                {
                    Taper(cible);
                }
                else
                {
                    Saisir(ligne);
                }
                Afficher();
            }
        }

        void Taper(UIElement cible)
        {
            if (cible is Button)
            {
                Button bouton = (Button)cible;
                if (bouton.Focus())
                {
                    bouton.LeverClick();
                }
            }
            else if (cible is TextBox)
            {
                ((TextBox)cible).Focus();
            }
            else
            {
                cible.LeverMouseEnter();
            }
        }

        /// <summary>
        /// Types a line into the focused TextBox, or into the first enabled one as if tapped. A
        /// single-line box gets the text and then the Enter key; a multi-line box gets the line.
        /// </summary>
        void Saisir(string ligne)
        {
            TextBox boite = Control.Focalise as TextBox;
            if (boite == null || boite.IsEnabled == false)
            {
                boite = Elements(page).OfType<TextBox>().First(b => b.IsEnabled);
                boite.Focus();
            }
            if (boite.AcceptsReturn)
            {
                boite.Text += (boite.Text.Length == 0 || boite.Text.EndsWith("\n") ? "" : "\n") + ligne;
            }
            else
            {
                boite.Text += ligne;
                boite.LeverKeyDown(Key.Enter);
                page.LeverKeyUp(Key.Enter);
            }
        }

        static IEnumerable<object> Elements(object element)
        {
            yield return element;
            IEnumerable<object> enfants = element is Panel ? ((Panel)element).Children
                : element is ContentControl ? new[] { ((ContentControl)element).Content }
                : Enumerable.Empty<object>();
            foreach (object enfant in enfants)
            {
                foreach (object e in Elements(enfant))
                {
                    yield return e;
                }
            }
        }

        /// <summary>
        /// Once the queued work and the pending web answers have run, prints each list item that
        /// appeared or whose text changed, and each other visible TextBlock or TextBox likewise.
        /// </summary>
        void Afficher()
        {
            Dispatcher.Courant.Vider(TimeSpan.FromSeconds(15));
            Dictionary<object, string> maintenant = new Dictionary<object, string>();
            foreach (object element in Elements(page))
            {
                if (element is ListBox)
                {
                    ItemCollection items = ((ListBox)element).Items;
                    for (int i = 0; i < items.Count; i++)
                    {
                        Montrer(items.Cle(i), Texte(items[i]), maintenant);
                    }
                }
                else if (element is TextBlock && ((TextBlock)element).Opacity > 0)
                {
                    Montrer(element, ((TextBlock)element).Text, maintenant);
                }
                else if (element is TextBox && ((TextBox)element).Opacity > 0)
                {
                    Montrer(element, ((TextBox)element).Text, maintenant);
                }
            }
            vus = maintenant;
        }

        void Montrer(object cle, string texte, Dictionary<object, string> maintenant)
        {
            string avant;
            if (texte.Length > 0 && (vus.TryGetValue(cle, out avant) == false || avant != texte))
            {
                sortie.WriteLine(texte);
            }
            maintenant[cle] = texte;
        }

        // A list item as text: a string as it is, a TextBlock's text, a Grid's texts row by row
        static string Texte(object item)
        {
            if (item is TextBlock)
            {
                return ((TextBlock)item).Text;
            }
            if (item is Grid)
            {
                return string.Join("\n", ((Grid)item).Children.OfType<TextBlock>().GroupBy(t => t.Ligne).OrderBy(r => r.Key)
                    .Select(r => string.Join("\t", r.OrderBy(t => t.Colonne).Select(t => t.Text.TrimEnd('\n')))));
            }
            return item.ToString();
        }

        internal MessageBoxResult Message(string texte, string titre, MessageBoxButton boutons)
        {
            Ecrire((titre.Length > 0 ? titre + "\n" : "") + texte);
            if (boutons == MessageBoxButton.OK)
            {
                return MessageBoxResult.OK;
            }
            Ecrire("[OK] [Cancel]");
            string reponse = entree.ReadLine();
            return reponse != null && reponse.Trim().ToLower() == "cancel" ? MessageBoxResult.Cancel : MessageBoxResult.OK;
        }

        internal void Ecrire(string texte)
        {
            sortie.WriteLine(texte);
        }

        internal void Quitter()
        {
            quitte = true;
        }
    }
}
