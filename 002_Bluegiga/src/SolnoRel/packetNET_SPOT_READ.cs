namespace SolnoRel {
    /// <summary>
    /// Spot reading packet, type 4, sent empty. The 8-byte answer holds error 0, value 2 (sensor
    /// counts now) and two signed words: degrees in 1/128 at 4, and one at 6.
    /// </summary>
    public class packetNET_SPOT_READ : packet {
        public packetNET_SPOT_READ() {
            type = 4;
            size = 0;
            baseContentSize = 8;
        }

        public ushort error { get { return contentReadUInt16(0); } set { contentWriteUInt16(value, 0); } }
        public ushort value { get { return contentReadUInt16(2); } set { contentWriteUInt16(value, 2); } }
    }
}
