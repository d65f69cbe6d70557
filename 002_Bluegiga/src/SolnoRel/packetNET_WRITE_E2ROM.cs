namespace SolnoRel {
    /// <summary>
    /// E2ROM write packet, type 17, 64 bytes written at sequence * 64; the unit echoes it.
    /// </summary>
    public class packetNET_WRITE_E2ROM : packet {
        public packetNET_WRITE_E2ROM() {
            type = 17;
            size = 64;
        }
    }
}
