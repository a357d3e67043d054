/*
 * Types console commands into the app on the text-mode phone and checks the printed answers for
 * folders, files, help, device values, demo refusals, clearing, quitting and the command history.
 * A line in brackets taps the named page element, as TextModePhone.Run does, and any other line is
 * typed into the focused TextBox. Because Afficher prints only texts that appeared or changed, the
 * expected output is the run of new screen text.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Console_WP7.Tests
{
    public class ConsoleTests
    {
        [Fact]
        public void DirListsTheFolderTree()
        {
            string sortie = new Telephone().Lancer("dir");

            // Tabs are how the printed tree shows depth, so the exact number of tabs at each level
            // is part of the check.
            Assert.Contains("dir\nc/\n\t\t\troot/\n\t\t\t\t\t\t\t\t\tInfos/\n\t\t\tusers/\n", sortie);
        }

        [Fact]
        public void CdMovesToAFolderThatExistsOnly()
        {
            string sortie = new Telephone().Lancer("cd users", "cd scripts", "pwd", "cd nowhere", "pwd");

            // Both "cd users" and "cd scripts" succeed, and the failed "cd nowhere" leaves the
            // path unchanged, so the two pwd answers match.
            Assert.Equal(2, Telephone.Compter(sortie, "Change Directory Succes\n"));
            Assert.Contains("cd nowhere\nChange Directory Echec\n", sortie);
            Assert.Equal(2, Telephone.Compter(sortie, "Current Path :\nc/users/scripts\\\n"));
        }

        [Fact]
        public void TypeShowsAFileAndFailsOnAMissingOne()
        {
            string sortie = new Telephone().Lancer("cd c/users/scripts", "type script1.bat", "type nothing.txt");

            Assert.Contains("type script1.bat\necho (Hello)\ndevice get name\n", sortie);
            Assert.Contains("type nothing.txt\nEchec read file\n", sortie);
        }

        [Fact]
        public void CopyAndDeleteAFile()
        {
            Telephone phone = new Telephone();
            // t.txt is written in c/, copied down into helps, copied back up to c/users, then
            // deleted twice from c/, so the second del and the copy of a missing file both report
            // "File doesn't exist".
            string sortie = phone.Lancer("echo (a b) >> t.txt", "copy t.txt c/users/helps", "copy c/users/helps/t.txt c/users", "dir c/users/helps", "del t.txt", "type t.txt", "del t.txt", "copy none.txt c/users");

            Assert.Contains("copy t.txt c/users/helps\nCopy file successful\n", sortie);
            Assert.Contains("copy c/users/helps/t.txt c/users\nCopy file successful\n", sortie);
            // The listing of c/users/helps is expected to show the copy as "*t.txt".
            Assert.Contains("*t.txt\n", sortie);
            Assert.Contains("del t.txt\nFile deletion successful\n", sortie);
            Assert.Contains("type t.txt\nEchec read file\n", sortie);
            Assert.Contains("del t.txt\nFile doesn't exist\n", sortie);
            Assert.Contains("copy none.txt c/users\nFile doesn't exist\n", sortie);
            Assert.Equal("a b\n", File.ReadAllText(phone.Store("c/users/Helps/t.txt")).Replace("\r\n", "\n"));
            Assert.True(File.Exists(phone.Store("c/users/t.txt")));
            // The del removed only the file in c/; both copies are still there.
            Assert.False(File.Exists(phone.Store("c/t.txt")));
        }

        [Fact]
        public void EditSavesTheTextTypedInTheEditBox()
        {
            Telephone phone = new Telephone();
            // Tapping TX_MenuEdit focuses that box, so "A New Line" is typed into it, and tapping
            // Bouton_Edit_Appliquer raises the button's Click.
            string sortie = phone.Lancer("cd c/users/helps", "edit none.txt", "edit readme.txt", "[TX_MenuEdit]", "A New Line", "[Bouton_Edit_Appliquer]", "type readme.txt");

            Assert.Contains("edit none.txt\nFile doesn't exist\n", sortie);
            Assert.Contains("Succes File Edition\n", sortie);
            // Only the output after the last "type readme.txt" is searched, so text printed
            // earlier while editing can't satisfy the check; the added line is expected in lower
            // case.
            Assert.Contains("contact: support@mail.example\na new line\n", sortie.Substring(sortie.LastIndexOf("type readme.txt")));
            Assert.EndsWith("a new line", File.ReadAllText(phone.Store("c/users/Helps/readme.txt")).TrimEnd());
        }

        [Fact]
        public void HelpOfACommandShowsItsGrid()
        {
            string sortie = new Telephone().Lancer("device get /?");

            Assert.Contains("device get /?\n***DEVICE GET***\nRetrieve information about the device\n", sortie);
            // A help item built as a Grid is printed by Texte one row per line, with its cells
            // joined by tabs.
            Assert.Contains("device get memory>total\nretrieve the memory device's total\n", sortie);
        }

        [Fact]
        public void AliasListsTheOtherNames()
        {
            string sortie = new Telephone().Lancer("alias");

            Assert.Contains("alias\n[ pwd - chdir ]\n[ echo - print ]\n", sortie);
        }

        [Fact]
        public void DeviceGetShowsThisMachinesValues()
        {
            string sortie = new Telephone().Lancer("device get name", "device get memory>total", "device get tickcount", "device get nothing");

            Assert.Contains("Device Name:\n" + Environment.MachineName + "\n", sortie);
            // The RAM total must be a positive whole number, while the tick count may be negative.
            Assert.Matches(@"Device Total Memory \[RAM\]:\n[1-9][0-9]*\n", sortie);
            Assert.Matches(@"Number of milliseconds since system startup\n-?[0-9]+ Ms\n", sortie);
            Assert.Contains("device get nothing\nCommand no complete, please tape\n'device get /?, /help' for more informations", sortie);
        }

        [Fact]
        public void FullVersionCommandsAnswerTheDemoRefusal()
        {
            string sortie = new Telephone().Lancer("md x", "rmdir x", "root", "system", "tracert x", "ipconfig");

            // Each of the six commands is expected to print the refusal once.
            Assert.Equal(6, Telephone.Compter(sortie, "This function is only on the FULL VERSION, please go on the market place\n"));
        }

        [Fact]
        public void ClsLeavesOnlyTheCursor()
        {
            string sortie = new Telephone().Lancer("pwd", "cls");

            // After cls the new screen text is a newline followed by the cursor "_", and it is
            // printed whole because it changed.
            Assert.EndsWith("Current Path :\nc/\n\n_\n", sortie);
        }

        [Fact]
        public void QuitStopsThePhone()
        {
            string sortie = new Telephone().Lancer("quit", "pwd");

            // Once quit has run, the loop in Run stops reading, so the pwd typed after it never
            // runs.
            Assert.DoesNotContain("Current Path", sortie);
        }

        [Fact]
        public void ArrowsAndF2RecallTheCommandsAndEnterRunsThem()
        {
            string sortie = new Telephone().Lancer("dir", "pwd", "[Vrai_BoutonHaut]", "[Vrai_BoutonHaut]", "[VraiBoutonBas]", "[buttonF2]", "[ButtonEnter]");

            // Up, up and down bring back pwd, then dir, then pwd, and each recalled text is
            // printed because it changed; Enter then runs the recalled pwd.
            Assert.EndsWith("Current Path :\nc/\n\npwd\ndir\npwd\nCurrent Path :\nc/\n\n", sortie);
        }

        [Fact]
        public void HistoryKeepsTheTenNewestCommands()
        {
            string[] commandes = Enumerable.Range(1, 11).Select(i => "echo " + i).ToArray();
            string sortie = new Telephone().Lancer(commandes.Concat(Enumerable.Repeat("[Vrai_BoutonHaut]", 11)).ToArray());

            // The eleventh Up press prints nothing new, and "echo 1" is never recalled, so only
            // the ten newest commands are kept.
            Assert.EndsWith("11\necho 11\necho 10\necho 9\necho 8\necho 7\necho 6\necho 5\necho 4\necho 3\necho 2\n", sortie);
        }
    }
}
