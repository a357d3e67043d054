// Stand-in for the XNA Framework on Windows Phone 7: FrameworkDispatcher.Update does nothing,
// Game.Exit ends the text-mode phone, and the media library lists the files of Music/ (songs,
// named without extension) and Pictures/ (pictures, named with it) under the phone folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PhoneStandIn;

namespace Microsoft.Xna.Framework
{
    public static class FrameworkDispatcher
    {
        public static void Update() { }
    }

    public class Game
    {
        public void Exit()
        {
            TextModePhone.Courant.Quitter();
        }
    }
}

namespace Microsoft.Xna.Framework.Media
{
    public class Song
    {
        public string Name { get; internal set; }
    }

    public class Picture
    {
        public string Name { get; internal set; }
    }

    public class SongCollection : List<Song> { }

    public class PictureCollection : List<Picture> { }

    public sealed class MediaLibrary : IDisposable
    {
        public SongCollection Songs
        {
            get
            {
                SongCollection songs = new SongCollection();
                songs.AddRange(Fichiers("Music").Select(f => new Song { Name = Path.GetFileNameWithoutExtension(f) }));
                return songs;
            }
        }

        public PictureCollection Pictures
        {
            get
            {
                PictureCollection pictures = new PictureCollection();
                pictures.AddRange(Fichiers("Pictures").Select(f => new Picture { Name = Path.GetFileName(f) }));
                return pictures;
            }
        }

        public void Dispose() { }

        static IEnumerable<string> Fichiers(string dossier)
        {
            string chemin = Path.Combine(TextModePhone.Dossier, dossier);
            return Directory.Exists(chemin) ? Directory.GetFiles(chemin).OrderBy(f => f) : Enumerable.Empty<string>();
        }
    }
}
