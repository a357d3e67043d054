// Stand-in for Silverlight's controls on Windows Phone 7 (System.Windows.Controls, .Shapes, and the
// empty System.Windows.Documents and .Ink that MainPage's usings name): plain objects that hold
// their properties and raise their events. Nothing is drawn: ScrollIntoView does nothing.
using System.Collections.Generic;
using System.Windows.Media;

namespace System.Windows.Controls
{
    public class Control : FrameworkElement
    {
        // The element that has the focus, as the text-mode phone gives it
        internal static Control Focalise;

        public bool IsEnabled { get; set; } = true;

        public bool Focus()
        {
            if (IsEnabled == false)
            {
                return false;
            }
            if (Focalise != this)
            {
                Focalise = this;
                LeverGotFocus();
            }
            return true;
        }
    }

    public class ContentControl : Control
    {
        public object Content { get; set; }
    }

    public class Button : ContentControl
    {
        public event RoutedEventHandler Click;

        internal void LeverClick() { Click?.Invoke(this, new RoutedEventArgs()); }
    }

    public class TextBlock : FrameworkElement
    {
        public string Text { get; set; } = "";
        public Brush Foreground { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public TextWrapping TextWrapping { get; set; }
    }

    public class TextBox : Control
    {
        string texte = "";

        public bool AcceptsReturn { get; set; }
        public event TextChangedEventHandler TextChanged;

        public string Text
        {
            get { return texte; }
            set
            {
                if (value != texte)
                {
                    texte = value;
                    TextChanged?.Invoke(this, new TextChangedEventArgs());
                }
            }
        }
    }

    public class Image : FrameworkElement { }

    public class Panel : FrameworkElement
    {
        public List<UIElement> Children { get; } = new List<UIElement>();
    }

    public class StackPanel : Panel { }

    public class Grid : Panel
    {
        public bool ShowGridLines { get; set; }
        public List<RowDefinition> RowDefinitions { get; } = new List<RowDefinition>();
        public List<ColumnDefinition> ColumnDefinitions { get; } = new List<ColumnDefinition>();

        public static void SetRow(FrameworkElement element, int value) { element.Ligne = value; }
        public static void SetColumn(FrameworkElement element, int value) { element.Colonne = value; }
        public static void SetColumnSpan(FrameworkElement element, int value) { }
    }

    public class RowDefinition
    {
        public GridLength Height { get; set; }
    }

    public class ColumnDefinition
    {
        public GridLength Width { get; set; }
    }

    public class ListBox : Control
    {
        public ItemCollection Items { get; } = new ItemCollection();
        public int SelectedIndex { get; set; } = -1;
        // Nothing selects a line on the text-mode phone
        public event SelectionChangedEventHandler SelectionChanged { add { } remove { } }

        public void ScrollIntoView(object item) { }
    }

    /// <summary>
    /// The items of a ListBox. An element has one parent, so adding one that is already here moves
    /// it to the end. Each item added gets a key of its own, which a move keeps, so that the
    /// text-mode phone tells what appeared even when the same string stands in the list twice.
    /// </summary>
    public class ItemCollection
    {
        readonly List<object> items = new List<object>();
        readonly List<object> cles = new List<object>();

        public int Count { get { return items.Count; } }
        public object this[int index] { get { return items[index]; } }

        public void Add(object value)
        {
            object cle = new object();
            int ancien = value is UIElement ? items.IndexOf(value) : -1;
            if (ancien >= 0)
            {
                cle = cles[ancien];
                Remove(value);
            }
            items.Add(value);
            cles.Add(cle);
        }

        public bool Remove(object value)
        {
            int index = items.IndexOf(value);
            if (index < 0)
            {
                return false;
            }
            items.RemoveAt(index);
            cles.RemoveAt(index);
            return true;
        }

        public void Clear()
        {
            items.Clear();
            cles.Clear();
        }

        internal object Cle(int index) { return cles[index]; }
    }

    public class TextChangedEventArgs : RoutedEventArgs { }
    public delegate void TextChangedEventHandler(object sender, TextChangedEventArgs e);

    public class SelectionChangedEventArgs : RoutedEventArgs { }
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace System.Windows.Shapes
{
    public class Rectangle : FrameworkElement { }
}

namespace System.Windows.Documents { }

namespace System.Windows.Ink { }
