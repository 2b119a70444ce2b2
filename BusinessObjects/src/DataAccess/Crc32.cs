namespace DataAccess
{
    /// <summary>
    /// CRC-32 checksum (IEEE 802.3, reflected polynomial 0xEDB88320, initial value and final XOR
    /// 0xFFFFFFFF). Bytes may be added in several calls; Crc32Value gives the checksum of all bytes
    /// added so far.
    /// </summary>
    public class Crc32
    {
        private static readonly uint[] table = BuildTable();
        private uint crc = 0xFFFFFFFF;

        public void AddData(byte[] data)
        {
            foreach (byte b in data)
            {
                crc = table[(crc ^ b) & 0xFF] ^ (crc >> 8);
            }
        }

        public uint Crc32Value
        {
            get { return crc ^ 0xFFFFFFFF; }
        }

        private static uint[] BuildTable()
        {
            var result = new uint[256];
            for (uint i = 0; i < 256; i++)
            {
                uint value = i;
                for (int bit = 0; bit < 8; bit++)
                {
                    value = (value & 1) != 0 ? 0xEDB88320 ^ (value >> 1) : value >> 1;
                }
                result[i] = value;
            }
            return result;
        }
    }
}
