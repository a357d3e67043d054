// Stand-in for the isolated storage of Windows Phone 7 (the framework's GetUserStoreForApplication
// refuses here for want of an application identity): the members src/ calls, over the real folder
// IsolatedStore/ under the phone folder. As on the phone, names match whatever their case, '\' and
// '/' both separate, repeated separators count once, ".." goes no higher than the store's root,
// the empty path is the store's root, a missing file or folder, or a folder opened as a file,
// raises IsolatedStorageException, and a file name with a character that Windows refuses in names
// raises ArgumentException.
using System.Linq;
using System.Text.RegularExpressions;
using PhoneStandIn;

namespace System.IO.IsolatedStorage
{
    public sealed class IsolatedStorageFile
    {
        static readonly char[] Separateurs = { '\\', '/' };
        static readonly char[] Interdits = "\"<>|:*?".ToCharArray();
        readonly string racine;

        IsolatedStorageFile(string racine)
        {
            this.racine = racine;
        }

        public static IsolatedStorageFile GetUserStoreForApplication()
        {
            string racine = Path.Combine(TextModePhone.Dossier, "IsolatedStore");
            Directory.CreateDirectory(racine);
            return new IsolatedStorageFile(racine);
        }

        public bool DirectoryExists(string dir) { return Directory.Exists(Chemin(dir)); }
        public bool FileExists(string file) { return File.Exists(Chemin(file)); }
        public void CreateDirectory(string dir) { Directory.CreateDirectory(Chemin(dir)); }

        public void DeleteDirectory(string dir)
        {
            Exiger(DirectoryExists(dir), dir);
            Directory.Delete(Chemin(dir));
        }

        public void DeleteFile(string file)
        {
            Exiger(FileExists(file), file);
            File.Delete(Chemin(file));
        }

        public void CopyFile(string sourceFileName, string destinationFileName, bool overwrite)
        {
            Exiger(FileExists(sourceFileName), sourceFileName);
            File.Copy(Chemin(sourceFileName), CheminFichier(destinationFileName, FileMode.Create), overwrite);
        }

        public IsolatedStorageFileStream OpenFile(string path, FileMode mode, FileAccess access)
        {
            return new IsolatedStorageFileStream(path, mode, access, this);
        }

        public string[] GetFileNames(string searchPattern) { return Noms(searchPattern, Directory.GetFiles); }
        public string[] GetDirectoryNames(string searchPattern) { return Noms(searchPattern, Directory.GetDirectories); }

        /// <summary>
        /// The bare names in the pattern's folder that match its last part, where '*' stands for
        /// any characters, '?' for one, and "*.*" for every name.
        /// </summary>
        string[] Noms(string searchPattern, Func<string, string[]> lister)
        {
            int fin = searchPattern.LastIndexOfAny(Separateurs) + 1;
            string dossier = searchPattern.Substring(0, fin);
            string filtre = searchPattern.Substring(fin) == "*.*" ? "*" : searchPattern.Substring(fin);
            Exiger(DirectoryExists(dossier), dossier);
            Regex motif = new Regex("^" + Regex.Escape(filtre).Replace(@"\*", ".*").Replace(@"\?", ".") + "$", RegexOptions.IgnoreCase);
            return lister(Chemin(dossier)).Select(Path.GetFileName).Where(n => motif.IsMatch(n)).OrderBy(n => n, StringComparer.OrdinalIgnoreCase).ToArray();
        }

        /// <summary>
        /// The real path of a store path: each part takes the name of the entry that matches it
        /// whatever its case, or stays as it is written where none does. As on the phone, ".."
        /// goes no higher than the store's root.
        /// </summary>
        string Chemin(string path)
        {
            string reel = racine;
            foreach (string partie in path.Split(Separateurs, StringSplitOptions.RemoveEmptyEntries))
            {
                if (partie == "..")
                {
                    reel = reel == racine ? racine : Path.GetDirectoryName(reel);
                    continue;
                }
                string existant = Directory.Exists(reel) ? Directory.GetFileSystemEntries(reel).FirstOrDefault(e => string.Equals(Path.GetFileName(e), partie, StringComparison.OrdinalIgnoreCase)) : null;
                reel = existant ?? Path.Combine(reel, partie);
            }
            return reel;
        }

        // The real path of a file to open: its folder must exist, and the file too unless the mode creates it
        internal string CheminFichier(string path, FileMode mode)
        {
            if (path.IndexOfAny(Interdits) >= 0 || path.Any(char.IsControl))
            {
                throw new ArgumentException("Illegal characters in path '" + path + "'");
            }
            if (DirectoryExists(path))
            {
                throw new IsolatedStorageException("'" + path + "' is a folder of the isolated store");
            }
            Exiger(DirectoryExists(path.Substring(0, path.LastIndexOfAny(Separateurs) + 1)), path);
            Exiger(FileExists(path) || (mode != FileMode.Open && mode != FileMode.Truncate), path);
            return Chemin(path);
        }

        static void Exiger(bool condition, string path)
        {
            if (condition == false)
            {
                throw new IsolatedStorageException("Can't find '" + path + "' in the isolated store");
            }
        }
    }

    public class IsolatedStorageFileStream : FileStream
    {
        public IsolatedStorageFileStream(string path, FileMode mode, FileAccess access, IsolatedStorageFile isf)
            : base(isf.CheminFichier(path, mode), mode, access)
        {
        }

        public IsolatedStorageFileStream(string path, FileMode mode, IsolatedStorageFile isf)
            : this(path, mode, mode == FileMode.Append ? FileAccess.Write : FileAccess.ReadWrite, isf)
        {
        }
    }
}
