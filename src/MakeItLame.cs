/*
 * Rewrites and checks the info frame that starts right after any ID3v2 tag in an MP3 file. The
 * constructor measures the ID3v2 and ID3v1 tag sizes and opens a read-write stream that the other
 * methods share, and every frame offset is added to the ID3v2 size. FixVbrHeader writes a fixed
 * header table, the audio length and two CRC-16 values, in that order. HasLameTag and the
 * HasCorrect methods read these back, and ReadCRCs reports stored and recomputed checksums as hex
 * strings, then closes the stream.
 */
using System;
using System.IO;
using System.Text;
using Mp3Class;
using IdSharp.Tagging.ID3v1;
using IdSharp.Tagging.ID3v2;
using System.Windows.Forms;

namespace MP3Tool
{
    class MakeItLame
    {
        /// <summary>
        /// Shared read-write stream; it stays null when the file is missing or opening is
        /// cancelled.
        /// </summary>
        FileStream fs;
        /// <summary>
        /// Header bytes written at offset 155 of the info frame for any rate other than 48000 Hz.
        /// Both tables are 33 bytes long, so they cover offsets 155 to 187 and overlap the music
        /// length field at 184, which is why the length is written afterwards.
        /// </summary>
        byte[] rawLameTag = { 0x64, 0x4C, 0x41, 0x4d, 0x45, 0x33, 0x2E, 0x39, 0x38, 0x72, 0x4, 0xBA, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x34, 0x20,
        0x24, 0x6, 0xC0, 0x4D, 0x0, 0x1, 0xF4, 0x0, 0x21, 0xFD, 0xE2};
        /// <summary>
        /// Written instead of rawLameTag only when GetSamplingRate returns exactly 48000.
        /// </summary>
        byte[] rawLameTag48kHz = { 0x64, 0x4C, 0x41, 0x4d, 0x45, 0x33, 0x2E, 0x39, 0x38, 0x72, 0x4, 0xC3, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x0, 0x34, 0x20,
        0x24, 0x8, 0xD1, 0x8D, 0x0, 0x1, 0xF4, 0x0, 0x21, 0xFD, 0xE2};
        /// <summary>
        /// Size of the ID3v2 tag, which is also the offset of the info frame.
        /// </summary>
        private int intMusicStartPos = 0;
        /// <summary>
        /// Size of the ID3v1 tag at the end; the checksummed range stops before it.
        /// </summary>
        private int intMusicEndPos = 0;
        /// <summary>
        /// Bytes between the two tags: a 5,000,000-byte file with a 4,096-byte ID3v2 tag and a
        /// 128-byte ID3v1 tag gives 4,995,776.
        /// </summary>
        public int intMusicLength = 0;
        private int intMusicCrcOffset = 384;
        /// <summary>
        /// File length taken when the stream was opened; the CRC ranges are derived from it.
        /// </summary>
        private int intFilesize = 0;
        public string strMp3DirectCut = "";
        public string strLameTagExe = "";
        private string strFile = "";
        /// <summary>
        /// ReadCRCs fills these four in BitConverter hex form such as "AB-CD"; the Actual ones are
        /// recomputed, the others are the stored bytes.
        /// </summary>
        public string InfoActualTagCRC = "";
        public string InfoTagCRC = "";
        public string MusicCRC = "";
        public string MusicActualCRC = "";

        public MakeItLame(string strFile)
        {
            this.strFile = strFile;
            OpenFileReadWrite(strFile);
        }

        /// <summary>
        /// The tag sizes come from the tag helpers before the stream opens. A missing file shows a
        /// message and leaves no stream. After a failure, Retry calls this method again from the
        /// start as often as it is chosen.
        /// </summary>
        private void OpenFileReadWrite(string strFile)
        {
            if (!File.Exists(strFile))
            {
                MessageBox.Show("The file \"" + strFile + "\" does not exist.", "File not exist", MessageBoxButtons.OK);
                return;
            }
            try
            {
                intMusicStartPos = GetMusicStartPosition();
                intMusicEndPos = GetMusicEndPosition();
                intMusicLength = GetMusicLength();

                fs = new FileStream(strFile, System.IO.FileMode.Open, System.IO.FileAccess.ReadWrite);
                intFilesize = (int)fs.Length;
            }
            catch (Exception ex)
            {
                if (MessageBox.Show("Cannot open the file \"" + Path.GetFileName(strFile) + "\".", 
                         "File open error", MessageBoxButtons.RetryCancel, MessageBoxIcon.Hand) == 
                         DialogResult.Retry)
                         OpenFileReadWrite(strFile);
                return;    
            }
        }       
        
        /// <summary>
        /// Writes the length as four bytes at 184 of the frame, most significant first on a
        /// little-endian host: 4,995,776 (0x004C3AC0) becomes 00 4C 3A C0.
        /// </summary>
        private void WriteMusicLength()
        {
            byte[] byteMusicLengthTemp = BitConverter.GetBytes(intMusicLength);
            byte[] byteMusicLength = { byteMusicLengthTemp[3], byteMusicLengthTemp[2], byteMusicLengthTemp[1], byteMusicLengthTemp[0] };
            fs.Seek(184 + intMusicStartPos, SeekOrigin.Begin);
            fs.Write(byteMusicLength, 0, 4);                                   
        }

        public void MessageMusicCRC()
        {
            Crc16 crc16 = new Crc16();
            byte[] calcmp3data = new byte[intFilesize - intMusicStartPos - intMusicEndPos];
            fs.Seek(0, SeekOrigin.Begin);
            fs.Read(calcmp3data, 0, intFilesize - intMusicStartPos - intMusicEndPos);
            byte[] CurrentCRC = crc16.ComputeChecksumBytes(calcmp3data);
        }

        /// <summary>
        /// Checksums from 384 bytes into the frame up to the ID3v1 tag and stores two CRC bytes at
        /// 188. With the numbers above, the range starts at 4,480 and has 5,000,000 - 384 - 4,096 -
        /// 128 = 4,995,392 bytes, so it ends at 4,999,872, where the 128-byte tag begins.
        /// </summary>
        private void WriteMusicCRC()
        {
            Crc16 crc16 = new Crc16();
            byte[] calcmp3data = new byte[intFilesize - intMusicCrcOffset - intMusicStartPos - intMusicEndPos];
            fs.Seek(intMusicCrcOffset + intMusicStartPos, SeekOrigin.Begin);
            fs.Read(calcmp3data, 0, intFilesize - intMusicCrcOffset - intMusicStartPos - intMusicEndPos);
            byte[] CurrentCRC = crc16.ComputeChecksumBytes(calcmp3data);
            fs.Seek(188 + intMusicStartPos, SeekOrigin.Begin);
            fs.Write(CurrentCRC, 0, 2);
        }

        /// <summary>
        /// Checksums the frame's first 190 bytes and stores the two CRC bytes right after them, at
        /// 190.
        /// </summary>
        private void WriteInfoTagCRC()
        {
            Crc16 crc16 = new Crc16();
            byte[] byteInfoTag = new byte[190];
            fs.Seek(intMusicStartPos, SeekOrigin.Begin);
            fs.Read(byteInfoTag, 0, 190);
            byte[] CurrentCRC = crc16.ComputeChecksumBytes(byteInfoTag);
            fs.Seek(190 + intMusicStartPos, SeekOrigin.Begin);
            fs.Write(CurrentCRC, 0, 2);
        }

        private int GetMusicStartPosition()
        {
            return ID3v2Helper.GetTagSize(strFile);
        }

        private int GetMusicEndPosition()
        {
            return ID3v1Helper.GetTagSize(strFile);
        }

        public int GetMusicLength()
        {
            return (int)(new System.IO.FileInfo(strFile).Length - intMusicStartPos - intMusicEndPos);
        }

        public int GetSamplingRate()
        {
            return new Mp3Class.Mp3Class(strFile).GetSamplingRateFreq();
        }

        /// <summary>
        /// Sets byte 43 of the frame to 15, then picks a table by sampling rate and writes it at
        /// 155. The stream is closed while Mp3Class reads the file, and reopening recomputes the
        /// positions and intFilesize. Retry restarts the whole method.
        /// </summary>
        private void WriteLameTag()
		{
            try              
            {
                fs.Seek(43 + intMusicStartPos, SeekOrigin.Begin);
                fs.Write(new byte[] { 15 }, 0, 1);
                CloseFile();
                if (GetSamplingRate() == 48000)   
              	{  
                    OpenFileReadWrite(strFile);
                    fs.Seek(155 + intMusicStartPos, SeekOrigin.Begin);
                    fs.Write(rawLameTag48kHz, 0, rawLameTag48kHz.Length);
                }
                else  
                {
                    OpenFileReadWrite(strFile);
                    fs.Seek(155 + intMusicStartPos, SeekOrigin.Begin);
                    fs.Write(rawLameTag, 0, rawLameTag.Length);
                }             	                                        
            }
            catch (Exception ex)
            {
                if (MessageBox.Show("Cannot open the file \"" + Path.GetFileName(strFile) + "\".",
                         "File open error", MessageBoxButtons.RetryCancel, MessageBoxIcon.Hand) ==
                         DialogResult.Retry)
                		 WriteLameTag();
                return;
            }
	}

        /// <summary>
        /// Reads eight bytes at 156 of the frame, decodes them as ASCII and compares the uppercased
        /// text with "LAME3.98"; a cancelled read error returns false.
        /// </summary>
        public bool HasLameTag()
        {
            byte[] byteLameCheck = new byte[8];
            try
            {
                fs.Seek(156 + intMusicStartPos, SeekOrigin.Begin);
                fs.Read(byteLameCheck, 0, byteLameCheck.Length);
            }
            catch (Exception ex)
            {
                if (MessageBox.Show("Cannot open the file \"" + Path.GetFileName(strFile) + "\".",
                         "File open error", MessageBoxButtons.RetryCancel, MessageBoxIcon.Hand) ==
                         DialogResult.Retry)
                    return HasLameTag();
                return false;
            }
            ASCIIEncoding enc = new ASCIIEncoding();
            if (enc.GetString(byteLameCheck).ToUpper() == "LAME3.98")
                return true;
            else
                return false;
        }

        public bool HasCorrectMusicCRC()
        {
            byte[] OldCRC = new byte[2];
            Crc16 crc16 = new Crc16();
            // The same range that WriteMusicCRC hashes, and its stored value at 188 of the frame.
            byte[] calcmp3data = new byte[intFilesize - intMusicCrcOffset - intMusicStartPos - intMusicEndPos];
            fs.Seek(intMusicCrcOffset + intMusicStartPos, SeekOrigin.Begin);
            fs.Read(calcmp3data, 0, intFilesize - intMusicCrcOffset - intMusicStartPos - intMusicEndPos);
            byte[] CurrentCRC = crc16.ComputeChecksumBytes(calcmp3data);
            fs.Seek(188 + intMusicStartPos, SeekOrigin.Begin);
            fs.Read(OldCRC, 0, 2);
            // Both checksums are compared byte for byte, as hex.
            if (BitConverter.ToString(OldCRC) == BitConverter.ToString(CurrentCRC))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Only reads: recomputes the CRC of the first 190 bytes and compares it with the two bytes
        /// stored at 190.
        /// </summary>
        public bool HasCorrectInfoTagCRC()
        {
            byte[] OldCRC = new byte[2];
            byte[] byteInfoTag = new byte[190];
            Crc16 crc16 = new Crc16();
            fs.Seek(intMusicStartPos, SeekOrigin.Begin);
            fs.Read(byteInfoTag, 0, 190);
            byte[] CurrentCRC = crc16.ComputeChecksumBytes(byteInfoTag);
            fs.Seek(190 + intMusicStartPos, SeekOrigin.Begin);
            fs.Read(OldCRC, 0, 2);
            if (BitConverter.ToString(OldCRC) == BitConverter.ToString(CurrentCRC))
                return true;
            else
                return false;
        }

        public void FixVbrHeader()
        {
            WriteLameTag();
            // A reopen that failed and was cancelled leaves no open stream to write to.
            if (fs == null || !fs.CanWrite) return;
            WriteMusicLength();
            WriteMusicCRC();
            // This runs last because its 190 bytes include the length at 184 and the music CRC at
            // 188, which are written just before.
            WriteInfoTagCRC();
        }

        /// <summary>
        /// Any exception from Close is swallowed, including the one raised when no stream was ever
        /// opened.
        /// </summary>
        public void CloseFile()
        {
            try
            {
                fs.Close();
            }
            catch (Exception ex)
            {

            }
        }
        
        /// <summary>
        /// Reads the frame twice: 190 bytes to recompute its CRC, and 192 bytes to get the stored
        /// CRC at 190. The stored music CRC comes from 188 of the first buffer. The music range
        /// matches WriteMusicCRC, and the stream is closed at the end.
        /// </summary>
        public void ReadCRCs()
        {
            byte[] byteInfoTag = new byte[190];
            byte[] infoFrame = new byte[192];
            Crc16 crc16 = new Crc16();
            fs.Seek(intMusicStartPos, SeekOrigin.Begin);
            fs.Read(byteInfoTag, 0, 190);
            byte[] CurrentCRC = crc16.ComputeChecksumBytes(byteInfoTag);
            fs.Seek(intMusicStartPos, SeekOrigin.Begin);
            fs.Read(infoFrame, 0, 192);
            InfoActualTagCRC = BitConverter.ToString(CurrentCRC);
            InfoTagCRC = BitConverter.ToString(infoFrame, 190, 2);
            MusicCRC = BitConverter.ToString(byteInfoTag, 188, 2);
            byte[] calcmp3data = new byte[intFilesize - intMusicCrcOffset - intMusicStartPos - intMusicEndPos];
            fs.Seek(intMusicCrcOffset + intMusicStartPos, SeekOrigin.Begin);
            fs.Read(calcmp3data, 0, intFilesize - intMusicCrcOffset - intMusicStartPos - intMusicEndPos);
            byte[] musicCurrentCRC = crc16.ComputeChecksumBytes(calcmp3data);
            MusicActualCRC = BitConverter.ToString(musicCurrentCRC);
            this.CloseFile();
        }        
    }
}
