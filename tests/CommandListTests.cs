/*
 * Runs console commands on the text-mode phone through Telephone and checks both the printed text
 * and the files that the commands leave in the phone's store. Each test builds a new Telephone, so
 * it starts from its own empty temporary folder.
 */
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace Console_WP7.Tests
{
    public class CommandListTests
    {
        [Fact]
        public void EchoShowsTheMessageAndWritesItToAFile()
        {
            Telephone phone = new Telephone();
            // The lines run in order on one phone, so "type testFile.txt" reads the file that the
            // redirect line wrote just before it, and the bare "echo" comes last.
            string sortie = phone.Lancer("echo hello", "echo  two spaces", "echo (Hello World)", "echo (hello World -:]) >> testFile.txt", "type testFile.txt", "echo");

            Assert.Contains("echo hello\nhello\n", sortie);
            Assert.Contains("echo  two spaces\n two spaces\n", sortie);
            Assert.Contains("echo (Hello World)\nHello World\n", sortie);
            Assert.Contains("Succes write and create file\n", sortie);
            Assert.Contains("type testFile.txt\nhello World -:]\n", sortie);
            // Store maps the phone path onto the folder's IsolatedStore; CRLF is turned into LF
            // here, as Lancer does for the printed text.
            Assert.Equal("hello World -:]\n", File.ReadAllText(phone.Store("c/testFile.txt")).Replace("\r\n", "\n"));
            Assert.Contains("echo\nCommand no complete, please tape\n'echo /?, /help' for more informations", sortie);
        }

        [Fact]
        public void DeviceGetIdShowsTheSameFourGroupsOfEightHexDigitsOnEveryRun()
        {
            // Four groups of eight upper-case hex digits joined by hyphens, on the line right
            // after the header.
            Regex id = new Regex(@"Device I\.D \(md5\)\n([0-9A-F]{8}-){3}[0-9A-F]{8}\n");
            Match premier = id.Match(new Telephone().Lancer("device get id"));
            // The two phones have different folders, so equal matches show that the id does not
            // depend on the phone folder.
            Match second = id.Match(new Telephone().Lancer("device get id"));

            Assert.True(premier.Success);
            Assert.Equal(premier.Value, second.Value);
        }

        [Fact]
        public void HelpShowsEachCommandWithItsOwnDescription()
        {
            string sortie = new Telephone().Lancer("help");

            // Each expected text opens with "\n", so the command name has to start a line, with a
            // tab before its description.
            Assert.Contains("\nsystem\tsystem commands that configure", sortie);
            Assert.Contains("\nsystem phone\t[ FULL VERSION ONLY ] More commands for system\n", sortie);
            Assert.Contains("\ntracert\t[ FULL VERSION ONLY ] follow the path", sortie);
            Assert.Contains("\ntype\tdisplay the contents of one or more  files", sortie);
        }

        [Fact]
        public void ScriptsRunByNameByFullPathAndAlone()
        {
            // script1.bat is run once by name alone and once by full path with "start".
            string sortie = new Telephone().Lancer("cd users", "cd scripts", "start script3.bat", "script1.bat", "cd c", "start c/users/scripts/script1.bat");

            Assert.Contains("Succes execute '*.bat' file : c/users/scripts\\script3.bat\n", sortie);
            Assert.Contains("Read this file\nhello World -:]\n", sortie);
            Assert.Contains("Succes execute '*.bat' file : c/users/scripts\\script1.bat\n", sortie);
            Assert.Contains("Succes execute '*.bat' file : c/users/scripts/script1.bat\n", sortie);
            // Compter counts how often the text occurs, so the hint must appear once for each of
            // the two runs of script1.bat.
            Assert.Equal(2, Telephone.Compter(sortie, "Tape type script1.bat to show the code"));
        }
    }
}
