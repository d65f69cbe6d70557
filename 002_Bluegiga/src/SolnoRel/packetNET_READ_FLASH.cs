namespace SolnoRel {
    /// <summary>
    /// Flash read packet, type 5, sent empty; sequence n asks for the 255-byte block at n * 255.
    /// </summary>
    public class packetNET_READ_FLASH : packet {
        public packetNET_READ_FLASH() {
            type = 5;
            size = 0;
            baseContentSize = 255;
        }
    }
}
