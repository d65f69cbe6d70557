namespace SolnoRel {
    /// <summary>
    /// Stop packet, type 3, sent empty; the unit answers with its mission flags (2 bytes).
    /// </summary>
    public class packetNET_STOP_MISSION : packet {
        public packetNET_STOP_MISSION() {
            type = 3;
            size = 0;
            baseContentSize = 2;
        }

        public ushort flags { get { return contentReadUInt16(0); } set { contentWriteUInt16(value, 0); } }
    }
}
