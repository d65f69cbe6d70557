/*
 * A packet subclass whose constructor sets the inherited type field to 18 and size to 64.
 */
namespace SolnoRel {
    public class packetNET_WRITE_CALIBRATION : packet {
        public packetNET_WRITE_CALIBRATION() {
            type = 18;
            size = 64;
        }
    }
}
