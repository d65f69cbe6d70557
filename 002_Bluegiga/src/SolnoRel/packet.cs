using System;

namespace SolnoRel
{
    /// <summary>
    /// One SolnoRel frame: the header fields that communication sends and receives, and up to
    /// 2048 bytes of content. The packet classes map their fields onto content, little-endian;
    /// dates are seconds from 2000-01-01 as in the E2ROM.
    /// </summary>
    [Serializable]
    public class packet
    {
        // communication accepts only dest 0xFF, so 0xFF reaches any unit on the reader.
        public static byte defaultDest = 0xFF;
        static readonly DateTime contentEpoch = new DateTime(2000, 1, 1);

        public byte dest;
        public byte source;
        public byte type;
        public ushort size;
        public ushort sequence;
        public byte[] content = new byte[2048];
        // Bytes of content that a unit's reply carries, where a class fixes it.
        public int baseContentSize;

        public packet()
        {
            dest = defaultDest;
        }

        public void copyTo(packet p)
        {
            p.dest = dest;
            p.source = source;
            p.type = type;
            p.size = size;
            p.sequence = sequence;
            Array.Copy(content, p.content, size);
        }

        public byte contentReadByte(int i) { return content[i]; }
        public ushort contentReadUInt16(int offset) { return BitConverter.ToUInt16(content, offset); }
        public uint contentReadUInt32(int offset) { return BitConverter.ToUInt32(content, offset); }
        public DateTime contentReadDate(int offset) { return contentEpoch.AddSeconds(contentReadUInt32(offset)); }

        public void contentWriteUInt16(ushort value, int offset) { BitConverter.GetBytes(value).CopyTo(content, offset); }
        public void contentWriteUInt32(uint value, int offset) { BitConverter.GetBytes(value).CopyTo(content, offset); }
        public void contentWriteFloat(float value, int offset) { BitConverter.GetBytes(value).CopyTo(content, offset); }
        public void contentWriteDate(DateTime value, int offset) { contentWriteUInt32((uint)(value - contentEpoch).TotalSeconds, offset); }
    }
}
