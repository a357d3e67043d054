// Stands in for what the Windows Phone SDK's build generates from src/MainPage.xaml (MainPage.g.cs):
// a field per x:Name, and InitializeComponent, which loads the XAML through Application.LoadComponent
// and then takes each named element.
namespace Console_WP7
{
    public partial class MainPage : Microsoft.Phone.Controls.PhoneApplicationPage
    {
        internal System.Windows.Media.Animation.Storyboard Clignoteur_annim;
        internal System.Windows.Controls.Grid LayoutRoot;
        internal System.Windows.Shapes.Rectangle rectangle3;
        internal System.Windows.Controls.StackPanel TitlePanel;
        internal System.Windows.Controls.TextBlock ApplicationTitle;
        internal System.Windows.Controls.Grid ContentPanel;
        internal System.Windows.Controls.ListBox LB_Console;
        internal System.Windows.Controls.TextBlock titre;
        internal System.Windows.Controls.TextBlock ttbk_Commande;
        internal System.Windows.Controls.TextBlock TB_CLignoteur;
        internal System.Windows.Shapes.Rectangle rectangle1;
        internal System.Windows.Shapes.Rectangle rectangle2;
        internal System.Windows.Controls.TextBox ttbx_Command;
        internal System.Windows.Controls.Button button1;
        internal System.Windows.Controls.Button buttonF2;
        internal System.Windows.Controls.Image imageFlecheHaut;
        internal System.Windows.Controls.Button Vrai_BoutonHaut;
        internal System.Windows.Controls.Image imageFlecheBas;
        internal System.Windows.Controls.Button VraiBoutonBas;
        internal System.Windows.Controls.Button ButtonEnter;
        internal System.Windows.Shapes.Rectangle RectangleMenu_Edit;
        internal System.Windows.Controls.TextBlock TB_Titre_MenuEdit;
        internal System.Windows.Controls.TextBox TX_MenuEdit;
        internal System.Windows.Controls.Button Bouton_Edit_Appliquer;

        private bool _contentLoaded;

        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            System.Windows.Application.LoadComponent(this, new System.Uri("/Console_WP7;component/MainPage.xaml", System.UriKind.Relative));
            this.Clignoteur_annim = ((System.Windows.Media.Animation.Storyboard)(this.FindName("Clignoteur_annim")));
            this.LayoutRoot = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot")));
            this.rectangle3 = ((System.Windows.Shapes.Rectangle)(this.FindName("rectangle3")));
            this.TitlePanel = ((System.Windows.Controls.StackPanel)(this.FindName("TitlePanel")));
            this.ApplicationTitle = ((System.Windows.Controls.TextBlock)(this.FindName("ApplicationTitle")));
            this.ContentPanel = ((System.Windows.Controls.Grid)(this.FindName("ContentPanel")));
            this.LB_Console = ((System.Windows.Controls.ListBox)(this.FindName("LB_Console")));
            this.titre = ((System.Windows.Controls.TextBlock)(this.FindName("titre")));
            this.ttbk_Commande = ((System.Windows.Controls.TextBlock)(this.FindName("ttbk_Commande")));
            this.TB_CLignoteur = ((System.Windows.Controls.TextBlock)(this.FindName("TB_CLignoteur")));
            this.rectangle1 = ((System.Windows.Shapes.Rectangle)(this.FindName("rectangle1")));
            this.rectangle2 = ((System.Windows.Shapes.Rectangle)(this.FindName("rectangle2")));
            this.ttbx_Command = ((System.Windows.Controls.TextBox)(this.FindName("ttbx_Command")));
            this.button1 = ((System.Windows.Controls.Button)(this.FindName("button1")));
            this.buttonF2 = ((System.Windows.Controls.Button)(this.FindName("buttonF2")));
            this.imageFlecheHaut = ((System.Windows.Controls.Image)(this.FindName("imageFlecheHaut")));
            this.Vrai_BoutonHaut = ((System.Windows.Controls.Button)(this.FindName("Vrai_BoutonHaut")));
            this.imageFlecheBas = ((System.Windows.Controls.Image)(this.FindName("imageFlecheBas")));
            this.VraiBoutonBas = ((System.Windows.Controls.Button)(this.FindName("VraiBoutonBas")));
            this.ButtonEnter = ((System.Windows.Controls.Button)(this.FindName("ButtonEnter")));
            this.RectangleMenu_Edit = ((System.Windows.Shapes.Rectangle)(this.FindName("RectangleMenu_Edit")));
            this.TB_Titre_MenuEdit = ((System.Windows.Controls.TextBlock)(this.FindName("TB_Titre_MenuEdit")));
            this.TX_MenuEdit = ((System.Windows.Controls.TextBox)(this.FindName("TX_MenuEdit")));
            this.Bouton_Edit_Appliquer = ((System.Windows.Controls.Button)(this.FindName("Bouton_Edit_Appliquer")));
        }
    }
}
