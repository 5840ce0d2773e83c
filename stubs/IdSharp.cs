// Stand-in for IdSharp.Tagging (an ID3 library that no registry serves here): only the members
// MP3Tool calls. ID3v1 tags are rendered and read through TagLibSharp; tag sizes are read from the file.
using System;
using System.IO;
using TagLib;

namespace IdSharp.Tagging.ID3v1
{
    public enum ID3v1TagVersion { ID3v10, ID3v11 }

    public interface IID3v1
    {
        string Title { get; set; }
        string Artist { get; set; }
        string Album { get; set; }
        string Year { get; set; }
        string Comment { get; set; }
        int TrackNumber { get; set; }
        int GenreIndex { get; set; }
        ID3v1TagVersion TagVersion { get; set; }
        void Save(string path);
    }

    public static class ID3v1Helper
    {
        /// <summary>The file's ID3v1 tag, or an empty one when it has none.</summary>
        public static IID3v1 CreateID3v1(string path)
        {
            var tag = new ID3v1Tag();
            if (GetTagSize(path) == 128)
            {
                var old = new TagLib.Id3v1.Tag(new ByteVector(LastBytes(path)));
                tag.Title = old.Title; tag.Artist = old.FirstPerformer; tag.Album = old.Album;
                tag.Year = old.Year == 0 ? "" : old.Year.ToString(); tag.Comment = old.Comment;
                tag.TrackNumber = (int)old.Track; tag.GenreIndex = Genres.AudioToIndex(old.FirstGenre);
            }
            return tag;
        }

        /// <summary>128 when the file ends in an ID3v1 tag, else 0.</summary>
        public static int GetTagSize(string path)
        {
            var last = LastBytes(path);
            return last.Length == 128 && last[0] == 'T' && last[1] == 'A' && last[2] == 'G' ? 128 : 0;
        }

        private static byte[] LastBytes(string path)
        {
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                if (fs.Length < 128) return new byte[0];
                var bytes = new byte[128];
                fs.Seek(-128, SeekOrigin.End);
                fs.Read(bytes, 0, 128);
                return bytes;
            }
        }

        private class ID3v1Tag : IID3v1
        {
            public string Title { get; set; } = "";
            public string Artist { get; set; } = "";
            public string Album { get; set; } = "";
            public string Year { get; set; } = "";
            public string Comment { get; set; } = "";
            public int TrackNumber { get; set; }
            public int GenreIndex { get; set; } = 255;
            public ID3v1TagVersion TagVersion { get; set; } = ID3v1TagVersion.ID3v11;

            /// <summary>Writes the tag over the file's ID3v1 tag, or appends it.</summary>
            public void Save(string path)
            {
                uint year;
                var tag = new TagLib.Id3v1.Tag
                {
                    Title = Title, Performers = new[] { Artist }, Album = Album, Comment = Comment,
                    Year = uint.TryParse(Year, out year) ? year : 0,
                    Track = TagVersion == ID3v1TagVersion.ID3v11 ? (uint)TrackNumber : 0,
                    Genres = GenreIndex < 255 ? new[] { Genres.IndexToAudio((byte)GenreIndex) } : new string[0]
                };
                bool hasTag = GetTagSize(path) == 128;
                using (var fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite))
                {
                    fs.Seek(hasTag ? -128 : 0, SeekOrigin.End);
                    var bytes = tag.Render().Data;
                    fs.Write(bytes, 0, bytes.Length);
                }
            }
        }
    }

    public static class GenreHelper
    {
        /// <summary>The ID3v1 genre index of a genre name (255 when it has none).</summary>
        public static int GetGenreIndex(string genre)
        {
            return Genres.AudioToIndex(genre);
        }
    }
}

namespace IdSharp.Tagging.ID3v2
{
    public interface IID3v2
    {
        string Title { get; }
    }

    public static class ID3v2Helper
    {
        /// <summary>The file's ID3v2 tag as read by TagLibSharp.</summary>
        public static IID3v2 CreateID3v2(string path)
        {
            using (var file = TagLib.File.Create(path))
                return new ID3v2Tag { Title = file.GetTag(TagTypes.Id3v2)?.Title };
        }

        /// <summary>Bytes of the whole ID3v2 tag (header, frames, padding, footer); 0 when none.</summary>
        public static int GetTagSize(string path)
        {
            var header = new byte[10];
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                if (fs.Read(header, 0, 10) < 10) return 0;
            if (header[0] != 'I' || header[1] != 'D' || header[2] != '3') return 0;
            int size = (header[6] << 21) | (header[7] << 14) | (header[8] << 7) | header[9];
            return 10 + size + ((header[5] & 0x10) != 0 ? 10 : 0);
        }

        private class ID3v2Tag : IID3v2
        {
            public string Title { get; set; }
        }
    }
}
