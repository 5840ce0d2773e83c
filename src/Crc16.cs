namespace MP3Tool
{
    /// <summary>
    /// CRC-16 as the LAME info tag stores it: polynomial 0x8005 reflected (0xA001), start 0.
    /// </summary>
    public class Crc16
    {
        private readonly ushort[] table = new ushort[256];

        public Crc16()
        {
            for (int i = 0; i < 256; i++)
            {
                int value = i;
                for (int bit = 0; bit < 8; bit++)
                    value = (value & 1) != 0 ? (value >> 1) ^ 0xA001 : value >> 1;
                table[i] = (ushort)value;
            }
        }

        public ushort ComputeChecksum(byte[] bytes)
        {
            ushort crc = 0;
            foreach (byte b in bytes)
                crc = (ushort)((crc >> 8) ^ table[(crc ^ b) & 0xFF]);
            return crc;
        }

        /// <summary>The checksum as two bytes, high byte first.</summary>
        public byte[] ComputeChecksumBytes(byte[] bytes)
        {
            ushort crc = ComputeChecksum(bytes);
            return new byte[] { (byte)(crc >> 8), (byte)(crc & 0xFF) };
        }
    }
}
