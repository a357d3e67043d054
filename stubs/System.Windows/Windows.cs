// Stand-in for Silverlight's System.Windows on Windows Phone 7 (the phone is the host and can't be
// had here): the base types that src/ and MainPage.xaml use, as plain objects that hold their
// properties and raise their events. Nothing is drawn, so ActualHeight is 0 and UpdateLayout does
// nothing. MessageBox is shown by the text-mode phone.
using System.Collections.Generic;
using System.Windows.Input;
using System.Windows.Threading;
using PhoneStandIn;

namespace System.Windows
{
    public class Application
    {
        public static Application Current { get; private set; }
        public UIElement RootVisual { get; set; }

        public Application()
        {
            Current = this;
        }

        /// <summary>
        /// Loads "/Assembly;component/Page.xaml" from the resources of the component's assembly.
        /// </summary>
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string chemin = resourceLocator.OriginalString;
            chemin = chemin.Substring(chemin.IndexOf(";component/") + ";component/".Length);
            ChargeurXaml.Charger((FrameworkElement)component, component, ChargeurXaml.Lire(component.GetType().Assembly, chemin));
        }
    }

    public class DependencyObject
    {
        public Dispatcher Dispatcher { get { return Dispatcher.Courant; } }
    }

    public class UIElement : DependencyObject
    {
        public double Opacity { get; set; } = 1;

        // Grid.Row and Grid.Column, read by the text-mode phone to print a grid row by row
        internal int Ligne;
        internal int Colonne;

        public event RoutedEventHandler GotFocus;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event MouseEventHandler MouseEnter;

        public void UpdateLayout() { }

        internal void LeverGotFocus() { GotFocus?.Invoke(this, new RoutedEventArgs()); }
        internal void LeverKeyDown(Key touche) { KeyDown?.Invoke(this, new KeyEventArgs(touche)); }
        internal void LeverKeyUp(Key touche) { KeyUp?.Invoke(this, new KeyEventArgs(touche)); }
        internal void LeverMouseEnter() { MouseEnter?.Invoke(this, new MouseEventArgs()); }
    }

    public class FrameworkElement : UIElement
    {
        // The names of a loaded XAML, held by its root
        internal Dictionary<string, object> Noms = new Dictionary<string, object>();

        public double Width { get; set; } = double.NaN;
        public double Height { get; set; } = double.NaN;
        public double MaxHeight { get; set; } = double.PositiveInfinity;
        public Thickness Margin { get; set; }
        public double ActualHeight { get { return 0; } }

        public object FindName(string name)
        {
            object element;
            Noms.TryGetValue(name, out element);
            return element;
        }
    }

    public struct Thickness
    {
        public double Left, Top, Right, Bottom;

        public Thickness(double left, double top, double right, double bottom)
        {
            Left = left; Top = top; Right = right; Bottom = bottom;
        }
    }

    public enum GridUnitType { Auto, Pixel, Star }

    public struct GridLength
    {
        public double Value;
        public GridUnitType GridUnitType;

        public GridLength(double value, GridUnitType type)
        {
            Value = value; GridUnitType = type;
        }
    }

    public enum TextAlignment { Center, Left, Right }
    public enum TextWrapping { NoWrap, Wrap }

    public class RoutedEventArgs : EventArgs { }
    public delegate void RoutedEventHandler(object sender, RoutedEventArgs e);

    public enum MessageBoxButton { OK, OKCancel }
    public enum MessageBoxResult { None, OK, Cancel }

    public static class MessageBox
    {
        public static MessageBoxResult Show(string messageBoxText)
        {
            return Show(messageBoxText, "", MessageBoxButton.OK);
        }

        public static MessageBoxResult Show(string messageBoxText, string caption, MessageBoxButton button)
        {
            return TextModePhone.Courant.Message(messageBoxText, caption, button);
        }
    }
}
