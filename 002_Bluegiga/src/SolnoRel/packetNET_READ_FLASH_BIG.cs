namespace SolnoRel {
    /// <summary>
    /// High-speed flash read packet, type 6, sent empty; sequence n asks for the 256-byte block
    /// at n * 256.
    /// </summary>
    public class packetNET_READ_FLASH_BIG : packet {
        public packetNET_READ_FLASH_BIG() {
            type = 6;
            size = 0;
            baseContentSize = 256;
        }
    }
}
