// Stand-in for UltraID3Lib (an ID3 library that no registry serves here): only the members MP3Tool
// calls, reading and writing the tags through TagLibSharp.
using System;
using TagLib;

namespace HundredMilesSoftware.UltraID3Lib
{
    public class UltraID3
    {
        private string path;

        public string Artist { get; private set; }
        public string Title { get; private set; }
        public string Album { get; private set; }
        public string Genre { get; private set; }
        public string Comments { get; private set; }
        public short? Year { get; private set; }
        public short? TrackNum { get; private set; }
        public long Size { get; private set; }
        public TimeSpan Duration { get; private set; }
        public ID3v2Tag ID3v2Tag { get; } = new ID3v2Tag();

        public void Read(string path)
        {
            this.path = path;
            using (var file = TagLib.File.Create(path))
            {
                var tag = file.Tag;
                Artist = tag.FirstPerformer ?? "";
                Title = tag.Title ?? "";
                Album = tag.Album ?? "";
                Genre = tag.FirstGenre ?? "";
                Comments = tag.Comment ?? "";
                Year = tag.Year == 0 ? (short?)null : (short)tag.Year;
                TrackNum = tag.Track == 0 ? (short?)null : (short)tag.Track;
                Size = new System.IO.FileInfo(path).Length;
                Duration = file.Properties.Duration;
            }
        }

        /// <summary>Stores the ID3v2Tag values in the file's ID3v2 tag.</summary>
        public void Write()
        {
            using (var file = TagLib.File.Create(path))
            {
                var tag = file.GetTag(TagTypes.Id3v2, true);
                var v2 = ID3v2Tag;
                if (v2.Title != null) tag.Title = v2.Title;
                if (v2.Album != null) tag.Album = v2.Album;
                if (v2.Artist != null) tag.Performers = new[] { v2.Artist };
                if (v2.Comments != null) tag.Comment = v2.Comments;
                if (v2.Genre != null) tag.Genres = new[] { v2.Genre };
                if (v2.TrackNum.HasValue) tag.Track = (uint)v2.TrackNum.Value;
                if (v2.Year.HasValue) tag.Year = (uint)v2.Year.Value;
                file.Save();
            }
        }
    }

    public class ID3v2Tag
    {
        public string Title { get; set; }
        public string Album { get; set; }
        public string Artist { get; set; }
        public string Comments { get; set; }
        public string Genre { get; set; }
        internal short? TrackNum;
        internal short? Year;

        public void SetTrackNum(string track) { short n; TrackNum = short.TryParse(track, out n) ? n : (short?)null; }
        public void SetYear(string year) { short n; Year = short.TryParse(year, out n) ? n : (short?)null; }
    }
}
