/*
 * Checks what the app builds in an empty phone store when it starts, and that the upgrade button
 * opens the store page only after OK.
 */
using System;
using System.IO;
using Xunit;

namespace Console_WP7.Tests
{
    public class StartTests
    {
        [Fact]
        public void TheAppStartedOnThePhoneBuildsTheStore()
        {
            Telephone phone = new Telephone();
            // Media files go into the phone folder's Music before launch, one of them with "?" in
            // its name.
            Directory.CreateDirectory(Path.Combine(phone.Dossier, "Music"));
            File.WriteAllText(Path.Combine(phone.Dossier, "Music", "My Song.wav"), "");
            File.WriteAllText(Path.Combine(phone.Dossier, "Music", "Who?.wav"), "");

            // With no lines, Run prints the start page and stops when the input ends.
            string sortie = phone.Lancer();

            // The failure message is expected together with the copied "My Song" file, which
            // appears under music as My_Song.mp3.
            Assert.Contains("Echec get and write media files in isolatedStorage\n", sortie);
            Assert.Contains("Console WP7 Demo v.1.3\nPelvatra Studio\n", sortie);
            // The user folder is named after the machine with its spaces removed.
            string user = "c/users/" + Environment.MachineName.Replace(" ", "") + "/";
            foreach (string dossier in new[] { "c/root/Infos", "c/users/Helps", "c/users/Scripts", user + "documents", user + "video", user + "image" })
            {
                Assert.True(Directory.Exists(phone.Store(dossier)), dossier);
            }
            foreach (string fichier in new[] { "c/users/Helps/readme.txt", "c/users/Scripts/readmescript.txt", "c/users/Scripts/script1.bat",
                                               "c/users/Scripts/script2.bat", "c/users/Scripts/script3.bat", user + "music/My_Song.mp3" })
            {
                Assert.True(File.Exists(phone.Store(fichier)), fichier);
            }
        }

        [Fact]
        public void UpgradeOpensTheStoreOnlyOnOk()
        {
            // Each tap shows the OKCancel box, and Message reads the next line as the answer: "ok"
            // gives OK and "cancel" gives Cancel.
            string sortie = new Telephone().Lancer("[button1]", "ok", "[button1]", "cancel");

            Assert.Equal(2, Telephone.Compter(sortie, "You are currently using the demo version"));
            Assert.Equal(1, Telephone.Compter(sortie, "the store page of YOUR_MARKETPLACE_CONTENT_ID would open"));
        }
    }
}
