namespace SolnoRel {
    /// <summary>
    /// E2ROM read packet, type 16, sent empty; sequence n asks for the 256 bytes at n * 256.
    /// </summary>
    public class packetNET_READ_E2ROM : packet {
        public packetNET_READ_E2ROM() {
            type = 16;
            size = 0;
            baseContentSize = 256;
        }
    }
}
