// Stand-in for libZPlay (a native Windows audio player library): the stream information is read for
// real (sampling rate and average bitrate through TagLibSharp, the VBR flag from the first frame's
// Xing or VBRI header); playback itself is a device and only a plain stand-in.
using System;
using System.IO;

namespace libZPlay
{
    public enum TStreamFormat { sfUnknown, sfMp3, sfAutodetect }

    public struct TStreamInfo
    {
        public int SamplingRate;
        public int Bitrate;
        public bool VBR;
    }

    public class ZPlay
    {
        private TStreamInfo info;
        private bool open;

        public bool OpenFile(string fileName, TStreamFormat format)
        {
            try
            {
                using (var file = TagLib.File.Create(fileName))
                {
                    info.SamplingRate = file.Properties.AudioSampleRate;
                    info.Bitrate = file.Properties.AudioBitrate;
                }
                info.VBR = HasVbrHeader(File.ReadAllBytes(fileName));
                return open = true;
            }
            catch (Exception)
            {
                info = new TStreamInfo();
                return open = false;
            }
        }

        public void GetStreamInfo(ref TStreamInfo streamInfo) { streamInfo = info; }

        public bool StartPlayback() { return open; }

        public bool StopPlayback() { return open; }

        public bool Close() { open = false; return true; }

        // "Xing" sits after the side information of the first frame, "VBRI" 32 bytes after its header.
        private static bool HasVbrHeader(byte[] data)
        {
            int pos = 0;
            if (data.Length > 10 && data[0] == 'I' && data[1] == 'D' && data[2] == '3')
                pos = 10 + ((data[6] << 21) | (data[7] << 14) | (data[8] << 7) | data[9]);
            for (; pos + 4 < data.Length; pos++)
                if (data[pos] == 0xFF && (data[pos + 1] & 0xE0) == 0xE0) break;
            if (pos + 40 >= data.Length) return false;
            bool mpeg1 = (data[pos + 1] & 0x18) == 0x18, mono = (data[pos + 3] & 0xC0) == 0xC0;
            int xing = pos + 4 + (mpeg1 ? (mono ? 17 : 32) : (mono ? 9 : 17));
            return Tag(data, xing, "Xing") || Tag(data, pos + 36, "VBRI");
        }

        private static bool Tag(byte[] data, int at, string id)
        {
            for (int i = 0; i < 4; i++)
                if (at + i >= data.Length || data[at + i] != id[i]) return false;
            return true;
        }
    }
}
