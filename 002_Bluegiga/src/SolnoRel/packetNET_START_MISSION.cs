using System;

namespace SolnoRel {
    /// <summary>
    /// Mission packet, type 2, 32 bytes. Size 0 asks for the mission; a full packet sets it and
    /// the unit answers with the mission it keeps. Layout: flags 0, start 2, period 6, epoch 10,
    /// time 14, next 18, averages 22, stop 24, checkPeriod 28, checkTrigger 30. Older units
    /// answer shorter: averages is whole from 26 bytes, stop from 28.
    /// </summary>
    public class packetNET_START_MISSION : packet {
        public packetNET_START_MISSION() {
            type = 2;
            size = 32;
        }

        public ushort flags { get { return contentReadUInt16(0); } set { contentWriteUInt16(value, 0); } }
        public uint start { get { return contentReadUInt32(2); } set { contentWriteUInt32(value, 2); } }
        public uint period { get { return contentReadUInt32(6); } set { contentWriteUInt32(value, 6); } }
        public DateTime epoch { get { return contentReadDate(10); } set { contentWriteDate(value, 10); } }
        public uint time { get { return contentReadUInt32(14); } set { contentWriteUInt32(value, 14); } }
        public uint next { get { return contentReadUInt32(18); } set { contentWriteUInt32(value, 18); } }
        public ushort averages { get { return contentReadUInt16(22); } set { contentWriteUInt16(value, 22); } }
        public uint stop { get { return contentReadUInt32(24); } set { contentWriteUInt32(value, 24); } }
        public ushort checkPeriod { get { return contentReadUInt16(28); } set { contentWriteUInt16(value, 28); } }
        public ushort checkTrigger { get { return contentReadUInt16(30); } set { contentWriteUInt16(value, 30); } }
    }
}
