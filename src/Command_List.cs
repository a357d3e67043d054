/*
 * Implements a small DOS-like console over the app's isolated storage. The constructor builds a
 * "c" folder tree with help files and sample .bat scripts, and Execute_Command takes a command
 * line already split into words, picks a branch from the first word and leaves its text answer in
 * Resultat_Commande. The current folder lives in PositionActuelStore and is put in front of names
 * that hold no '/', so most commands rely on it ending with a separator. A help switch returns no
 * real text: it builds a Grid through HelpMenuFonction and raises Flag_AfficheHelpMenuFonction for
 * the caller to show. Script files are run by reading each line, splitting it on spaces and
 * feeding it back into Execute_Command, collecting each line's Resultat_Commande in turn.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;

using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework;
using Microsoft.Phone.Info;
using Microsoft.Phone.Net.NetworkInformation;

namespace Console_WP7
{
    public partial class Command_List
    {
        /// <summary>
        /// Used by GetWindowsLiveAnonymousID: the ANID value must hold at least ANIDOffset +
        /// ANIDLength = 34 characters, and only the 32 characters that follow the first two are
        /// kept.
        /// </summary>
        static readonly int ANIDLength = 32;
        static readonly int ANIDOffset = 2;

        /// <summary>
        /// Raised by echo when one of its words contains "&gt;&gt;" and lowered again once the file
        /// has been written; del also lowers it.
        /// </summary>
        private bool ModeCreationFichier = false;
        /// <summary>
        /// Index of the last word holding "&gt;&gt;" in the current echo command, or 0 when there
        /// is none. Get_StringParenthese reads it to know where the message ends, so echo resets
        /// and refills it before calling that method.
        /// </summary>
        public int positionCommandeCreationFichier = 0;
        /// <summary>
        /// Raised by a successful edit/open so the caller can switch to editing; read and changed
        /// through getModeEditionFichier and setModeEditionFichier.
        /// </summary>
        private bool ModeEditionFichier = false;

        /// <summary>
        /// The application's user store, created by the field initializer so it already exists when
        /// the constructor body calls CreateStore. Every path used in this class is relative to
        /// this store.
        /// </summary>
        public IsolatedStorageFile storeC = IsolatedStorageFile.GetUserStoreForApplication();

        /// <summary>
        /// Word count of the last command handed to Set_Nbr_Mot_Commande; it starts at zero.
        /// </summary>
        private int nbr_Mot_Commande { get; set; }
        /// <summary>
        /// Text answer of the last command. Every branch of Execute_Command overwrites it, which is
        /// why script runs copy it after each line before the next line replaces it.
        /// </summary>
        public string Resultat_Commande { get; set; }
        /// <summary>
        /// Built by del from all the words after the command word, joined with no separator.
        /// </summary>
        public string PathforFileDelete { get; set; }
        /// <summary>
        /// The echo message that EcrireFichier writes to a file; echo sets it to "empty" when a
        /// file is requested for an empty message.
        /// </summary>
        public String ResultatParenthese { get; set; }

        /// <summary>
        /// Row r holds a command name in column 0 and the help switches that command accepts in the
        /// following columns; the constructor fills rows 0 to 7.
        /// </summary>
        private string[,] Command_Liste = new string[100, 100];
        /// <summary>
        /// Scratch list refilled by GetAllDirectoriesComplete on each call and then rewritten in
        /// place into indented display lines.
        /// </summary>
        private List<string> TableauArborescence = new List<string>();

        /// <summary>
        /// Current folder. Relative names are appended to it directly, as in "c/" + "a.txt", so it
        /// has to keep a trailing separator; cd stores the folder paths it accepts with a trailing
        /// backslash.
        /// </summary>
        private String PositionActuelStore = "c/";
        /// <summary>
        /// Counter raised for each empty word found at the start of Execute_Command and put back to
        /// 1 at the end of every call.
        /// </summary>
        private int indexDeRecherche = 1;
        /// <summary>
        /// Path of the file last opened by edit/open, kept so that the edited text can be saved
        /// back to the same file.
        /// </summary>
        public string sauvegardePathEdit = "";

        /// <summary>
        /// Raised together with a new HelpFonctionGrid whenever a command's help switch is used; in
        /// that case the text result is just a line break.
        /// </summary>
        public bool Flag_AfficheHelpMenuFonction = false;


        private string HelpReadMe = "--Console Wp7 - Help Menu--\n\n" +
                                    "You can show the lists of available commands (over 45!) with the  'Help' command.\n" +
                                    "-write 'HELP' followed by 'Enter'.\n" +
                                    "With console you can do little program script (*. bat) to execute orders faster!\n" +
                                    "For more information, go to 'c /users/scripts'\n" +
                                    "Please respect the spaces between each word and returns to the line for script editing.\n" +
                                    "Orders will be regularly updated when new api Silverlight are comming.\n" +
                                    "For more information or questions:\n" +
                                    "Contact: support@mail.example";

        private string TutoReadMe = "--Console Wp7 - Help Tutorial--\n\n" +
                                    "With the 'Console WP7' you can create, edit, and execute commands!\n" +
                                    "To do this you simply create a new file (*. bat) with the command (echo>> 'filename') " +
                                    "\nand then edit it properly with the control (edit 'filename ') with 1 function per line.\n" +
                                    "For more info you can open a script file expemple to see its contents\n" +
                                    "with the command (type 'filename') or even run it directly with the command (start 'filename ')";

        /// <summary>
        /// Sample scripts written as script1.bat to script3.bat, one console command per line, run
        /// through start or by typing the file name. Script lines that name system, root, md or
        /// rmdir get the same fixed full-version message as typed commands would.
        /// </summary>
        string Script01 = "echo (Hello)\ndevice get name\necho (*Features:)\n" +
                          "device get version>os\ndevice get version>clr\nsystem vibrate>control 2500" + 
                          "\necho (Tape 'type script1.bat' to show the code)";

        string Script02 = "echo (Hello)\ndevice get name\necho (*Features:)\nroot get device>id\nroot get user>id" +
                            "\ndevice get tickcount";

        /// <summary>
        /// Shows the "&gt;&gt;" form of echo: its message goes into testFile.txt in the current
        /// folder, which the later type and del lines then read and remove.
        /// </summary>
        string Script03 = "echo (Make a new Folder)\nmd testFolder\necho (Write a new file)\necho (hello World -:]) >> testFile.txt" +
                            "\necho (Read this file)\ntype testFile.txt\necho (Show directory)\ndir\necho (delete the folder)"+
                            "\nrmdir testFolder\necho (delete the file)\ndel testFile.txt\ndir";


        /// <summary>
        /// Label of the network interface found by the last ScanInitialisation_Connect call; it
        /// keeps its old value when the interface type matches no case.
        /// </summary>
        public string typeConnexion = "";

         /// <summary>
         /// Help table for the last command whose help switch was used, built by HelpMenuFonction
         /// and shown by the caller when the flag is up.
         /// </summary>
         public Grid HelpFonctionGrid = new Grid();


        //constructeur, init value;
        public Command_List()
        {
            //Construction of the store with folders and scripts 
            CreateStore();

            // CreateStore has already run at this point; it only builds folders and files when
            // c\\root is missing, so later launches keep the user's changes and scripts.
            nbr_Mot_Commande = 0;
            // Pumps the XNA framework dispatcher, which XNA types such as MediaLibrary rely on
            // when used from a Silverlight application.
            FrameworkDispatcher.Update();
            Resultat_Commande = "";
            // The current folder starts at the store root "c/", with the trailing separator that
            // relative names depend on.
            PositionActuelStore = "c/";
            ResultatParenthese = "";

            //Help Synthasxx
            Command_Liste[0, 0] = "help";
            // Row 1 also holds echo's syntax tokens after its three help switches; rows 2 to 7
            // hold only "/?", "help" and "/help".
            Command_Liste[1, 0] = "echo"; Command_Liste[1, 1] = "/?"; Command_Liste[1, 2] = "help"; Command_Liste[1, 3] = "/help"; Command_Liste[1, 4] = "echo"; Command_Liste[1, 5] = "("; Command_Liste[1, 6] = "'"; Command_Liste[1, 7] = "\""; Command_Liste[1, 7] = ">>"; Command_Liste[1, 8] = "->";
            Command_Liste[2, 0] = "dir"; Command_Liste[2, 1] = "/?"; Command_Liste[2, 2] = "help"; Command_Liste[2, 3] = "/help";
            Command_Liste[3, 0] = "cd"; Command_Liste[3, 1] = "/?"; Command_Liste[3, 2] = "help"; Command_Liste[3, 3] = "/help";
            Command_Liste[4, 0] = "type"; Command_Liste[4, 1] = "/?"; Command_Liste[4, 2] = "help"; Command_Liste[4, 3] = "/help";
            Command_Liste[5, 0] = "edit"; Command_Liste[5, 1] = "/?"; Command_Liste[5, 2] = "help"; Command_Liste[5, 3] = "/help";
            Command_Liste[6, 0] = "get"; Command_Liste[6, 1] = "/?"; Command_Liste[6, 2] = "help"; Command_Liste[6, 3] = "/help";
            Command_Liste[7, 0] = "set"; Command_Liste[7, 1] = "/?"; Command_Liste[7, 2] = "help"; Command_Liste[7, 3] = "/help";
        }

        /// <summary>
        /// Accessors for the current folder. SetPositionActuelStore stores the path as given, so
        /// the caller has to keep its trailing separator.
        /// </summary>
        public string GetPositionActuelStore() { return PositionActuelStore; }
        public void SetPositionActuelStore(string path) { PositionActuelStore = path;  }
        /// <summary>
        /// Accessors for the path saved by edit/open, used when the edited text is written back.
        /// </summary>
        public string GetSauvegardepathedit() { return sauvegardePathEdit; }
        public void SetSauvegardepathedit(string path) { sauvegardePathEdit = path; }

        /// <summary>
        /// Creates a folder by appending FolderName straight onto path, so path needs its own
        /// trailing separator, as in "c/" + "test". A bad name or a store failure is reported in
        /// Resultat_Commande with the exception text instead of being thrown.
        /// </summary>
        public void SetNewFolder(string path, string FolderName)
        {
            try
            {
                storeC.CreateDirectory(path + FolderName);
                Resultat_Commande = "successful creation of new folder";
          
            }
            catch (ArgumentException d)
            {
                Resultat_Commande = "Echec create directory\n" + d.Message;
            }
            catch (System.IO.IsolatedStorage.IsolatedStorageException d)
            {
                Resultat_Commande = "Echec create directory\n" + d.Message;
            }
        }

        /// <summary>
        /// Deletes the folder path + FolderName, joined with no separator. Only an
        /// ArgumentException becomes a failure message; any other exception from DeleteDirectory
        /// reaches the caller.
        /// </summary>
        public void DeleteFolder(string path, string FolderName)
        {
            try
            {
                storeC.DeleteDirectory(path + FolderName);
                Resultat_Commande = "successful deleting folder";

            }
            catch (ArgumentException d)
            {
                Resultat_Commande = "Echec deleting folder\n" + d.Message;
            }
        }

        // initialisation a la reception des mots commandes 
        public void Set_Nbr_Mot_Commande(String[] Commande){ nbr_Mot_Commande = Commande.Length; }
        /// <summary>
        /// Returns the last answer, which is null after destructeur_Resultat until another command
        /// sets it again.
        /// </summary>
        public String Get_Resultat_Commande(){ return Resultat_Commande; }

        /// <summary>
        /// The message of echo: the words from Commande[1] up to the word holding ">>" (that word
        /// and the rest are the target file), joined with single spaces. The first "ouverture"
        /// characters open the message ("(" or "('"); the parentheses and quotes left in the words
        /// are removed, so "(Hello)" "World)" gives "Hello World".
        /// </summary>
        public string Get_StringParenthese(int ouverture, String[] Commande)
        {
            // The message stops before the ">>" word when echo found one, and at the last word
            // otherwise. Example: echo, (hello, World, -:]), >>, testFile.txt gives fin = 4, so
            // words 1 to 3 are joined.
            int fin = positionCommandeCreationFichier > 0 ? positionCommandeCreationFichier : Commande.Length;
            // The count is fin - 1 because word 0 is the command name; a one-word command gives
            // fin = 1 and an empty join.
            string message = String.Join(" ", Commande, 1, fin - 1);

            // Keeps Substring from starting past the end when the joined message is shorter than
            // the opening to cut.
            if (message.Length >= ouverture)
            {
                message = message.Substring(ouverture);
            }
            // Removes every remaining parenthesis and single quote, including those inside the
            // message: "(hello) World -:])" loses its first character and then its parens, giving
            // "hello World -:]".
            return message.Replace("(", "").Replace(")", "").Replace("'", "");
        }

        /// <summary>
        /// Returns the DeviceUniqueId bytes hashed by MD5Core.GetHashString, with dashes inserted
        /// into the text. When reading the property throws UnauthorizedAccessException, the message
        /// is shown in a box and an empty string is returned.
        /// </summary>
        public string GetIdDevice()
        {
            object ANID;
            string uniqueString = "";

            try
            {
                if (DeviceExtendedProperties.TryGetValue("ApplicationPeakMemoryUsage", out ANID))
                {
                    long peakMemoryUsed = Convert.ToInt64(ANID);
                }

                object uniqueId = DeviceExtendedProperties.GetValue("DeviceUniqueId");
                // The cast expects the DeviceUniqueId property to hold a byte array.
                byte[] raw = (byte[])uniqueId;

                uniqueString = MD5Core.GetHashString(raw);

                // Inserting at 8, then 17, then 26 accounts for each dash already added, so a
                // 32-character hash becomes four groups of eight joined by dashes, 35 characters
                // in all.
                uniqueString = uniqueString.Insert(8, "-");
                uniqueString = uniqueString.Insert(17, "-");
                uniqueString = uniqueString.Insert(26, "-");

                return uniqueString;
            }
            catch (UnauthorizedAccessException
                e)
            {
                // After the message box the method falls through to the final return with an empty
                // string.
                MessageBox.Show(e.Message);
            }

            return uniqueString;
        }

        /// <summary>
        /// Reads the ANID user property and, when it is at least 34 characters long, returns its
        /// characters 2 to 33 grouped by dashes like GetIdDevice.
        /// </summary>
        public static string GetWindowsLiveAnonymousID()
        {
            string anidSubstring = string.Empty;
            object anid;
            if (UserExtendedProperties.TryGetValue("ANID",
                out anid) && (anid != null) && anid.ToString().Length >= ANIDLength + ANIDOffset)
            {
                // Example: a 40-character value keeps the characters at indexes 2 to 33, dropping
                // the first two and the last six.
                anidSubstring = anid.ToString().Substring(ANIDOffset, ANIDLength);
                // Same dash positions as GetIdDevice, giving four groups of eight characters.
                anidSubstring = anidSubstring.Insert(8, "-");
                anidSubstring = anidSubstring.Insert(17, "-");
                anidSubstring = anidSubstring.Insert(26, "-");
            }
            // Empty when the property is missing, null or shorter than 34 characters.
            return anidSubstring;
        }

     
        // liberer resultat
        public void destructeur_Resultat(){ Resultat_Commande = null; }



        //Construction of the store with folders and scripts
        private IsolatedStorageFile CreateStore()
        {
            // The tree is built only when c\\root is missing, which makes this a first-launch
            // step; on later launches nothing below runs, so existing folders, scripts and user
            // edits stay as they are.
            if (!storeC.DirectoryExists("c\\root"))
            {
                string deviceName = DeviceStatus.DeviceName;

                try
                {
                    //Make the base directory and folders
                    storeC.CreateDirectory("c");
                    storeC.CreateDirectory("c\\root");
                    storeC.CreateDirectory("c\\users");
                    storeC.CreateDirectory("c\\root\\Infos");
                    storeC.CreateDirectory("c\\users\\Helps");
                    storeC.CreateDirectory("c\\users\\Scripts");
                    storeC.CreateDirectory("c\\users\\Configs");
                    
                    storeC.CreateDirectory("c\\users\\" + deviceName.Replace(" ", "")+"\\documents");
                    storeC.CreateDirectory("c\\users\\" + deviceName.Replace(" ", "")+"\\music");
                    storeC.CreateDirectory("c\\users\\" + deviceName.Replace(" ", "")+"\\video");
                    storeC.CreateDirectory("c\\users\\" + deviceName.Replace(" ", "")+"\\image");

                }
                catch (IsolatedStorageException e)
                {
                    // A failure here is only shown in a message box, and building goes on with the
                    // file writes below.
                    MessageBox.Show("Erreur build storage\n" + e.Message);
                }

                //Make the Files for helps and scripts file
                try{
                // FileMode.Create replaces any earlier file of the same name. Each file is written
                // in its own try block, so one failed write does not stop the others.
                using (StreamWriter output = new StreamWriter(new IsolatedStorageFileStream("c\\users\\Helps\\readme.txt", FileMode.Create, FileAccess.Write, storeC)))
                {
                    output.WriteLine(HelpReadMe);
                    output.Close();
                }
                }catch (IsolatedStorageException e){
                    MessageBox.Show("Echec write system files in Console\n" + e.Message);
                }

                 try{
                // The tutorial text is placed in the Scripts folder, next to the sample scripts it
                // describes.
                using (StreamWriter output = new StreamWriter(new IsolatedStorageFileStream("c\\users\\Scripts\\readmescript.txt", FileMode.Create, FileAccess.Write, storeC)))
                {
                    output.WriteLine(TutoReadMe);
                    output.Close();
                }
                 }catch (IsolatedStorageException e){
                     MessageBox.Show("Echec write system files in Console\n" + e.Message);
                }

                 try{
                using (StreamWriter output = new StreamWriter(new IsolatedStorageFileStream("c\\users\\Scripts\\script1.bat", FileMode.Create, FileAccess.Write, storeC)))
                {
                    output.WriteLine(Script01);
                    output.Close();
                }
                 }catch (IsolatedStorageException e){
                     MessageBox.Show("Echec write system files in Console\n" + e.Message);
                }

                 try{
                using (StreamWriter output = new StreamWriter(new IsolatedStorageFileStream("c\\users\\Scripts\\script2.bat", FileMode.Create, FileAccess.Write, storeC)))
                {
                    output.WriteLine(Script02);
                    output.Close();
                }
                 }catch (IsolatedStorageException e){
                     MessageBox.Show("Echec write system files in Console\n" + e.Message);
                }

                 try{
                using (StreamWriter output = new StreamWriter(new IsolatedStorageFileStream("c\\users\\Scripts\\script3.bat", FileMode.Create, FileAccess.Write, storeC)))
                {
                    output.WriteLine(Script03);
                    output.Close();
                }
                 }catch (IsolatedStorageException e)
                 {
                    MessageBox.Show("Echec write system files in Console\n" + e.Message);
                }


                // create Files in isolatedstorage from mediaLibrairy of windows phone
                try
                {
                    // Creates one empty file per song and per picture in the phone's media
                    // library, so that dir can list media names; no media content is copied.
                    using (MediaLibrary mediaDB = new MediaLibrary())
                    {

                        SongCollection songs = mediaDB.Songs;
                        PictureCollection photo = mediaDB.Pictures;

                        for (int i = 0; i < songs.Count; i++)
                        {
                            // Song files are named after the song with spaces turned into
                            // underscores and ".mp3" added, so "Blue Sky" becomes Blue_Sky.mp3 in
                            // the device's music folder.
                            StreamWriter output = new StreamWriter(new IsolatedStorageFileStream
                                ("c\\users\\" + deviceName.Replace(" ", "") + "\\music\\" + songs[i].Name.Replace(" ", "_") + ".mp3", FileMode.Create, FileAccess.Write, storeC));

                            
                            // Closing the writer straight away leaves each of these files empty.
                            output.Close();
                        }

                        for (int i = 0; i < photo.Count; i++)
                        {
                            // Picture files keep the library name with spaces turned into
                            // underscores, and no extension is added to it.
                            StreamWriter output = new StreamWriter(new IsolatedStorageFileStream
                                ("c\\users\\" + deviceName.Replace(" ", "") + "\\image\\" + photo[i].Name.Replace(" ", "_") , FileMode.Create, FileAccess.Write, storeC));

                            output.Close();
                        }
                    }
                }
                catch (IsolatedStorageException e)
                {
                    MessageBox.Show("Echec get and write media files in isolatedStorage\n" + e.Message);
                }
                catch (ArgumentException e)
                {
                    // A media name with a character not allowed in file names, such as '?' or ':'
                    MessageBox.Show("Echec get and write media files in isolatedStorage\n" + e.Message);
                }

        }

            // The store field is returned, but the constructor does not use the value.
            return storeC;
        }


        
        //Write and create a file or simple text in a file 
        public void EcrireFichier(string path)
        {
            // Writes ResultatParenthese to path in the user store, replacing any existing file,
            // and puts the outcome text in Resultat_Commande. Surrounding spaces are removed from
            // the path first.
            path = path.Trim(); // Trim left space and right space

            try
            {
                // A fresh handle to the application's user store; inside this method it hides the
                // storeC field.
                IsolatedStorageFile storeC = IsolatedStorageFile.GetUserStoreForApplication();

                using (StreamWriter output = new StreamWriter(new IsolatedStorageFileStream(path, FileMode.Create, FileAccess.Write, storeC)))
                {
                    // WriteLine adds a line break after the message, so the file always ends with
                    // one.
                    output.WriteLine(ResultatParenthese);
                    // A message of a single space counts as creating an empty file, and any other
                    // message as written content.
                    if (ResultatParenthese == " ")
                    {
                        Resultat_Commande = "Succes create file";
                    }
                    else if (ResultatParenthese != " ")
                    {
                        Resultat_Commande = "Succes write and create file"; 
                    }

                    output.Close();
                }

            }
            catch (IsolatedStorageException e)
            {
                // A bad path or a missing folder is reported with the exception text appended to a
                // hint about the path.
                Resultat_Commande = "Echec print file\nAre you sure the path is correct?\n" + e.Message;
            }
            catch (ArgumentException e)
            {
                Resultat_Commande = "Echec print file\nAre you sure the path is correct?\n" + e.Message;
            }
        }

        //Write and create a file in  advanced mode
        public void EcrireFichierEdition(string path, string NouveauText)
        {
            // Saves edited text: NouveauText is trimmed and lowercased, then written as the whole
            // content of the file at path, replacing what was there.
            path = path.Trim(); // Trim left space and right space
            NouveauText = NouveauText.Trim().ToLower(); 

            try
            {
                IsolatedStorageFile storeC = IsolatedStorageFile.GetUserStoreForApplication();

                using (StreamWriter output = new StreamWriter(new IsolatedStorageFileStream(path, FileMode.Create, FileAccess.Write, storeC)))
                {
                    output.WriteLine(NouveauText);
                    if (ResultatParenthese == " ")
                    {
                        ResultatParenthese = "Succes create file";
                    }
                    else if (ResultatParenthese != " ")
                    {
                        Resultat_Commande = "Succes write and create file";
                    }

                    output.Close();
                }
            }   
            catch (IsolatedStorageException e)
            {
                Resultat_Commande = "Echec print file\nAre you sure the path is correct?\n" + e.Message;
            }
            catch (ArgumentException e)
            {
                Resultat_Commande = "Echec print file\nAre you sure the path is correct?\n" + e.Message;
            }
        }


        /// <summary>
        /// Loads the whole file at path into Resultat_Commande, so type and edit both show a file's
        /// content through the same field; on a bad path or a store error, the failure message
        /// takes the place of the content.
        /// </summary>
        public void LireFichier(string path)
        {
            try
            {
                IsolatedStorageFile userStore = IsolatedStorageFile.GetUserStoreForApplication();
                // FileMode.Open requires the file to exist already; the StreamReader below takes
                // this stream and closes it when it is disposed.
                IsolatedStorageFileStream userStream = userStore.OpenFile(path, FileMode.Open, FileAccess.Read);

                using (StreamReader reader = new StreamReader(userStream))
                {
                    // ReadToEnd keeps the file's line breaks, so a script is shown with one
                    // command per line.
                    Resultat_Commande = reader.ReadToEnd();
                }
            }
            catch (IsolatedStorageException e)
            {
                Resultat_Commande = "Echec read file\nAre you sure the path is correct?\n" + e.Message;
            }
            catch (ArgumentException e)
            {
                Resultat_Commande = "Echec read file\nAre you sure the path is correct?\n" + e.Message;
            }
        }


        // Search All directories recursively and put it in the list
        public static List<string> GetAllDirectories(string pattern, IsolatedStorageFile storeFile)
        {
            // Lists every folder under pattern, depth first: each folder is followed right away by
            // its own subfolders, written relative to the starting level with '/' between names,
            // for example root, root/Infos, users, users/Helps.
            string parent = Path.GetDirectoryName(pattern);
            if (parent != "")
                parent += "/";

            // The "*" wildcard matches all folder names directly at this level.
            List<string> dirs = new List<string>(storeFile.GetDirectoryNames(pattern + "*"));

            // count is cached and raised by hand because the list grows while it is being walked.
            for (int i = 0, count = dirs.Count; i < count; i++)
            {
                string name = dirs[i] + "/";
                // Recurses into this folder; the names that come back are relative to it, so the
                // loop below puts this folder's name in front of each one.
                List<string> subdirs = GetAllDirectories(parent + name + "*", storeFile);

                for (int j = 0; j < subdirs.Count; j++)
                    subdirs[j] = name + subdirs[j];

                // The subtree goes right after its parent, which keeps the order depth first.
                dirs.InsertRange(i + 1, subdirs);
                // Skips the inserted entries, which are already expanded, and widens the bound so
                // the remaining siblings are still visited.
                i += subdirs.Count;
                count += subdirs.Count;
            }

            return dirs;
        }
     
        //Convert byte To Megabyte
        private static double ConvertBytesToMegabytes(long bytes)
        {
            // Divides by 1024 twice in single precision; for example, 5,242,880 bytes gives 5.0.
            return (bytes / 1024f) / 1024f;
        }


        /// <summary>
        /// GetAll Directory and sub directory complete in a string and return the string
        /// </summary>
        public string GetAllDirectoriesComplete(string dossierCourant)
        {
            // Builds the text for dir: a header with the current folder, then one indented line
            // ending in "/" for each folder under dossierCourant, then one line marked with "*"
            // for each file directly in dossierCourant, in lowercase.
            string ResultatDir = "";

            // The "*.*" pattern picks file names at the top level of dossierCourant only, not
            // those in its subfolders.
            string path = Path.Combine(dossierCourant, "*.*");
            string[] files = storeC.GetFileNames(path);
            char c1 = ' ';

            // The list field is replaced on every call.
            TableauArborescence = GetAllDirectories(dossierCourant, storeC);

            for (int i = 0; i < TableauArborescence.Count; i++)
            {
                // Depth is one more than the number of '/' in the entry: "root" has depth 1 and
                // "users/Helps" has depth 2.
                int nbrtab = 1;
                string tab = "";
                for (int j = 0; j < TableauArborescence[i].Length; j++)
                {
                    c1 = TableauArborescence[i][j];
                    if (c1 == '/') { nbrtab++; }
                    c1 = ' ';
                }
                // Each round adds three tabs to tab, strips the entry up to its first '/', and
                // puts the grown tab in front. The prefixes add up: depth 1 gives 3 tabs and depth
                // 2 gives 3 + 6 = 9, so "users/Helps" prints as nine tabs followed by "Helps".
                while (nbrtab > 0)
                {
                    tab += "\t\t\t";
                    nbrtab --;
                    char boucle = ' ';
                    int nbr_a_suppr = 0;
                    if (TableauArborescence[i].Contains("/") == true)
                    {
                        // The test runs before each read, so the count includes the '/' itself and
                        // stops right after it.
                        for (int j = 0; j < TableauArborescence[i].Length && boucle.Equals('/') == false; j++)
                        {
                            boucle = TableauArborescence[i][j];
                            nbr_a_suppr++;
                        }
                        // Drops one leading folder name per round, leaving only the last name for
                        // display.
                        TableauArborescence[i] = TableauArborescence[i].Remove(0, nbr_a_suppr);
                    }
                    TableauArborescence[i] = tab + TableauArborescence[i];
                }
                // Each folder line ends with "/" and a line break.
                ResultatDir += TableauArborescence[i]+"/\n";

            }

            // The header shows the current folder, which differs from dossierCourant when dir is
            // given a path.
            ResultatDir = GetPositionActuelStore() + "\n"+ ResultatDir + "\n";

            for (int i = 0; i < files.Length; i++)
            {
                ResultatDir += "*"+files[i].ToLower() + "\n";

            }

            return ResultatDir;
        }


        //Execute a command line
        public void Execute_Command(String[] Commande)
        {

            // Runs one command line already split into words. Word 0 picks the branch
            // case-insensitively and is read without a length check, so the array needs at least
            // one element. Branches often rewrite the caller's array in place, joining later words
            // into word 1 or word 0, and every branch reports through Resultat_Commande.
            int indice = 1;
            bool trouver = false;

            // Skips empty or single-space words after the command word, raising indexDeRecherche
            // once for each, and stops at the first real word.
            for (indice = 1; trouver == false && indice < Commande.Length; indice++)
            {
                if (Commande[indice] == "" || Commande[indice] == " ")
                {
                    indexDeRecherche++;

                }
                else if (Commande[indice] != "" && Commande[indice] != " ")
                {
                    trouver = true;
                }
            }

            /* *PWD* */
            if (Commande[0].ToLower() == "pwd"  || Commande[0].ToLower() == "chdir")
            {
                // pwd and chdir take no argument except a help switch; any other word gives the
                // syntax error text.
                if(Commande.Length > 1)
                {
                    if (Commande[1].ToLower() == "help" || Commande[1].ToLower() == "/help" || Commande[1].ToLower() == "/?")
                    {
                        // Titles and descriptions are paired by index in HelpMenuFonction, so both
                        // arrays need the same length.
                        string[] titre = { "***PWD***", "**Options**", "pwd /help", "pwd" };
                        string[] descriptif = { "Show your current position", "pwd /? || pwd /help", "Help Menu", "Show your current position" };
                        // The help answer is a table rather than text: the grid and the flag are
                        // set for the caller, and the text result is just a line break.
                        HelpFonctionGrid = HelpMenuFonction(titre, descriptif);
                        Flag_AfficheHelpMenuFonction = true;
                        Resultat_Commande = "\n";

                    }
                    else
                    {
                        Resultat_Commande = "Synthaxe 'PWD' Error\n" + "please tape\n" + "'pwd /?, /help' for more informations";
                    }
                }
                else if (Commande.Length > 1)
                {
                    Resultat_Commande = "Synthaxe 'PWD' Error\n" + "please tape\n" + "'pwd /?, /help' for more informations";
                }
                else
                {
                    // With no argument, pwd and chdir only print the current folder.
                    Resultat_Commande = "Current Path :\n" + GetPositionActuelStore() + "\n";

                }
               
            }

            /* *ECHO (string) 'string'* */
            else if (Commande[0].ToLower() == "echo" || Commande[0].ToLower() == "print")
            {
                if (Commande.Length > 1)
                {
                    if (Commande[1].ToLower() == "help" || Commande[1].ToLower() == "/help" || Commande[1].ToLower() == "/?")
                    {
                        string[] titre = { "***ECHO***", "**Options**", "echo /help","echo ( string message )" , "echo ('string message') >> test.txt"};
                        string[] descriptif = { "Command to print a message on the screen or create a new file with text code", "echo /? || echo /help", "Help Menu", 
                                                  "standard message view", "create a new file and print the message to this file (accept multi formats '*.*')"};
                        HelpFonctionGrid = HelpMenuFonction(titre, descriptif);
                        Flag_AfficheHelpMenuFonction = true;
                        Resultat_Commande = "\n";
                    }
                    else
                    {
                        char c1 = ' ';

                        //get first String commande letter
                        // A second space after "echo" leaves the first word empty
                        c1 = Commande[1].Length > 0 ? Commande[1][0] : ' ';
                        // c2 is the last character of word 1. An empty word, left by two spaces
                        // after the command, gives ' ' for both, so both parentheses get added.
                        char c2 = Commande[1].Length > 0 ? Commande[1][Commande[1].Length -1] : ' ';

                        //If there are no ( or )
                        if (c1.Equals('(') == false)
                        {
                            // Only word 1 is wrapped, so "(hello" becomes "(hello)" even when the
                            // message spans more words; Get_StringParenthese later strips all
                            // parentheses anyway.
                            Commande[1] = '(' + Commande[1];
                        }
                        if (c2.Equals(')') == false)
                        {
                            Commande[1] = Commande[1] +')';

                        }

                        //remove ' and " 
                        Commande[1] = Commande[1].Replace("'", "");
                        // Double quotes become spaces rather than vanishing, so they remain as
                        // blanks in the message.
                        Commande[1] = Commande[1].Replace('"', ' ');

                        //Get position ">>" for write the content in file
                        positionCommandeCreationFichier = 0;
                        // The loop does not stop at the first match, so the last word holding ">>"
                        // sets the position; the words after it form the file name.
                        for (int i = 0; i < Commande.Length; i++)
                        {
                            if (Commande[i].Contains(">>") == true)
                            {
                                ModeCreationFichier = true;
                                positionCommandeCreationFichier = i;
                            }
                        }

                        //Get and print the resulat string in the parenthese
                        if (Commande[1].Contains("(") == true)
                        {
                            // Word 1 now starts with '(' after the wrapping above, so one opening
                            // character is cut; the message is also kept in ResultatParenthese for
                            // the file write below.
                            Resultat_Commande = Get_StringParenthese(1, Commande);
                            ResultatParenthese = Resultat_Commande;
                        }
                        else if (Commande[1].Contains("('") == true)
                        {
                            Resultat_Commande = Get_StringParenthese(2, Commande);
                        }
                        else if (Commande[1].Contains("(") == false && Commande[1].Contains(")") == false)
                        {
                            Resultat_Commande = "Command no complete, please tape\n" + "'echo /?, /help' for more informations";
                        }

                        //--If there are an '>>' in the commande I write a new string or create a new file with resultat commande string
                        if (ModeCreationFichier == true)
                        {
                            // An empty message is stored as the word "empty", so the new file is
                            // not blank.
                            if (ResultatParenthese.Length == 0) { ResultatParenthese = "empty"; }

                            string path = "";

                            //Get all of the string after ">>"
                            for (int i = positionCommandeCreationFichier + 1; i <= Commande.Length - 1; i++)
                            {
                                // File name words are joined with no separator and line breaks are
                                // removed, so "echo (hi) >> my file.txt" writes to "myfile.txt".
                                path += Commande[i].Replace("\n","");
                            }

                            if (path.Contains("/") == false)
                            {
                                // A name without '/' goes in the current folder, for example "c/"
                                // + "testFile.txt".
                                path = GetPositionActuelStore() + path;
                            }

                            // EcrireFichier writes the message kept in ResultatParenthese, then
                            // replaces the printed message in Resultat_Commande with its own
                            // success or failure text.
                            EcrireFichier(path);

                            // Lowered so that the next echo without ">>" only prints its message.
                            ModeCreationFichier = false;
                        }

                       
                    }
      
                }
                else if (Commande.Length <= 1)
                {
                    Resultat_Commande = "Command no complete, please tape\n" + "'echo /?, /help' for more informations";
                }
                
            }
                    
             
            /* *DIR* */
            else if (Commande[0].ToLower() == "dir" || Commande[0].ToLower() == "list" || Commande[0].ToLower() == "show")
            {

                if (Commande.Length > 1)
                {
                    if (Commande[1].ToLower() == "help" || Commande[1].ToLower() == "/help" || Commande[1].ToLower() == "/?")
                    {
                        string[] titre = { "***DIR***", "**Options**", "dir /help", "dir", 
                                                "dir 'folderName'", "dir 'path+folderName' " };
                        string[] descriptif = { "Displays a list of files and subdirectories", "dir /? || dir /help",
                                                    "Help Menu", "Show the files and folders from your position", 
                                                    "View the tree of files / folders for the specified folder", 
                                                    "See the folder tree target" };
                        HelpFonctionGrid = HelpMenuFonction(titre, descriptif);
                        Flag_AfficheHelpMenuFonction = true;
                        Resultat_Commande = "\n";
                    }
                    else
                    {
                        // Add a '\' in last position name file if there are not
                        try
                        {
                            // Makes sure the folder name ends in a separator, so the existence
                            // checks and the path handed to GetAllDirectoriesComplete point at the
                            // folder itself.
                            if (Commande[1].Length >= 1)
                            {
                                char c1 = Commande[1][Commande[1].Length - 1];
                                char c2 = Commande[1][Commande[1].Length - 2];

                                if (c1 != '/' && c1 != '\\')
                                {
                                    Commande[1] = Commande[1] + '\\';
                                }

                            }
                        }
                        catch (IndexOutOfRangeException e)
                        {
                            Resultat_Commande = "Error\n"+e.Message;
                        }


                        //--Show a directory with success
                        try
                        {
                            // The name is tried relative to the current folder first, and then as
                            // a full path.
                            string filespath = GetPositionActuelStore();

                            //Check directory relatif  path exist
                            if (storeC.DirectoryExists(filespath + Commande[1].Replace("\n", "")) == true)
                            {
                                // The relative path is lowercased and one more backslash is added
                                // before listing.
                                filespath = filespath + Commande[1].ToLower() + "\\";

                                Resultat_Commande = GetAllDirectoriesComplete(filespath);

                                // Emptied so that the full-path check below is skipped after a
                                // relative match.
                                Commande[1] = "";

                            }

                            //Check directory absolute path
                            if (Commande[1].Length > 0 )
                            {
                                // Reached only when the relative check found nothing; a name
                                // missing in both places gives the failure text.
                                if (storeC.DirectoryExists(Commande[1].Replace("\n","")) == true)
                                {
                                    filespath = Commande[1].ToLower() + "\\";

                                    Resultat_Commande = GetAllDirectoriesComplete(filespath);

                                }
                                else
                                {
                                    Resultat_Commande = "Show Directory Echec";
                                }
                            }

                        }
                        catch (System.IO.DirectoryNotFoundException e)
                        {
                            // A missing folder met while listing is shown in a box, and the
                            // failure text becomes the result.
                            MessageBox.Show(e.Message + "Use the format 'dir arcadia/System/'");
                            Resultat_Commande = "Show Directory Echec";
                        }
   
                    }
                }
                else if (Commande.Length <= 1)
                {
                    try
                    {
                        // With no argument the current folder is listed; forward slashes become
                        // backslashes and one more backslash is added, so "c/" becomes c followed
                        // by two backslashes.
                        Resultat_Commande = GetAllDirectoriesComplete(GetPositionActuelStore().Replace("/", "\\") + "\\");
                    }
                    catch (System.IO.DirectoryNotFoundException e)
                    {
                        MessageBox.Show(e.Message + "Use the format 'dir arcadia/System/'");
                        Resultat_Commande = "Show Directory Echec";
                    }

                }
               
            }
                    
            /* *CD* */
            else if (Commande[0].ToLower() == "cd")
            {

                if (Commande.Length > 1)
                {
                    if (Commande[1].ToLower() == "help" || Commande[1].ToLower() == "/help" || Commande[1].ToLower() == "/?")
                    {
                        string[] titre = { "***CD***", "**Options**", "cd /help", "cd 'folderName'", "cd 'path+folderName' " };
                        string[] descriptif = { "Change your current position in a directory", "cd /? || cd /help", "Help Menu",
                                                    "Move your postion in a existing folder from your current position", 
                                                    "Moye your position to the path destination" };
                        HelpFonctionGrid = HelpMenuFonction(titre, descriptif);
                        Flag_AfficheHelpMenuFonction = true;
                        Resultat_Commande = "\n";
                    }
                    else
                    {
                        // After the attempt, every word of the caller's array is set to an empty
                        // string, so the caller sees a blank command once cd has run.
                        char c1 = ' ';
                        int incrementation = 0;

                        Resultat_Commande = "";

                        if (Commande.Length > 1)
                        {
                            // recuperation des strings elimine l'erreurs des points
                            if (Commande.Length >= 3)
                            {
                                // Later words are trimmed and joined to word 1 with no separator,
                                // so "cd users / Scripts" becomes "users/Scripts".
                                for (int i = 2; i < Commande.Length; i++)
                                {
                                    Commande[1] = Commande[1] + (Commande[i].Trim());
                                }

                            }

                            //Avoir un '\' quand il y en manque en fin du nom 
                            if (Commande[1].Length > 0)
                            {
                                c1 = Commande[1][Commande[1].Length - 1];
                            }

                            // A name without a trailing separator gets one backslash, so "users"
                            // becomes "users" followed by a backslash.
                            if (c1 != '\\' && c1 != '/')
                            {
                                incrementation++;
                            }

                            //ajoute le '\' en fin du nom
                            for (int i = 0; i < incrementation; i++)
                                Commande[1] = Commande[1] + '\\';

                            //CD avec fichier et chemin relatif
                            if (storeC.DirectoryExists(GetPositionActuelStore() + Commande[1].Replace("\n", "")) == true)
                            {
                                // Path.GetDirectoryName applied to a path that ends in a separator
                                // returns that folder without the final separator, and a backslash
                                // is put back, so the new position keeps its trailing separator;
                                // the stored path is lowercased.
                                SetPositionActuelStore(Path.GetDirectoryName(GetPositionActuelStore() + Commande[1].ToLower())+ '\\');
                                Resultat_Commande = "Change Directory Succes";

                                // Emptied so that the full-path attempt below is skipped after a
                                // relative match.
                                Commande[1] = "";
                            }//CD avec fichier et chemin absolue
                            // Full-path attempt, used when the relative test found nothing.
                            if (Commande[1].Length > 0)
                            {
                                if (storeC.DirectoryExists(Commande[1].Replace("\n", "")) == true)
                                {
                                    // A full path is stored the same way: lowercased and ending
                                    // with a backslash.
                                    SetPositionActuelStore(Path.GetDirectoryName(Commande[1].ToLower()) + '\\');
                                    Resultat_Commande = "Change Directory Succes";
                                }
                                else if (storeC.DirectoryExists(Commande[1].Replace("\n", "")) == false && Resultat_Commande.Length <= 1)
                                {
                                    // The failure text is set only while Resultat_Commande is
                                    // still empty from the start of this branch.
                                    Resultat_Commande = "Change Directory Echec";
                                }

                            } //CD avec fichier false
                            else if (storeC.DirectoryExists(Commande[1]) == false)
                            {
                                Resultat_Commande = "Change Directory Echec";
                            }

                        }
                        else if (Commande.Length <= 1)
                        {
                            Resultat_Commande = "Command incomplete please show the help/ function";
                        }

                        //Remise a 1 les string de la commande
                        for (int i = 0; i < Commande.Length; i++)
                        { Commande[i] = ""; }

                    }

                }
                else if (Commande.Length <= 1)
                {
                    // cd with no argument prints the current folder, just like pwd.
                    Resultat_Commande = "Current Path :\n" +GetPositionActuelStore() + "\n";

                }
            }
            
            /* *MD* */
            else if (Commande[0].ToLower() == "md" || Commande[0].ToLower() == "mkdir")
            {
                // md and mkdir answer with this fixed message and leave the store unchanged.
                Resultat_Commande = "This function is only on the FULL VERSION, please go on the market place";

            }

            else if (Commande[0].ToLower() == "rmdir")
            {
                Resultat_Commande = "This function is only on the FULL VERSION, please go on the market place";

            }

            /* *DEL* */
            else if (Commande[0].ToLower() == "del" || Commande[0].ToLower() == "delete" || Commande[0].ToLower() == "erase")
            {
                if (Commande.Length >= 2)
                {
                    if (Commande[1].ToLower() == "help" || Commande[1].ToLower() == "/help" || Commande[1].ToLower() == "/?")
                    {
                        string[] titre = { "***DELETE***", "**Options**", "delete /help", "del 'FileName'", "delete 'FileName' ", "erase 'FileName' " };
                        string[] descriptif = { "Delete a file from current directory or a path in a file", "delete /? || delete /help", "Help Menu",
                                                    "delete a file in the current directory or file from a path","delete a file in the current directory or file from a path",
                                                    "delete a file in the current directory or file from a path"};
                        HelpFonctionGrid = HelpMenuFonction(titre, descriptif);
                        Flag_AfficheHelpMenuFonction = true;
                        Resultat_Commande = "\n";
                    }
                    else
                    {
                        // Every word after the command word is joined with no separator and
                        // lowercased before use; a name without '/' is looked up in the current
                        // folder, and any name with '/' is used as a full path.
                        PathforFileDelete = "";

                        //Get all string after "del"
                        for (int i = 1; i <= Commande.Length - 1; i++)
                        {
                            PathforFileDelete += Commande[i];
                        }

                        try
                        {
                            if (PathforFileDelete.Contains("/") == false)//Delete a file in the current directory
                            {
                                // Existence is checked first, so a missing file gives "File
                                // doesn't exist" instead of an exception.
                                if (storeC.FileExists(GetPositionActuelStore() + PathforFileDelete.ToLower()) == true)
                                {
                                    storeC.DeleteFile(GetPositionActuelStore() + PathforFileDelete.ToLower());
                                    Resultat_Commande = "File deletion successful";

                                }
                                else
                                {
                                    Resultat_Commande = "File doesn't exist";
                                }

                            } //Delete a file with a path
                            else if (PathforFileDelete.Contains("/") == true)
                            {
                                // A name containing '/' is used as given, only lowercased.
                                if (storeC.FileExists(PathforFileDelete.ToLower()) == true)
                                {
                                    storeC.DeleteFile(PathforFileDelete.ToLower());
                                    Resultat_Commande = "File deletion successful";

                                }
                                else
                                {
                                    Resultat_Commande = "File doesn't exist";
                                }

                            }

                        }
                        catch (IsolatedStorageException e)
                        {
                            Resultat_Commande = "File deletion echec\n" + e.Message;
                        }


                        ModeCreationFichier = false;
                    }
                }
                else if (Commande.Length <= 1)
                {
                    Resultat_Commande = "Command no complete, please tape\n" + "'delete /?, /help' for more informations";
                }          

            }

            /* *COPY* */
            else if (Commande[0].ToLower() == "copy")
            {
                if (Commande.Length >= 2)
                {
                    // The destination is every word after the source, joined with no separator; it
                    // is built before the help test but only used outside it.
                    string path = "";

                    //Get final path destination for second part of command
                    for (int i = 2; i <= Commande.Length - 1; i++)
                    {
                        path += Commande[i];
                    }

                    if (Commande[1].ToLower() == "help" || Commande[1].ToLower() == "/help" || Commande[1].ToLower() == "/?")
                    {
                        string[] titre = { "***COPY***", "**Options**", "copy /help", "copy 'FileName' 'pathDestination'" };
                        string[] descriptif = { "Copy a file in a another file", "copy /? || copy /help", "Help Menu",
                                                "copy a file in the directory "};
                        HelpFonctionGrid = HelpMenuFonction(titre, descriptif);
                        Flag_AfficheHelpMenuFonction = true;
                        Resultat_Commande = "\n";
                    }
                    else
                    {

                        try
                        {

                            // A source name without '/' is taken from the current folder.
                            if (Commande[1].Contains("/") == false)//Find the file in the directory and sub directory
                            {
                                string path1 = "";
                                string path2 = "";

                                path1 = GetPositionActuelStore() + Commande[1].ToLower();

                                path2 = path.ToLower().Trim();
                                // When the destination does not already contain the source name,
                                // it is treated as a folder and the name is added: "copy a.txt
                                // c/users" copies the current folder's a.txt to c/users, then a
                                // backslash, then a.txt.
                                if (path2.Contains(Commande[1].ToLower()) == false)
                                {
                                    //sub directory
                                    path2 = path2 + "\\" + Commande[1].ToLower();

                                }

                                if (storeC.FileExists(path1) == true)
                                {

                                    // The third argument lets the copy overwrite an existing
                                    // destination file.
                                    storeC.CopyFile(path1, path2, true);
                                    Resultat_Commande = "Copy file successful";

                                }
                                else
                                {
                                    Resultat_Commande = "File doesn't exist";
                                }
                            }
                            else if (Commande[1].Contains("/") == true)//Find the file in the path
                            {
                                path = path.ToLower().Trim();
                                string paths = Commande[1].ToLower();

                                // The same rule applies to a full source path, but only its file
                                // name is added, so c/x/a.txt copied to c/users lands in c/users
                                // as a.txt.
                                if (path.Contains(Commande[1].ToLower()) == false)
                                {
                                    //sub directory
                                    path = path + "\\" + Path.GetFileName(paths);

                                }

                                if (storeC.FileExists(paths) == true)
                                {
                                    storeC.CopyFile(paths, path, true);
                                    Resultat_Commande = "Copy file successful";

                                }
                                else
                                {
                                    Resultat_Commande = "File doesn't exist";
                                }


                            }

                        }
                        catch (IsolatedStorageException e)
                        {
                            Resultat_Commande = "Error, Echec copy file\n" + e.Message + "try with the complete 'path' ";
                        }
                        catch (System.IO.FileNotFoundException e)
                        {
                            Resultat_Commande = "Error, Echec copy file\n" + e.Message + "try with the complete 'path' ";
                        }
                        catch (ArgumentException e)
                        {
                            Resultat_Commande = "Error, Echec copy file\n" + e.Message + "try with the complete 'path' ";
                        }



                    }
                }
                else if (Commande.Length < 2)
                {
                    Resultat_Commande = "Command no complete, please tape\n" + "'copy /?, /help' for more informations";
                }

            }

            /* *TYPE* */
            else if (Commande[0].ToLower() == "type")
            {
                if (Commande.Length >= 2)
                {
                    if (Commande[1].ToLower() == "help" || Commande[1].ToLower() == "/help" || Commande[1].ToLower() == "/?")
                    {
                        string[] titre = { "***TYPE***", "**Options**", "type /help", "type 'FileName'", "type 'path+Filename'" };
                        string[] descriptif = { "Display the contents of a text file", "type /? || type /help\n-->Help Menu", "Help Menu",
                                                    "display the content of a text file in the current directory",
                                                    "display the content of a text file from a path ->Complete Path is required ex. (c/arcadia/test.txt)" };
                        HelpFonctionGrid = HelpMenuFonction(titre, descriptif);
                        Flag_AfficheHelpMenuFonction = true;
                        Resultat_Commande = "\n";
                    }
                    else
                    {
                        // The later words are joined to the first with no separator, so a name
                        // split by spaces is rebuilt as one word.
                        for (int i = 2; i < Commande.Length; i++)
                        {
                            //replace "\n" by space for concatenante the path 
                            Commande[1] = Commande[1] + Commande[i].Replace("\n","");

                        }

                        // A name without '/' is read from the current folder; LireFichier then
                        // sets the result to the file's text or to an error message.
                        if (Commande[1].Contains("/") == false) //Complete the filename with currentDirectory to find it
                        {
                            Commande[1] = GetPositionActuelStore() + Commande[1].ToLower();
                        }

                        LireFichier(Commande[1]);

                    }
                }
                else if (Commande.Length < 2)
                {
                    Resultat_Commande = "Command no complete, please tape\n" + "'type /?, /help' for more informations";
                }

            }

            /* *DEVICE* */
            else if (Commande[0].ToLower() == "device")
            {
                if (Commande.Length >= 2)
                {
                    // The second word selects help or get; any other second word leaves
                    // Resultat_Commande holding its previous value.
                    switch (Commande[1].ToLower())
                    {
                        case "help":
                        case "/help":
                        case "/?":

                            string[] titre = { "***DEVICE***", "**Options**", "device get", "device get /?", "device set" };
                            string[] descriptif = { "Retrieve information about the device", "device /? || device /help", 
                                                        "get information about this device", 
                                                        "List command as possible to use with the command 'device get'", 
                                                        "set settings of the device (coming soon) in futurs updates" };
                            HelpFonctionGrid = HelpMenuFonction(titre, descriptif);
                            Flag_AfficheHelpMenuFonction = true;
                            Resultat_Commande = "\n";
                            break;

                        case "get":

                            if (Commande.Length >= 3)
                            {
                                // Words after "get" are trimmed and joined to word 2, so "device
                                // get memory > total" becomes "memory>total".
                                for (int i = 3; i < Commande.Length; i++)
                                {
                                    Commande[2] = Commande[2] + Commande[i].Trim().Replace("\n","");//Supprime les blanks dans la string et les \n

                                }

                                // Keys are compared in lowercase, so "statut>dataRoaming" from the
                                // help list is accepted as shown there.
                                switch (Commande[2].ToLower().Replace("\n",""))
                                {
                                    case "help":
                                    case "/help":
                                    case "/?":

                                        string[] titreGet = { "***DEVICE GET***", "**Options**", "device get version>os", "device get version>firme",
                                                         "device get version>hardware",
                                                     "device get version>clr", "device get tickcount", "device name", 
                                                     "device get manufacturer","device get memory>total", "device get memory>current","device get memory>peek",
                                                     "device get power>type", "device get statut>wifi","device get statut>data","device get statut>dataRoaming",
                                                     "device get statut>network", "device get power>type" };
                                        string[] descriptifGet = { "Retrieve information about the device", " ", "get the operating system of this wp", 
                                                                   "Recovered version of the device firme","Recovered version of the device hardware",
                                                                   "get the 'Common Language Runtime' Version","get number of milliseconds since system startup", "get the name of this device",
                                                                   "get the name of the device manufacturer", "retrieve the memory device's total",
                                                                   "retrieve the memory device's current", "retrieve the memory device's peek",
                                                                   "retrieve the power type for this smartphone",
                                                                    "monitor and recover the activity status of wifi", 
                                                                    "monitor and recover the activity status of data-cellular",
                                                                    "monitor and recover the activity status of dataRoaming.cellular",
                                                                    "monitor and recover if the network is available or not",
                                                                    "get the power type for this device"};
                                        HelpFonctionGrid = HelpMenuFonction(titreGet, descriptifGet);
                                        Flag_AfficheHelpMenuFonction = true;
                                        Resultat_Commande = "\n";
                                        break;

                              
                                        case "version>os":

                                        Resultat_Commande = "O.S Version\n" + Environment.OSVersion.Version;
                                        break;

                                    case "id":

                                        // The value shown is the dashed hash from GetIdDevice,
                                        // which is empty when the property cannot be read.
                                        Resultat_Commande = "Device I.D (md5)\n" + GetIdDevice();

                                        break;

                                    case "tickcount":

                                        // Environment.TickCount counts milliseconds since startup,
                                        // and the TimeSpan splits it up; for example, 90,061,000
                                        // ms is shown as 1:1:1:1.
                                        TimeSpan jour = new TimeSpan(0, 0, 0, 0, Environment.TickCount);

                                        Resultat_Commande = "Number of milliseconds since system startup\n" + Environment.TickCount.ToString() + " Ms\n"
                                                                + jour.Days + ":" + jour.Hours + ":" + jour.Minutes + ":"
                                                                + jour.Seconds + "\t(D/H/M/S)";

                                        break;

                                    case "version>clr":

                                        Resultat_Commande = "Common Language Runtime\n" + Environment.Version;
                                        break;

                                    case "name":

                                        Resultat_Commande = "Device Name:\n" + DeviceStatus.DeviceName;

                                        break;

                                    case "manufacturer":

                                        Resultat_Commande = "Device Manufacturer:\n" + DeviceStatus.DeviceManufacturer;

                                        break;

                                    case "version>firme":

                                        Resultat_Commande = "Device Firme version:\n" + DeviceStatus.DeviceFirmwareVersion;
                                        break;

                                    case "version>hardware":

                                        Resultat_Commande = "Device Hardware version:\n" + DeviceStatus.DeviceHardwareVersion;
                                        break;

                                    case "memory>total":

                                        // The device's total memory, printed as the raw number
                                        // DeviceStatus returns.
                                        Int64 deviceTM = DeviceStatus.DeviceTotalMemory;
                                        Resultat_Commande = "Device Total Memory [RAM]:\n" + deviceTM;
                                        break;

                                    case "statut>wifi":

                                        // Each status case reads one DeviceNetworkInformation flag
                                        // and shows one of two texts.
                                        if (DeviceNetworkInformation.IsWiFiEnabled == true)
                                        {
                                            Resultat_Commande = "Wifi - Statut : \n" + "Enable";
                                        }
                                        else if (DeviceNetworkInformation.IsWiFiEnabled == false)
                                        {
                                            Resultat_Commande = "Wifi - Statut : \n" + "Disable";
                                        }

                                        break;

                                    case "statut>network":

                                        if (DeviceNetworkInformation.IsNetworkAvailable == true)
                                        {
                                            Resultat_Commande = "Network - Statut : \n" + "Available";
                                        }
                                        else if (DeviceNetworkInformation.IsNetworkAvailable == false)
                                        {
                                            Resultat_Commande = "Network - Statut : \n" + "No Available";
                                        }

                                        break;

                                    case "statut>data":

                                        if (DeviceNetworkInformation.IsCellularDataEnabled == true)
                                        {
                                            Resultat_Commande = "Data Cellular - Statut : \n" + "Enable";
                                        }
                                        else if (DeviceNetworkInformation.IsCellularDataEnabled == false)
                                        {
                                            Resultat_Commande = "Data Cellular - Statut : \n" + "Disable";
                                        }

                                        break;

                                    case "statut>dataroaming":

                                        if (DeviceNetworkInformation.IsCellularDataRoamingEnabled == true)
                                        {
                                            Resultat_Commande = "Data Roaming - Statut : \n" + "Enable";
                                        }
                                        else if (DeviceNetworkInformation.IsCellularDataRoamingEnabled == false)
                                        {
                                            Resultat_Commande = "Data Roaming - Statut : \n" + "Disable";
                                        }
                                        break;
                                   
                                     case "memory>current":

                                        Int64 current = DeviceStatus.ApplicationCurrentMemoryUsage;
                                        // Current and peak figures are this application's own
                                        // memory use in bytes, not that of the whole device.
                                        Resultat_Commande = "Device Current Memory usage [Byte]:\n" + current;
                                        break;

                                    case "memory>peek":
                                        Int64 peek = DeviceStatus.ApplicationPeakMemoryUsage;
                                        Resultat_Commande = "Device Peek Memory usage [Byte][Byte]:\n" + peek;

                                        break;

                                    case "power>type":

                                        string status = "";
                                        PowerSource PowerType = DeviceStatus.PowerSource;

                                        // Any power source other than Battery is reported as
                                        // external power.
                                        if (PowerType == PowerSource.Battery)
                                        {
                                            status = "Battery";
                                        }
                                        else
                                        {
                                            status = "Power Source";
                                        }
                                        Resultat_Commande = "Power Type for this device now:\n" + status;
                                        break;

                                    // An unknown key after "get" points the user to the device get
                                    // help.
                                    default:
                                        Resultat_Commande = "Command no complete, please tape\n" + "'device get /?, /help' for more informations";
                                        break;


                                }

                            }
                            else if (Commande.Length < 3)
                            {
                                Resultat_Commande = "Command no complete, please tape\n" + "'device get /?, /help' for more informations";
                            }
                            break;

                        default:
                            break;

                    }

                }
                else if (Commande.Length <= 1)
                {
                    Resultat_Commande = "Command no complete, please tape\n" + "'device /?, /help' for more informations";
                }
               
            }

            // *ROOT*
            else if (Commande[0].ToLower() == "root")
            {
                Resultat_Commande = "This function is only on the FULL VERSION, please go on the market place";

            }

            /* *SYSTEM* */
            else if (Commande[0].ToLower() == "system")
            {
                Resultat_Commande = "This function is only on the FULL VERSION, please go on the market place";

            }

            /*   *EDIT*  */
            else if (Commande[0].ToLower() == "edit" || Commande[0].ToLower() == "open")
            {

                if (Commande.Length >= 2)
                {
                    if (Commande[1].ToLower() == "/help" || Commande[1].ToLower() == "help" || Commande[1].ToLower() == "/?")
                    {
                        string[] titre = { "***EDIT-HELP***", "**Options**", "edit 'FileName'", "edit 'Path+FileName'"};
                        string[] descriptif = { "launch window advanced file editing", "edit /? || edit /help",
                                                    "edit 'FileName' -->edit a file in the current directory", 
                                                    "edit 'path'+'Filename' \n-->edit a file from the path directory , a full path is required ex.(c/device/test.bat)" };
                        HelpFonctionGrid = HelpMenuFonction(titre, descriptif);
                        Flag_AfficheHelpMenuFonction = true;
                        // The edit help also prints the current folder, so the user sees where
                        // relative names will resolve.
                        Resultat_Commande = "\n" +GetPositionActuelStore() + "\n";
                    }
                    else
                    {
                        // Later words are lowercased and joined to word 1 with no separator; a
                        // name without '/' is then looked up in the current folder.
                        for (int i = 2; i < Commande.Length; i++)
                        {
                            Commande[1] = Commande[1] + Commande[i].ToLower().Replace("\n","");

                        }

                        //Recupere le chemin actuel pour edit directement le bat
                        Commande[1] = Commande[1].Replace("\n", ""); //Trim String
                        if (Commande[1].Contains("/") == false)
                        {
                            Commande[1] = GetPositionActuelStore() + Commande[1].ToLower();
                        }

                        // On success the path is kept for the later save, LireFichier loads the
                        // text into Resultat_Commande, and the edit mode is raised for the caller.
                        if (storeC.FileExists(Commande[1]) == true)
                        {
                            sauvegardePathEdit = Commande[1];
                            LireFichier(Commande[1]);
                            ModeEditionFichier = true;
                        }
                        else
                        {
                            Resultat_Commande = "File doesn't exist";
                        }
                      



                    }
                }
                else if (Commande.Length <= 1)
                {
                    Resultat_Commande = "Command no complete, please tape\n" + "'edit /?, /help' for more informations";
                }

            }

            /* *START* */
            else if (Commande[0].ToLower() == "start" || Commande[0].ToLower() == "run" || Commande[0].ToLower() == "execute")
            {
                if (Commande.Length >= 2)
                {
                    if (Commande[1].ToLower() == "help" || Commande[1].ToLower() == "/help" || Commande[1].ToLower() == "/?")
                    {
                        string[] titre = { "***START-HELP***", "**Options**", "start 'FileName'", "start 'Path+FileName'" };
                        string[] descriptif = { "open and run a executable file/programme", "start /? || start /help",
                                                    "start 'FileName' \n-->run a 'executable file' (*.bat) in the current directory", 
                                                    "start 'path'+'Filename' \n-->run a 'executable file' (*.bat) from the path  directory , a full path is required ex.(c/device/test.bat)" };
                        HelpFonctionGrid = HelpMenuFonction(titre, descriptif);
                        Flag_AfficheHelpMenuFonction = true;
                        Resultat_Commande = "\n" +GetPositionActuelStore() + "\n";
                    }
                    else
                    {

                        // Later words are lowercased and joined with no separator, so "start
                        // script1 .bat" becomes "script1.bat".
                        for (int i = 2; i < Commande.Length; i++)
                        {
                            //replace "\n" by space for concatenante the path 
                            Commande[1] = Commande[1] + Commande[i].ToLower().Replace("\n", "");

                        }

                        char c1 = ' ';
                        char c2 = ' ';
                        char c3 = ' ';
                        char c4 = ' ';

                        Commande[1] = Commande[1].ToLower().Replace("\n", ""); //Trim String


                        // At least five characters are needed: one for the name and four for
                        // ".bat".
                        if (Commande[1].Length >= 5)
                        {

                            // The last four characters must read ".bat" (c4 down to c1); the whole
                            // name has already been lowercased, so "SCRIPT1.BAT" passes.
                            c1 = Commande[1][Commande[1].Length - 1];
                            c2 = Commande[1][Commande[1].Length - 2];
                            c3 = Commande[1][Commande[1].Length - 3];
                            c4 = Commande[1][Commande[1].Length - 4];



                            // The current position is prepended when the name holds neither '\'
                            // nor '/'.
                            if (Commande[1].Contains("\\") == false && Commande[1].Contains("/") == false)
                            { Commande[1] = GetPositionActuelStore() + Commande[1].ToLower(); }

                            try
                            {
                                // The file must exist and the extension must match; otherwise the
                                // usage text is returned.
                                if (storeC.FileExists(Commande[1].ToLower().Replace("\n", "")) == true && c1 == 't' && c2 == 'a' && c3 == 'b' && c4 == '.')
                                {
                                    // Opened on the same store; the using block closes it after
                                    // all lines have run.
                                    using (IsolatedStorageFileStream file = new IsolatedStorageFileStream(Commande[1], FileMode.Open, storeC))
                                    {
                                        StreamReader reader = new StreamReader(file);
                                        int cpt = 0;
                                        string sresultat = "";
                                        // The first pass only counts lines, so the loop below
                                        // knows how many commands to run.
                                        while (reader.EndOfStream == false)
                                        {
                                            reader.ReadLine();
                                            cpt++;
                                        }
                                        string[] tabexec = new string[cpt];

                                        // Rewinds the underlying stream before the second pass
                                        // reads the lines again.
                                        reader.BaseStream.Position = 0;

                                        for (int i = 0; i < cpt; i++)
                                        {
                                            String ligne = reader.ReadLine();
                                            // Each line is split on single spaces, just as typed
                                            // commands are, and run recursively through
                                            // Execute_Command, so a script can start another
                                            // script.
                                            tabexec = ligne.Split(' ');

                                            Execute_Command(tabexec);

                                            // Resultat_Commande is copied after every line because
                                            // the next line overwrites it; the answers are kept in
                                            // order, each after a line break.
                                            sresultat = sresultat + "\n" + Resultat_Commande;
                                        }

                                        // The final answer names the script, then lists every
                                        // line's answer.
                                        Resultat_Commande = "Succes execute '*.bat' file : " + Commande[1] + "\n" +sresultat;
                                    }

                               } //inverse, si le fichier est faux ou l'extension du format est faux
                                else
                                {
                                    Resultat_Commande = "Command no complete, please tape\n" + "'Start /? || /help'   for more informations";
                                }

                            }
                            catch (ArgumentException e)
                            {
                                // A name with characters the store rejects ends up here, with the
                                // exception text appended.
                                Resultat_Commande = "Command no complete, please tape\n" + "'Start /? || /help'   for more informations\n" + e.Message;
                            }
                          
                        }
                        else{

                            Resultat_Commande = "Command no complete, please tape\n" + "'Start /? || /help'   for more informations";
                        }


                    }

                }
                else if (Commande.Length <= 1)
                {
                    Resultat_Commande = "Command no complete, please tape\n" + "'Edit /? || /help'  for more informations";
                }
            }

            /* *ALIAS* */
            else if (Commande[0].ToLower() == "alias")
            {
                if (Commande.Length >= 2)
                {
                    if (Commande[1].ToLower() == "/help" || Commande[1].ToLower() == "help" || Commande[1].ToLower() == "/?")
                    {
                        string[] titre = { "***ALIAS-HELP***", "**Options**", "alias /help", "alias" };
                        string[] descriptif = { "get the alias-functions", "alias /? || alias /help", "Help menu", "get the all alias-functions existing" };
                        HelpFonctionGrid = HelpMenuFonction(titre, descriptif);
                        Flag_AfficheHelpMenuFonction = true;
                        Resultat_Commande = "\n" +GetPositionActuelStore() + "\n";
                    }
                    else
                    {
                        Resultat_Commande = "Command no complete, please tape\n" + "'alias /?, /help' for more informations";
                    }
                }
                else if (Commande.Length <= 1) /* ALIAS Toutes les fonctions supplementaire disponible a ce jour (hier fevrier 2012)*/
                {
                    // Lists the alternate names the dispatcher accepts, grouped per command.
                    string alias = "[ pwd - chdir ]\n[ echo - print ]\n[ dir - list - show ]\n[ md - mkdir ]\n[ del - delete - erase ]" +
                                        "\n[ edit - open ]\n[ start - run - execute ]\n\n";
                    Resultat_Commande = alias;
                }

            }

            /* Execute BAT file without start function */
            else
            {
                // Any other first word is tried as a script name. All words are joined with no
                // separator, the later ones lowercased; a name of five or more characters ending
                // in ".bat" that exists, relative to the current folder unless it holds '\\' or
                // '/', is run line by line just as start does.
                char c1 = ' ';
                char c2 = ' ';
                char c3 = ' ';
                char c4 = ' ';

                for (int i = 1; i < Commande.Length; i++)
                {
                    Commande[0] = Commande[0] + Commande[i].ToLower().Replace("\n", "");

                }

                Commande[0] = Commande[0].Replace("\n", "");

                if (Commande[0].Length >= 5)
                {

                    c1 = Commande[0][Commande[0].Length - 1];
                    c2 = Commande[0][Commande[0].Length - 2];
                    c3 = Commande[0][Commande[0].Length - 3];
                    c4 = Commande[0][Commande[0].Length - 4];

                    Commande[0] = Commande[0].Replace("\n", "");

                    // The current position is prepended when the joined name holds neither '\'
                    // nor '/'.
                    if (Commande[0].Contains("\\") == false && Commande[0].Contains("/") == false)
                    { Commande[0] = GetPositionActuelStore() + Commande[0]; }

                    try
                    {
                       
                        // Word 0 keeps its case, and only the existence check lowercases it; the
                        // extension test reads the unlowered characters, so a single word
                        // "Script1.BAT" fails where "Script1.bat" passes.
                        if (storeC.FileExists(Commande[0].ToLower().Replace("\n", "")) == true && c1 == 't' && c2 == 'a' && c3 == 'b' && c4 == '.')
                            {
                            using (IsolatedStorageFileStream file = new IsolatedStorageFileStream(Commande[0], FileMode.Open, storeC))
                            {
                                StreamReader reader = new StreamReader(file);
                                int cpt = 0;
                                string sresultat = "";
                                while (reader.EndOfStream == false)
                                {
                                    reader.ReadLine();
                                    cpt++;
                                }
                                string[] tabexec = new string[cpt];
                                reader.BaseStream.Position = 0;

                                for (int i = 0; i < cpt; i++)
                                {
                                    String ligne = reader.ReadLine();
                                    tabexec = ligne.Split(' ');

                                    Execute_Command(tabexec);

                                    // Each line's answer is collected in turn, as in start,
                                    // because the next line overwrites Resultat_Commande.
                                    sresultat = sresultat + "\n" + Resultat_Commande;
                                }
                                Resultat_Commande = "Succes execute '*.bat' file : " + Commande[0] + "\n" + sresultat;
                            }
                            } //inverse, si le lfichier est faux ou l'extension du format est faux
                        else
                        {
                            Resultat_Commande = "Command no complete, please tape\n" + "'HELP  for more informations";
                        }

                    }
                    catch (ArgumentException e)
                    {
                        Resultat_Commande = "Command no complete, please tape\n" + "'HELP  for more informations\n" + e.Message;
                    }

                }
                else
                {
                    // Names shorter than five characters cannot be "x.bat" or longer, so they get
                    // the help hint.
                    Resultat_Commande = "Command no complete, please tape\n" + "'HELP  for more informations";
                }
            }
           
            // Reset for the next call; this runs after every branch, including the nested calls
            // made for script lines.
            indexDeRecherche = 1;
        } // Execute 


        /// <summary>
        /// Lets the caller read the edit mode raised by edit/open and set it back.
        /// </summary>
        public bool getModeEditionFichier() { return ModeEditionFichier; }
        public void setModeEditionFichier(bool choix) { ModeEditionFichier = choix; }



        /// <summary>
        /// Maps the current network interface type to a label in typeConnexion and returns true for
        /// every listed type except None and Unknown; a type with no case leaves typeConnexion
        /// unchanged and returns false.
        /// </summary>
        public bool ScanInitialisation_Connect()
        {
            bool connection = false;

            NetworkInterface.GetInternetInterface();

            NetworkInterfaceType ninterface = NetworkInterface.NetworkInterfaceType;

            switch (ninterface)
            {
                // None and Unknown both count as not connected.
                case NetworkInterfaceType.None:
                    connection = false;
                    typeConnexion = "No network found";
                    break;

                case NetworkInterfaceType.Unknown:
                    connection = false;
                    typeConnexion = "Unknown";

                    break;

                // All the remaining listed types count as connected; only their labels differ.
                case NetworkInterfaceType.Ethernet:
                    connection = true;
                    typeConnexion = "Ethernet IEEE 802.3";
                    break;

                case NetworkInterfaceType.Ethernet3Megabit:
                    connection = true;
                    typeConnexion = "Ethernet 3mb/s IETF RFC 895";
                    break;

                case NetworkInterfaceType.FastEthernetT:
                    connection = true;
                    typeConnexion = "Fast Ethernet STP Fibre Optique 100mb/s 100-Base FX";

                    break;

                case NetworkInterfaceType.FastEthernetFx:
                    connection = true;
                    typeConnexion = "Fast Ethernet UTP Fibre Optique  100mb/s 100-Base FX";
                    break;

                case NetworkInterfaceType.Fddi:
                    connection = true;
                    typeConnexion = "Norme Fibre Optique FFDI";

                    break;

                case NetworkInterfaceType.GigabitEthernet:
                    connection = true;
                    typeConnexion = "Gigabite Ethernet 1000 mb/s || 1gb/s";

                    break;


                case NetworkInterfaceType.HighPerformanceSerialBus:
                    connection = true;
                    typeConnexion = "Interface bus serie Haute Performence";


                    break;

                case NetworkInterfaceType.Slip:
                    connection = true;
                    typeConnexion = "Slip IETF RFC 1055";



                    break;

                case NetworkInterfaceType.Wireless80211:
                    connection = true;
                    typeConnexion = "Wireless Wifi 802.11";



                    break;

                case NetworkInterfaceType.Ppp:
                    connection = true;
                    typeConnexion = "Point-to-Point protocole";


                    break;

                case NetworkInterfaceType.Isdn:
                    connection = true;
                    typeConnexion = "ISDN X.25 X.25";

                    break;

                case NetworkInterfaceType.Tunnel:
                    connection = true;
                    typeConnexion = "Tunnel";


                    break;

                case NetworkInterfaceType.PrimaryIsdn:
                    connection = true;
                    typeConnexion = "Primary Isdn";


                    break;

                case NetworkInterfaceType.GenericModem:
                    connection = true;
                    typeConnexion = "Generic Modem";

                    break;

                case NetworkInterfaceType.TokenRing:
                    connection = true;
                    typeConnexion = "Token RIng 802.5";


                    break;

                case NetworkInterfaceType.RateAdaptDsl:
                    connection = true;
                    typeConnexion = "RADSL";

                    break;

                case NetworkInterfaceType.VeryHighSpeedDsl:
                    connection = true;
                    typeConnexion = "VDSL";


                    break;

                case NetworkInterfaceType.IPOverAtm:
                    connection = true;
                    typeConnexion = "Interface I.P transfert Asynchrone (ATM)";


                    break;

                case NetworkInterfaceType.MobileBroadbandCdma:
                    connection = true;
                    typeConnexion = "Broadband Cdma";


                    break;

                case NetworkInterfaceType.MobileBroadbandGsm:
                    connection = true;
                    typeConnexion = "Broadband Gsm";



                    break;

                // Types without a case return false and keep the previous label.
                default:
                    break;
            }


            return connection;

        }


        /// <summary>
        /// Builds one command's help table: entry i puts titre[i] in row 2i and descr[i] in row 2i
        /// + 1, both spanning the two columns, so the text runs full width. descr needs at least as
        /// many entries as titre.
        /// </summary>
        public Grid HelpMenuFonction(string[] titre, string[] descr)
        {
            Grid g = new Grid();
            TextBlock textBlock;
            TextBlock des;

            // Two rows per entry: four titles make eight rows, each sized to its content.
            int nbrTxtBox = titre.Length;
            g.ShowGridLines = false;

            //Two Columns
            g.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(280, GridUnitType.Pixel) });
            g.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(350, GridUnitType.Pixel) });

            //Number of line depending of the names of commands array
            for (int i = 0; i < nbrTxtBox; i++)
            {
                g.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
                g.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            }


            int TitrePosition = 0;
            int DescriptifPosition = 1;

            //Create the title in first Column and the Descriptif in the second one, shifting the two title by a indice
            for (int i = 0; i < nbrTxtBox; i++)
            {
                // Title blocks wrap and get a trailing line break for spacing.
                textBlock = new TextBlock
                {
                    Text = titre[i] + "\n",
                    TextAlignment = TextAlignment.Left,
                    TextWrapping = TextWrapping.Wrap,

                };
                // Titles and descriptions get two different fixed colors, the same pair HelpMenu
                // uses.
                textBlock.Foreground = new SolidColorBrush(Color.FromArgb(255, 192, 192, 192));

                textBlock.TextWrapping = TextWrapping.Wrap;

                // Descriptions are capped at 400 pixels wide and wrap within that width.
                des = new TextBlock
                {
                    Text = descr[i] + "\n",
                    Width = 400,
                    TextAlignment = TextAlignment.Left,
                    TextWrapping = TextWrapping.Wrap
                };
                des.Foreground = new SolidColorBrush(Color.FromArgb(255, 98, 146, 154));

                // Both blocks are added before their grid positions are set; the attached
                // properties take effect either way.
                g.Children.Add(textBlock);
                g.Children.Add(des);

                // Spanning both columns from column 0 gives each block the full 630 pixels of the
                // two columns together.
                Grid.SetColumnSpan(textBlock, 2);
                Grid.SetColumn(textBlock, 0);
                Grid.SetRow(textBlock, TitrePosition);

                Grid.SetColumnSpan(des, 2);
                Grid.SetColumn(des, 0);
                Grid.SetRow(des, DescriptifPosition);

                //offset 2 ligne + le premier [0]
                TitrePosition = TitrePosition + 2;
                DescriptifPosition = DescriptifPosition + 2;

            }
            return g;
        }

    
        /// <summary>
        /// Builds the general help table: one row per command, with the name in a 160-pixel column
        /// and the description in a column sized to its content. titre and descriptif are paired by
        /// index, so a new command needs an entry at the same position in both arrays.
        /// </summary>
        public Grid HelpMenu()
        {
            Grid g = new Grid();
            TextBlock textBlock;
            TextBlock des;

            string[] titre = { "alias", "cd", "cls", "copy", "del", "delete", "device", "device get", "dir", "echo", "edit", "erase", "help", "ipconfig", "quit", "md", 
                                 "ping", "pwd", "rmdir", "root",  "root get", "start", "system", "system phone", "tracert", "type"};

            string[] descriptif = {"get the complete alias for the functions",
                                      "Change the current directory",
                                      "Remove all commands executed",
                                      "copy a file in a another directorie",
                                      "delete a file in a folder or a path",
                                      "delete a file in a folder or a path",
                                      "retrive information about the device",
                                      "More commands for device",
                                      "Show your current directory or a directory from a path",
                                      "Print a simple message or create a new file",
                                      "open the editing window for a selected file",
                                      "deletes a file in a folder or a path",
                                      "Show the list of commands",
                                      "[ FULL VERSION ONLY ] Get information about network - I.p adresse and network interface type",
                                      "force the application to quit",
                                      "[ FULL VERSION ONLY ] Create a new folder in a directory or a path",
                                      "Send a request ping to a host specified",
                                      "Get your current path",
                                      "Remove a folder in a directory or a path",
                                      "[ FULL VERSION ONLY ] get information about the administrator of the device",
                                      "More command for root",
                                      "open and run an executable file/program",
                                      "system commands that configure and run applications or interface on your Windows phone ",
                                      "[ FULL VERSION ONLY ] More commands for system",
                                      "[ FULL VERSION ONLY ] follow the path that a data packet (IP packet) of a machine A to B",
                                      "display the contents of one or more  files"};

            // 26 entries, each in its own row sized to its content.
            int nbrTxtBox = titre.Length;
            g.ShowGridLines = false;

            //Two Columns
            g.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(160, GridUnitType.Pixel) });                           // Title
            g.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Auto) });                             // Descriptif

            //Number of line depending of the names of commands array
            for (int i = 0; i < nbrTxtBox; i++)
            {
                g.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });

            }

            // For create the title in first Column and the Descriptif in the second one,
            for (int i = 0; i < nbrTxtBox; i++)
            {
                textBlock = new TextBlock
                {
                    Text = titre[i],
                };
                textBlock.Foreground = new SolidColorBrush(Color.FromArgb(255, 192, 192, 192));

                des = new TextBlock
                {
                    Text = descriptif[i],
                };
                des.Foreground = new SolidColorBrush(Color.FromArgb(255, 98, 146, 154));

                g.Children.Add(textBlock);
                g.Children.Add(des);

                // The name goes in column 0 and its description in column 1 of the same row i.
                Grid.SetColumn(textBlock, 0);
                Grid.SetRow(textBlock, i);

                Grid.SetColumn(des, 1);
                Grid.SetRow(des, i);

            }

            return g;
        }
    }
}
