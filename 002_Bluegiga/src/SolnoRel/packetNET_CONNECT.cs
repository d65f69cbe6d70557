using System;

namespace SolnoRel {
    /// <summary>
    /// Connect packet, type 1, 46 bytes both ways. Command 0 asks for the unit's identity;
    /// command 0xFFFF, sent with model and version, starts the unit, which echoes 0xFFFF.
    /// Layout: command 0, model 2, version 4, epoch 6, time 10, flashSize 14, e2romSize 18,
    /// totalAcq 22, serial 26, description 30 (16 characters, NUL-padded).
    /// </summary>
    public class packetNET_CONNECT : packet {
        public packetNET_CONNECT() {
            type = 1;
            size = 46;
        }

        public ushort command { get { return contentReadUInt16(0); } set { contentWriteUInt16(value, 0); } }
        public ushort model { get { return contentReadUInt16(2); } set { contentWriteUInt16(value, 2); } }
        public ushort version { get { return contentReadUInt16(4); } set { contentWriteUInt16(value, 4); } }
        public DateTime epoch { get { return contentReadDate(6); } set { contentWriteDate(value, 6); } }
        public uint time { get { return contentReadUInt32(10); } set { contentWriteUInt32(value, 10); } }
        public uint flashSize { get { return contentReadUInt32(14); } set { contentWriteUInt32(value, 14); } }
        public uint e2romSize { get { return contentReadUInt32(18); } set { contentWriteUInt32(value, 18); } }
        public uint totalAcq { get { return contentReadUInt32(22); } set { contentWriteUInt32(value, 22); } }
        public uint serial { get { return contentReadUInt32(26); } set { contentWriteUInt32(value, 26); } }

        public string description {
            get {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                for (int i = 30; i < 46 && content[i] != 0; i++) sb.Append((char)content[i]);
                return sb.ToString();
            }
            set {
                for (int i = 0; i < 16; i++) content[30 + i] = (byte)(i < value.Length ? value[i] : 0);
            }
        }
    }
}
