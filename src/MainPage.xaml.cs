/*
 * Drives a console-style phone page. LB_Console holds the output, and the code keeps it ending
 * with an empty echo TextBlock followed by the blinking cursor element TB_CLignoteur. Typing in
 * ttbx_Command mirrors the text into that echo line, and Enter (key or button) runs
 * executeCommandeDos. That method saves the line into a ten-slot history walked by F2 and the
 * arrow buttons, then either answers the command itself or passes it to the shared Command_List.
 * The ping, traceroute and IP lookups use asynchronous WebClient requests whose completed handlers
 * scrape the returned page and append the result. The keyboard buttons shrink the list and hide
 * the command buttons, and running a command restores them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using System.Text;
using System.IO;
using Microsoft.Phone.Info;
using System.Runtime;
using System.Windows.Threading;
using Microsoft.Phone.Tasks;
using Microsoft.Phone.Net.NetworkInformation;




namespace Console_WP7
{
    public partial class MainPage : PhoneApplicationPage
    {
        
        
        #region variable
        List<string> MaCommande = new List<string>(3);
        int LongueurCommande_CaractereActuel;
        int LongueurCommande_CaractereAvant;
        int indexItemList=1;
        int indexItemListSauvegarde;

        bool choixClavier_MAJ = true;
        bool lastMessageSauvagarde;

        /// <summary>
        /// Words of the line being run, split on single spaces. Split replaces this array on every
        /// run, so its starting size of 20 sets no limit, and an empty line gives one empty word.
        /// </summary>
        string[] CommandBlock = new string[20];

        /// <summary>
        /// The one Command_List shared by every command. Besides running commands, it is asked
        /// about help output, edit mode, the connection type and the store position, and its flags
        /// persist between calls, so this page resets them after reading.
        /// </summary>
        Command_List NouvelleCommande = new Command_List();
        /// <summary>
        /// Starts true; the keyboard handlers set it false, and nothing in this page sets it back.
        /// </summary>
        bool LastMessageResultat = true;

        /// <summary>
        /// Command history, oldest in slot 0, filled with empty strings by the constructor.
        /// </summary>
        string[] SauvegardeCommande=new string [10];
        /// <summary>
        /// Slot of the newest saved command, 0 to 9; it stays 0 until a second command is saved,
        /// because the first goes into the empty slot 0.
        /// </summary>
        int PositionSauvegardeCommande;
        /// <summary>
        /// Index into SauvegardeCommande used by the up and down arrows. It starts at zero, and the
        /// up arrow steps back only while it is above zero.
        /// </summary>
        int choixPositionSauvegardeCommande;
        #endregion


       /// <summary>
       /// Sets the title, queues the start of the cursor animation on the dispatcher, and hooks the
       /// page's key-up event and the hardware keyboard change event.
       /// </summary>
       public MainPage()
        {
            InitializeComponent();

            titre.Text = "Console WP7 Demo v.1.3\nPelvatra Studio\n";

            // On va d'office dans le clignotteur a la position zero
           this.Dispatcher.BeginInvoke(Clignoteur_annim.Begin);
            //Detecter la touche ENTRER
			base.KeyUp+=new KeyEventHandler(MainPage_KeyUp);
            DeviceStatus.KeyboardDeployedChanged += DeviceStatus_KeyboardDeployedChanged;
            // Every slot gets an empty string so the Length tests in executeCommandeDos and the
            // arrow handlers never meet null.
            for (int f = 0; f < 10;f++)
            {
                SauvegardeCommande[f] = "";
            }
           
        }
        
        /// <summary>
        /// Puts the list's top margin back to 6, undoing any offset MainPage_KeyUp has pushed it
        /// down by.
        /// </summary>
        private void DeviceStatus_KeyboardDeployedChanged(object sender, EventArgs e)
        {
                    // The event comes on a background thread, so the list is changed on the UI thread
                    this.Dispatcher.BeginInvoke(() => LB_Console.Margin = new Thickness(20, 6, 18, 0));
        }

        /// <summary>
        /// Keeps a short list near the foot of the page: the top margin is the panel height minus
        /// the list height minus 100. For a 700 panel and a 250 list the margin becomes 350. At 600
        /// or more the result is zero or less, and the margin keeps its last value.
        /// </summary>
        private void MainPage_KeyUp(object sender, KeyEventArgs e)
        {
            double ListBoxHeight = LB_Console.ActualHeight;
            double PositionFooter = ContentPanel.ActualHeight - (ListBoxHeight + 100);
            if (PositionFooter > 0)
            {
                LB_Console.Margin = new Thickness(20, PositionFooter, 18, 0);
            }

        }


        /// <summary>
        /// Writes the trimmed editor text to the path Command_List gives for editing, echoes it
        /// into the console and closes the editor.
        /// </summary>
        private void SaveEditCommand(object sender, RoutedEventArgs e)
        {
            // Sauvegarde le text edit dans le fichier
            NouvelleCommande.EcrireFichierEdition(NouvelleCommande.GetSauvegardepathedit(), TX_MenuEdit.Text.Trim());
            // The cursor is taken out first and added back last, so it ends the list again, right
            // after the new empty echo TextBlock that ttbx_Command_TextChanged writes into.
            LB_Console.Items.Remove(TB_CLignoteur);
            LB_Console.Items.Add("Succes File Edition\n\n" + TX_MenuEdit.Text);
            LB_Console.Items.Add(new TextBlock());
            LB_Console.Items.Add(TB_CLignoteur);
            TX_MenuEdit.Text = "";
            // Each element ShowEditCommand reveals is hidden again by opacity, and the text box
            // and the apply button are also disabled.
            TX_MenuEdit.Opacity = 0;
            TB_Titre_MenuEdit.Opacity = 0;
            Bouton_Edit_Appliquer.IsEnabled = false;
            TX_MenuEdit.IsEnabled = false;
            Bouton_Edit_Appliquer.Opacity = 0;
            RectangleMenu_Edit.Opacity = 0;
        }
       /// <summary>
       /// Opens the editor filled with the given text. executeCommandeDos calls it when
       /// Command_List reports edit mode, and SaveEditCommand closes it.
       /// </summary>
       public void ShowEditCommand(string resultat)
        {
            TX_MenuEdit.Text = resultat;
            TX_MenuEdit.Opacity = 1;
            TB_Titre_MenuEdit.Opacity = 1;
            Bouton_Edit_Appliquer.IsEnabled = true;
            TX_MenuEdit.IsEnabled = true;
            Bouton_Edit_Appliquer.Opacity = 1;
            RectangleMenu_Edit.Opacity = 1;
        }

        /// <summary>
        /// Makes room for the on-screen keyboard. The list is fixed at 320 high, and F2, Enter and
        /// the arrows are disabled and hidden along with their arrow images until
        /// executeCommandeDos restores them.
        /// </summary>
        private void button_Clavier(object sender, RoutedEventArgs e)
        {

            LB_Console.MaxHeight = 320;
            LB_Console.Height = 320;
            buttonF2.IsEnabled = false;
            ButtonEnter.IsEnabled = false;
            Vrai_BoutonHaut.IsEnabled = false;
            VraiBoutonBas.IsEnabled = false;
            buttonF2.Opacity = 0;
            Vrai_BoutonHaut.Opacity = 0;
            VraiBoutonBas.Opacity = 0;
            imageFlecheBas.Opacity = 0;
            imageFlecheHaut.Opacity = 0;
            ButtonEnter.Opacity = 0;
            LB_Console.Items.Add(TB_CLignoteur);
            if (LastMessageResultat == true)
            {
                LastMessageResultat = false;
            }
            indexItemList++;
            // Scrolls to the last item so the cursor stays in view in the shorter list.
            LB_Console.ScrollIntoView(LB_Console.Items[LB_Console.Items.Count-1]);
            LB_Console.UpdateLayout();
            LB_Console.UpdateLayout();

        }

        /// <summary>
        /// Same list shrink as button_Clavier for a mouse event on the cursor, but the command
        /// buttons are left as they are; the list scrolls to its last item before and after the
        /// cursor is added.
        /// </summary>
        private void button_Clavier_clignoteur(object sender, MouseEventArgs e)
        {
            LB_Console.MaxHeight = 320;
            LB_Console.Height = 320;
            LB_Console.ScrollIntoView(LB_Console.Items[LB_Console.Items.Count - 1]);
            LB_Console.UpdateLayout();
            LB_Console.Items.Add(TB_CLignoteur);
            if (LastMessageResultat == true)
            {
                indexItemList++;
                LastMessageResultat = false;
            }
            LB_Console.ScrollIntoView(LB_Console.Items[LB_Console.Items.Count - 1]);
            LB_Console.UpdateLayout();
            LB_Console.UpdateLayout();
            LB_Console.ScrollIntoView(LB_Console.Items[LB_Console.Items.Count - 1]);
            LB_Console.UpdateLayout();
            LB_Console.UpdateLayout();
        }

        #region Bouton VRAI ESCAPE ET HAUT BAS
        
        private void ButtonEnter_Click2(object sender, RoutedEventArgs e)
        {
            // The on-screen Enter button runs the same path as the Enter key in
            // ttbx_Command_KeyDown.
            executeCommandeDos();
        }

        private void buttonF2_Click(object sender, RoutedEventArgs e)
        {
            // F2 always recalls the newest saved command, wherever the arrows point. It is
            // lower-cased and trimmed, so it runs in lower case.
            string commandeRappelee = SauvegardeCommande[PositionSauvegardeCommande].ToLower();
            // Items[Count - 2] is the echo TextBlock just before the cursor; the cast fails if any
            // other kind of item sits there.
            TextBlock Ecriture = (TextBlock)LB_Console.Items[LB_Console.Items.Count - 2];
            Ecriture.Text=commandeRappelee.Trim();
            // Setting the text box also raises ttbx_Command_TextChanged, which writes the same
            // text into the echo line again.
            ttbx_Command.Text = commandeRappelee.Trim();
            LB_Console.UpdateLayout();
            LB_Console.ScrollIntoView(LB_Console.Items[LB_Console.Items.Count - 1]);
            LB_Console.UpdateLayout();
        }

        /// <summary>
        /// Up arrow: steps toward older commands and stops at slot 0 or in front of an empty slot,
        /// so repeated presses at the oldest command keep showing it.
        /// </summary>
        private void Vrai_BoutonHaut_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Example: three saved commands in slots 0 to 2 leave the index at 3. Presses then
                // give 2, 1, 0, 0. Before any command the index is 0 and empty slot 0 is shown.
                if (choixPositionSauvegardeCommande > 0 && SauvegardeCommande[choixPositionSauvegardeCommande - 1].Length > 0)
                {
                    choixPositionSauvegardeCommande--;
                }
                string commandeRappelee = SauvegardeCommande[choixPositionSauvegardeCommande].ToLower();
                ttbx_Command.Text = commandeRappelee.Trim();
                TextBlock Ecriture = (TextBlock)LB_Console.Items[LB_Console.Items.Count - 2];
                Ecriture.Text = commandeRappelee.Trim();
                LB_Console.UpdateLayout();
                LB_Console.ScrollIntoView(LB_Console.Items[LB_Console.Items.Count - 1]);
                LB_Console.UpdateLayout();
                lastMessageSauvagarde = true;
                indexItemList++;
            }
            catch (IndexOutOfRangeException)
            {
                // The test above keeps slot -1 from being read, so slot 0 no longer lands here.
                choixPositionSauvegardeCommande++;
            }
        } 

        /// <summary>
        /// Down arrow: steps toward newer commands, moving only while the next slot holds text.
        /// </summary>
        private void VraiBoutonBas_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Example: with commands in slots 0 to 2 and the index at 3 after a run, slot 4 is
                // empty, so the index stays at 3 and empty slot 3 is read, which clears the line.
                // From index 1, presses give 2, then 2 again.
                if (choixPositionSauvegardeCommande < 9 && SauvegardeCommande[choixPositionSauvegardeCommande + 1].Length > 0)
                {
                    choixPositionSauvegardeCommande++;
                }
                string commandeRappelee = SauvegardeCommande[choixPositionSauvegardeCommande].ToLower();
                ttbx_Command.Text = commandeRappelee.Trim();
                TextBlock Ecriture = (TextBlock)LB_Console.Items[LB_Console.Items.Count - 2];
                Ecriture.Text = commandeRappelee.Trim();
                LB_Console.ScrollIntoView(LB_Console.Items[LB_Console.Items.Count - 1]);
                LB_Console.UpdateLayout();
                lastMessageSauvagarde = true;
                indexItemList++;
            }
            catch (IndexOutOfRangeException)
            {
                // Reading slot 10, where a full history leaves the index, throws, and this brings
                // the index back to slot 9.
                choixPositionSauvegardeCommande--;
                LB_Console.ScrollIntoView(LB_Console.Items[LB_Console.Items.Count - 1]);
                LB_Console.UpdateLayout();
            }
        }
        

        #endregion

        /// <summary>
        /// Mirrors every edit of the text box into the echo TextBlock in front of the cursor; this
        /// needs the list to end with that TextBlock and the cursor.
        /// </summary>
        private void ttbx_Command_TextChanged(object sender, TextChangedEventArgs e)
        {

            TextBlock Ecriture = (TextBlock)LB_Console.Items[LB_Console.Items.Count - 2];
            Ecriture.Text = ttbx_Command.Text;
            LB_Console.ScrollIntoView(LB_Console.Items[LB_Console.Items.Count - 1]);
            
            
        }

        private void ttbx_Command_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                executeCommandeDos();
                // After running, focus moves from the text box to the console list.
                this.LB_Console.Focus();
            }
        }

        /// <summary>
        /// Runs the line of ttbx_Command. MainPage answers help, cls, quit, ping, tracert and
        /// ipconfig itself, and hands every other word to Command_List. The result is followed by
        /// a new echo line and the cursor, and the text box is cleared only after, so the echo of
        /// the command just run stays.
        /// </summary>
        private void executeCommandeDos()
        {
            // Typed as object so any item the list accepts can be added, including the help grid
            // from Command_List.
            object resultat = null;
            CommandBlock = ttbx_Command.Text.Split(' ');

            // The newest command goes in the slot after the last one; when the ten are full the
            // oldest goes. The up arrow's first press then reads PositionSauvegardeCommande.
            if (ttbx_Command.Text.Length > 0)
            {
                // Example: the first command finds slot 0 empty and goes there at position 0; the
                // second finds slot 0 filled and goes to position 1. With slots 0 to 9 full, the
                // position reaches 10, Array.Copy moves slots 1 to 9 into 0 to 8, and the new
                // command overwrites slot 9.
                if (SauvegardeCommande[PositionSauvegardeCommande].Length > 0)
                {
                    PositionSauvegardeCommande++;
                }
                if (PositionSauvegardeCommande == 10)
                {
                    Array.Copy(SauvegardeCommande, 1, SauvegardeCommande, 0, 9);
                    PositionSauvegardeCommande = 9;
                }
                SauvegardeCommande[PositionSauvegardeCommande] = ttbx_Command.Text;
                // One past the newest, so the first up press lands on the newest command and the
                // first down press reads an empty slot or, with a full history, slot 10.
                choixPositionSauvegardeCommande = PositionSauvegardeCommande + 1;
            }

            // Only the command word is lower-cased for matching, so HELP and help are the same;
            // the other words go on unchanged.
            switch (CommandBlock[0].ToLower())
            {
                case "help":
                    resultat = NouvelleCommande.HelpMenu();
                    break;

                case "cls":
                    // The echo line and cursor are added back after the switch, so Items[Count -
                    // 2] is still valid afterwards.
                    LB_Console.Items.Clear();
                    break;

                case "quit":
                    // Exit is called on a newly built XNA Game object.
                    new Microsoft.Xna.Framework.Game().Exit();
                    break;

                case "ping":
                    // The answer comes later, in webClient_OpenReadCompleted
                    if (CommandBlock.Length > 1)
                    {
                        // The words after ping are joined back with single spaces, so the line
                        // "ping a b" requests "a b".
                        requetePing(String.Join(" ", CommandBlock, 1, CommandBlock.Length - 1));
                    }
                    else
                    {
                        resultat = "Command no complete, please tape\n" + "'help' for more informations";
                    }
                    break;

                case "tracert":
                case "ipconfig":
                    resultat = "This function is only on the FULL VERSION, please go on the market place";
                    break;

                default:
                    // The whole word array, command word included, goes to Command_List, and the
                    // three checks below pick how its answer is shown, in this order.
                    NouvelleCommande.Execute_Command(CommandBlock);
                    if (NouvelleCommande.Flag_AfficheHelpMenuFonction == true)
                    {
                        resultat = NouvelleCommande.HelpFonctionGrid;
                        // The flag is cleared here so the next command is not shown as help again.
                        NouvelleCommande.Flag_AfficheHelpMenuFonction = false;
                    }
                    else if (NouvelleCommande.getModeEditionFichier() == true)
                    {
                        // Edit mode leaves resultat null, so only the echo line and cursor follow;
                        // clearing the mode keeps the next command from reopening the editor.
                        ShowEditCommand(NouvelleCommande.Get_Resultat_Commande());
                        NouvelleCommande.setModeEditionFichier(false);
                    }
                    else
                    {
                        resultat = NouvelleCommande.Get_Resultat_Commande();
                    }
                    break;
            }

            // Null results (cls, a ping in progress, edit mode) add no item of their own.
            if (resultat != null)
            {
                LB_Console.Items.Add(resultat);
            }
            LB_Console.Items.Add(new TextBlock());
            LB_Console.Items.Add(TB_CLignoteur);
            LB_Console.ScrollIntoView(LB_Console.Items[LB_Console.Items.Count - 1]);
            ttbx_Command.Text = "";

            // The command has run: the list and the buttons come back as the XAML has them
            LB_Console.MaxHeight = 494;
            // NaN gives automatic height, so the list grows with its content up to the 494 limit.
            LB_Console.Height = double.NaN;
            buttonF2.IsEnabled = true;
            ButtonEnter.IsEnabled = true;
            Vrai_BoutonHaut.IsEnabled = true;
            VraiBoutonBas.IsEnabled = true;
            buttonF2.Opacity = 1;
            // The arrow buttons stay almost transparent at 0.01 while their arrow images become
            // fully visible.
            Vrai_BoutonHaut.Opacity = 0.01;
            VraiBoutonBas.Opacity = 0.01;
            imageFlecheBas.Opacity = 1;
            imageFlecheHaut.Opacity = 1;
            ButtonEnter.Opacity = 1;
        }

        private void LB_Console_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
              // Clears any selection so no console line stays highlighted. Setting -1 raises this
              // event again, but the index is already -1 then, so nothing more changes.
              LB_Console.SelectedIndex = -1;
        }

        public void requetePing(string URL)
        {
            // Contains looks for http anywhere in the text, so an address already starting with
            // https is left as it is.
            if (!URL.Contains("http"))
            {
                URL = "http://" + URL;

            }

            WebClient webClient = new WebClient();
            try
            {
                webClient.OpenReadAsync(new Uri(URL));
            }
            catch (UriFormatException ew)
            {
                // The Uri constructor throws this for text it cannot parse as an address.
                LB_Console.Items.Add("Error Ping Serveur \n" + ew.Message + "\n");
            }
            webClient.OpenReadCompleted += new OpenReadCompletedEventHandler(webClient_OpenReadCompleted);
        }

        /// <summary>
        /// Shows everything after the first line that contains "&lt;PRE&gt;". If the page has no
        /// such line, ReadLine returns null and Contains throws NullReferenceException, which is
        /// reported below. A failed request makes e.Result throw a TargetInvocationException that
        /// holds the WebException.
        /// </summary>
        public void webClient_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
        {

            string donneesligne = "";
            try
            {
                // The page is decoded as ISO-8859-1.
                using (StreamReader sr = new StreamReader(e.Result, Encoding.GetEncoding("iso-8859-1")))
                {
                    while (!donneesligne.Contains("<PRE>"))
                    {
                        donneesligne = sr.ReadLine();
                    }
                    string htmlcode = sr.ReadToEnd();
                    // Every newline is doubled, so each line of the preformatted block is followed
                    // by an empty one.
                    htmlcode = htmlcode.Replace("\n", "\n\n");
                    TextBlock textblock1 = new TextBlock();
                    textblock1.Foreground = new SolidColorBrush(Color.FromArgb(255, 243, 234, 234));
                    // The block is framed by dashed lines and followed by the store position text
                    // from Command_List.
                    htmlcode = "\n-----------------------------------\n" + htmlcode + "\n-----------------------------------\n" + NouvelleCommande.GetPositionActuelStore() + "\n";
                    textblock1.Text = htmlcode;
                    LB_Console.Items.Add(textblock1);
                    LB_Console.Items.Add(new TextBlock());
                    LB_Console.Items.Add(TB_CLignoteur);
                        LB_Console.ScrollIntoView(LB_Console.Items[LB_Console.Items.Count - 1]);
                    sr.Close();

                }
            }
            catch (NullReferenceException ex)
            {
                LB_Console.Items.Add("Error Ping Serveur \n" + ex.Message+"\n");
                LB_Console.Items.Add(new TextBlock());
                LB_Console.Items.Add(TB_CLignoteur);
            }
            catch (System.Reflection.TargetInvocationException ew)
            {
                LB_Console.Items.Add("Error Ping Serveur \n" + ew.InnerException.Message+"\n");
                LB_Console.Items.Add(new TextBlock());
                LB_Console.Items.Add(TB_CLignoteur);
            }


        }

        /// <summary>
        /// Starts an asynchronous request for the address exactly as given;
        /// webClient1_OpenReadCompleted parses the answer.
        /// </summary>
        public void requeteTracet(string URL)
        {
            WebClient webClient = new WebClient();
            webClient.OpenReadAsync(new Uri(@URL));
            webClient.OpenReadCompleted += new OpenReadCompletedEventHandler(webClient1_OpenReadCompleted);

        }

        /// <summary>
        /// Parses a traceroute results page in a fixed order. First it reads the header text up to
        /// "&lt;", then the destination after the second "TraceRoute to", then the bracketed part.
        /// After that it reads table cells until "Trace aborted" or "Trace complete" appears. Each
        /// loop also stops at the end of the text, so a page without the markers ends the parse.
        /// </summary>
        void webClient1_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
        {

            // Holds one character at a time, and the character it holds is also what the scanning
            // loops below test to stop.
            char[] caractere = new char[1];
            string Contenupagehtml = "";
            string donneesligne = "";
            string donneesligne1 = "";
            string ResultatImprime = "";
            try
            {
                using (StreamReader sr = new System.IO.StreamReader(e.Result, Encoding.GetEncoding("iso-8859-1")))
                {
                    // The whole page is read first, then scanned from a StringReader.
                    Contenupagehtml = sr.ReadToEnd();
                    sr.Close();
                    StringReader strm = new StringReader(Contenupagehtml);
                    // The first line containing the marker is kept; a page without it makes
                    // ReadLine return null and Contains throw, which ends in the
                    // NullReferenceException handler.
                    while (!donneesligne.Contains("TraceRoute to"))
                    {
                        donneesligne = strm.ReadLine();
                    }
                    // Everything after this point scans only that one line.
                    strm = new StringReader(donneesligne);
                    while( caractere[0] != '<' && strm.Peek() >= 0)
                    {
                        strm.ReadBlock(caractere, 0, 1);
                        donneesligne1 = donneesligne1 + new string(caractere);
                    }

                    // The loop keeps the '<' it stopped on, and TrimEnd removes it.
                    ResultatImprime = ResultatImprime + donneesligne1.TrimEnd('<') +"\n\n";
                    donneesligne1 = "";
                    while (!donneesligne1.Contains("TraceRoute to") && strm.Peek() >= 0)
                    {
                        strm.ReadBlock(caractere, 0, 1);
                        donneesligne1 = donneesligne1 + new string(caractere);
                    }
                    donneesligne1 = "";
                    // caractere still holds the '<' from the first scan; without this reset the
                    // next loop would end at once.
                    caractere[0] = ' ';
                    while (caractere[0] != '<' && strm.Peek() >= 0)
                    {
                        strm.ReadBlock(caractere, 0, 1);
                        donneesligne1 = donneesligne1 + new string(caractere);
                    }
                    
                    ResultatImprime = ResultatImprime + "Tracert Destination: " + donneesligne1.TrimEnd('<') +"\n\n";

                    // Text up to the '[' is read but thrown away on the next line.
                    while (caractere[0] != '[' && strm.Peek() >= 0)
                    {
                        strm.ReadBlock(caractere, 0, 1);
                        donneesligne1 = donneesligne1 + new string(caractere);
                    }
                    donneesligne1 = "";
                    while (caractere[0] != ']' && strm.Peek() >= 0)
                    {
                        strm.ReadBlock(caractere, 0, 1);
                        donneesligne1 = donneesligne1 + new string(caractere);
                    }

                    // The '[' consumed above is written back, and the ']' is kept by the loop. For
                    // example, "[abc]" in the page prints as "[abc]".
                    ResultatImprime = ResultatImprime + "[" + donneesligne1 + "\n\n";
                    donneesligne1 = "";
                    LB_Console.Items.Add(ResultatImprime);
                    ResultatImprime = "";
                    // The column heading goes in as an item of its own, between the header and the
                    // rows.
                    LB_Console.Items.Add("(MS)\t\t(MS)\t\t(I.P)\t\t\t\t\t\t\t\t\t\t(Host)");
                    int indexNombreResultatsLigne = 0;
                    donneesligne = "";
                    //teste si le bloc contient le dernier charactere
                    caractere[0] = ' ';
                    // The end markers are themselves read as a cell and appended before this test
                    // sees them, so they appear at the end of the output.
                    while (!ResultatImprime.Contains("Trace aborted") && !ResultatImprime.Contains("Trace complete") && strm.Peek() >= 0)
                    {
                        // Skips to the end of the next tag.
                        while (caractere[0] != '>' && strm.Peek() >= 0)
                        {
                            strm.Read(caractere, 0, 1);
                        }
                        // A cell is read only when text follows the '>' directly; an empty '><'
                        // pair is passed over.
                        if (strm.Peek() != '<' && !ResultatImprime.Contains("Trace aborted") && !ResultatImprime.Contains("Trace complete") && !donneesligne1.Contains("<"))
                        {
                            while (!donneesligne1.Contains("<")&&( !ResultatImprime.Contains("Trace aborted") && !ResultatImprime.Contains("Trace complete")) && strm.Peek() >= 0)
                            {
                                strm.Read(caractere, 0, 1);
                                donneesligne1 = donneesligne1 + new string(caractere);
                            }
                            donneesligne1.Replace(" &nbsp;","");
                            // Non-breaking space entities are removed, then the '<' at the end and
                            // outer spaces are trimmed.
                            donneesligne1=donneesligne1.Replace("&nbsp;","");
                            indexNombreResultatsLigne++;
                            donneesligne1 = donneesligne1.TrimEnd('<');
                            donneesligne1 = donneesligne1.Trim();
                            // Cells are laid out by their place in the row: each is right-aligned
                            // to 12 characters, so "5" becomes eleven spaces then "5". The first
                            // three end in one tab, the fourth and fifth in spaces and two tabs.
                            if (indexNombreResultatsLigne < 2)
                            {
                                    ResultatImprime =ResultatImprime+donneesligne1.PadLeft(12) + "\t";
                                    
                            }
                            else if (indexNombreResultatsLigne >= 2 && indexNombreResultatsLigne <= 3)
                            {
                                ResultatImprime =ResultatImprime+donneesligne1.PadLeft(12) + "\t";
                            }
                            else if (indexNombreResultatsLigne >= 4 && indexNombreResultatsLigne <= 5)
                            {
                                ResultatImprime = ResultatImprime + donneesligne1.PadLeft(12) + "   \t\t";
                            }
                             else if (indexNombreResultatsLigne >= 6)
                             {
                                 // The sixth cell is padded to 18 characters and ends the row, and
                                 // the count starts over.
                                 ResultatImprime = ResultatImprime + donneesligne1.PadLeft(18) + "\n";
                                 indexNombreResultatsLigne = 0;
                                                                 
                             }
                        }
                        // Reset so the '>' search at the top runs again on the next pass;
                        // otherwise a '>' left here would skip it.
                        caractere[0] = ' ';
                        donneesligne1 = "";
                    }
                    // All rows are added as one item, followed by the echo line and cursor.
                    LB_Console.Items.Add(ResultatImprime);
                    LB_Console.Items.Add(new TextBlock());
                    LB_Console.Items.Add(TB_CLignoteur);
                    LB_Console.ScrollIntoView(LB_Console.Items[LB_Console.Items.Count - 1]);
                    ResultatImprime =  "";
                }
            }
            catch(NullReferenceException bb)
            {
                // Reached when the page has no TraceRoute line, among other null cases, and
                // reported in a message box.
                MessageBox.Show(bb.Message + "\nInvalid Target ?");
                LB_Console.Items.Add(new TextBlock());
                LB_Console.Items.Add(TB_CLignoteur);
            }
            catch (System.Reflection.TargetInvocationException bb)
            {
                // The request failed, and e.Result throws with the WebException inside
                MessageBox.Show(bb.InnerException.Message + "\nInvalid Target ?");
                LB_Console.Items.Add(new TextBlock());
                LB_Console.Items.Add(TB_CLignoteur);
            }
        }



        /// <summary>
        /// Starts an asynchronous request; webClient11_OpenReadCompleted scans the answer for the
        /// first text shaped like an IPv4 address.
        /// </summary>
        public void IpQuery(string URL)
        {
            var webClient3 = new WebClient();
            webClient3.CancelAsync();
            webClient3.AllowWriteStreamBuffering = false;

            webClient3.OpenReadAsync(new Uri(@URL));
            webClient3.OpenReadCompleted += new OpenReadCompletedEventHandler(webClient11_OpenReadCompleted); 

            }

        void webClient11_OpenReadCompleted(object sender, OpenReadCompletedEventArgs e)
        {
            // fintrame marks a window that passed the address test; fintrame1 marks the end of the
            // stream.
            bool fintrame = false;
            bool fintrame1 = false;
            char[] caracterepagehtml = null;
            char[] SuiteFenetre = null;
            char[] Fenetre = null;
            int NombreChiffres = 0;
            int NombrePoints = 0;
            int PositionFenetre = 0;

            // A failed request (no network) leaves no result to read
            if (e.Error != null)
            {
                LB_Console.Items.Add("Error IP Query \n" + e.Error.Message + "\n");
                LB_Console.Items.Add(new TextBlock());
                LB_Console.Items.Add(TB_CLignoteur);
                return;
            }

            // The window is 15 characters: one in front plus 14 read after it.
            SuiteFenetre = new char[14];
            Fenetre = new char[15];
            caracterepagehtml = new char[1];
            using (System.IO.StreamReader sr = new System.IO.StreamReader(e.Result, Encoding.GetEncoding("iso-8859-1")))
            {

                while (!fintrame && !fintrame1)
                {
                    // Skips characters that are not digits, one at a time, counting each in
                    // PositionFenetre, and stops at a digit or at the end of the stream.
                    while ((sr.Peek() > '9' || sr.Peek() < '0') && sr.Peek() >= 0 || sr.Peek() == ' ')
                    {
                        sr.Read(caracterepagehtml, 0, 1);
                        PositionFenetre++;
                        fintrame1 = sr.EndOfStream;
                    }
                   
                    // Fenetre[0] gets the last character the skip loop read; slots 1 to 14 get the
                    // fourteen characters starting at the digit found.
                    caracterepagehtml.CopyTo(Fenetre, 0);
                    sr.ReadBlock(SuiteFenetre, 0, 14);
                    if (sr.EndOfStream)
                        fintrame1 = true;
                    SuiteFenetre.CopyTo(Fenetre, 1);
                    // Only the first 14 of the 15 window characters are counted.
                    for (int ir = 0; ir < 14; ir++)
                    {
                        if (Fenetre[ir] >= '0' && Fenetre[ir] <= '9')
                            NombreChiffres++;
                        else if ((Fenetre[ir] == '.'))
                            NombrePoints++;
                    }
                    // For example, a window holding seven digits and three dots passes, and one
                    // holding two dots fails whatever its digit count.
                    if (NombreChiffres >= 4 && NombreChiffres <= 15 && NombrePoints == 3)
                        fintrame = true;
                    NombreChiffres = 0;
                    NombrePoints = 0;
                    // The reader goes back to one character after the window's start (a byte a
                    // character in iso-8859-1), and its buffer is dropped, so the next pass moves
                    // the window forward by one plus the characters consumed while skipping.
                    PositionFenetre++;
                    sr.BaseStream.Seek(PositionFenetre, SeekOrigin.Begin);
                    sr.DiscardBufferedData();
                }
                
                sr.DiscardBufferedData();
                sr.Dispose();
                sr.Close();
                e.Result.Dispose();
                e.Result.Close();

                LB_Console.Items.Add("__________________________________________");
                LB_Console.Items.Add("Network Interface :\n");
                // The connection type comes from Command_List, not from this request.
                LB_Console.Items.Add("[" + NouvelleCommande.typeConnexion + "]\n");
                LB_Console.Items.Add("Adresse IPV-4 Internet :\n");
                // Trim removes only surrounding whitespace; any other characters in the window are
                // shown as they are.
                LB_Console.Items.Add("[" + new string(Fenetre).Trim() +"]");
                LB_Console.Items.Add("__________________________________________");
                LB_Console.Items.Add(new TextBlock());
                LB_Console.Items.Add(TB_CLignoteur);

            }
        }



        /// <summary>
        /// Offers the upgrade in an OK/Cancel box, and only OK opens the Marketplace detail page
        /// through MarketplaceDetailTask.
        /// </summary>
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult messageBoxResult1 =MessageBox.Show("You are currently using the demo version of 'Console WP7'. Click OK to upgrade to the full version!", "Upgrade Version", MessageBoxButton.OKCancel);
            if (messageBoxResult1 == System.Windows.MessageBoxResult.OK)
            {
                MarketplaceDetailTask MarketPlaceDetail = new MarketplaceDetailTask();
                MarketPlaceDetail.ContentIdentifier = "YOUR_MARKETPLACE_CONTENT_ID";
                MarketPlaceDetail.Show();
            }
            else if (messageBoxResult1 == System.Windows.MessageBoxResult.Cancel)
            {
                // User pressed Cancel
            }
        }
    }
}
