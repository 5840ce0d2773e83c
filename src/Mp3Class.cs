using System.IO;

namespace Mp3Class
{
    /// <summary>
    /// Reads the header of the first MPEG audio frame after any ID3v2 tag.
    /// </summary>
    public class Mp3Class
    {
        private static readonly int[,] Rates = { { 44100, 48000, 32000 }, { 22050, 24000, 16000 }, { 11025, 12000, 8000 } };
        private readonly byte[] header = new byte[4];

        public Mp3Class(string path)
        {
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                var id3 = new byte[10];
                fs.Read(id3, 0, 10);
                long pos = 0;
                if (id3[0] == 'I' && id3[1] == 'D' && id3[2] == '3')
                    pos = 10 + ((id3[6] << 21) | (id3[7] << 14) | (id3[8] << 7) | id3[9]) + ((id3[5] & 0x10) != 0 ? 10 : 0);
                fs.Seek(pos, SeekOrigin.Begin);
                int previous = fs.ReadByte(), current;
                while ((current = fs.ReadByte()) >= 0)
                {
                    if (previous == 0xFF && (current & 0xE0) == 0xE0 && fs.Read(header, 2, 2) == 2)
                    {
                        header[0] = 0xFF;
                        header[1] = (byte)current;
                        // A valid frame has a known version and a sampling-rate index below 3.
                        if ((current & 0x18) != 0x08 && (header[2] & 0x0C) != 0x0C) break;
                        header[0] = 0;
                        fs.Seek(-2, SeekOrigin.Current);
                    }
                    previous = current;
                }
            }
        }

        /// <summary>The sampling rate in Hz (0 when no frame was found).</summary>
        public int GetSamplingRateFreq()
        {
            if (header[0] != 0xFF) return 0;
            int version = (header[1] >> 3) & 3;
            int row = version == 3 ? 0 : version == 2 ? 1 : 2;
            return Rates[row, (header[2] >> 2) & 3];
        }
    }
}
