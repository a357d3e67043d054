// Stand-in for the XAML reader of Silverlight on Windows Phone 7, behind Application.LoadComponent:
// it creates the elements of an embedded XAML, sets their plain properties from attributes,
// registers the names (those in the page's resources too) and wires each event attribute to the
// page's method of that name. Markup extensions, attached properties and layout-only attributes
// are skipped.
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Controls;
using System.Xml.Linq;

namespace System.Windows
{
    internal static class ChargeurXaml
    {
        internal static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        // Where the types of the default XAML namespace stand
        static readonly string[] EspacesParDefaut = { "System.Windows.Controls", "System.Windows.Shapes", "System.Windows.Media.Animation" };

        internal static XElement Lire(Assembly assembly, string chemin)
        {
            using (Stream flux = assembly.GetManifestResourceStream(chemin.TrimStart('/')))
            {
                return XElement.Load(flux);
            }
        }

        internal static void Charger(FrameworkElement page, object element, XElement xaml)
        {
            Type type = element.GetType();
            foreach (XAttribute attribut in xaml.Attributes())
            {
                string nom = attribut.Name.LocalName;
                if (nom == "Name")
                {
                    page.Noms[attribut.Value] = element;
                    continue;
                }
                // Attached properties such as Grid.Row and markup-extension values such as
                // {StaticResource ...} are skipped in this stub, unlike Silverlight, which applies
                // the attached property and resolves the extension.
                if (attribut.IsNamespaceDeclaration || attribut.Name.Namespace == X || nom.Contains(".") || attribut.Value.StartsWith("{"))
                {
                    continue;
                }
                EventInfo evenement = type.GetEvent(nom);
                PropertyInfo propriete = type.GetProperty(nom);
                if (evenement != null)
                {
                    MethodInfo methode = page.GetType().GetMethod(attribut.Value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                    evenement.AddEventHandler(element, Delegate.CreateDelegate(evenement.EventHandlerType, page, methode));
                }
                else if (propriete != null && propriete.CanWrite)
                {
                    // Only enum, string, object, double and bool properties get a value in this
                    // stub. An attribute naming a property of any other type, such as a Brush or
                    // Thickness, is silently ignored, unlike Silverlight, which converts it with
                    // the type's converter.
                    Type t = propriete.PropertyType;
                    if (t.IsEnum)
                    {
                        propriete.SetValue(element, Enum.Parse(t, attribut.Value));
                    }
                    else if (t == typeof(string) || t == typeof(object) || t == typeof(double) || t == typeof(bool))
                    {
                        propriete.SetValue(element, Convert.ChangeType(attribut.Value, t == typeof(object) ? typeof(string) : t, CultureInfo.InvariantCulture));
                    }
                }
            }

            // Only panels, lists and content controls hold elements (a Storyboard's animations are not run)
            if (!(element is Panel || element is ListBox || element is ContentControl))
            {
                return;
            }
            foreach (XElement enfant in xaml.Elements())
            {
                if (enfant.Name.LocalName.EndsWith(".Resources"))
                {
                    foreach (XElement ressource in enfant.Elements())
                    {
                        Creer(page, ressource);
                    }
                }
                else if (!enfant.Name.LocalName.Contains("."))
                {
                    object cree = Creer(page, enfant);
                    if (element is Panel)
                    {
                        ((Panel)element).Children.Add((UIElement)cree);
                    }
                    else if (element is ListBox)
                    {
                        ((ListBox)element).Items.Add(cree);
                    }
                    else
                    {
                        ((ContentControl)element).Content = cree;
                    }
                }
            }
        }

        static object Creer(FrameworkElement page, XElement xaml)
        {
            string espace = xaml.Name.NamespaceName;
            Type type = null;
            if (espace.StartsWith("clr-namespace:"))
            {
                espace = espace.Substring("clr-namespace:".Length).Split(';')[0];
                type = typeof(ChargeurXaml).Assembly.GetType(espace + "." + xaml.Name.LocalName);
            }
            foreach (string defaut in EspacesParDefaut)
            {
                type = type ?? typeof(ChargeurXaml).Assembly.GetType(defaut + "." + xaml.Name.LocalName);
            }
            object element = Activator.CreateInstance(type);
            Charger(page, element, xaml);
            return element;
        }
    }
}
