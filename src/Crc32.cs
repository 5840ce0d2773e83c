namespace MP3Tool
{
    /// <summary>
    /// The standard CRC-32 that .sfv files carry; the hash bytes come high byte first.
    /// </summary>
    public class Crc32 : Force.Crc32.Crc32Algorithm
    {
    }
}
