/*
 * Frames packets for a byte-oriented device link and parses them back with a resumable,
 * non-blocking state machine. Each frame starts with a raw 0xff and is followed by destination,
 * source, type, little-endian size, little-endian sequence, payload and two checksum bytes. Any
 * field byte of 0xfe or 0xff is escaped, so a raw 0xff always marks a frame start. Sender and
 * receiver keep their checksum and escape state in fields, so frames are built and parsed byte by
 * byte across many calls. exchangePacket and exchangePacketB send one packet and poll for the
 * reply until a timeout.
 */
using System;

namespace SolnoRel
{
    [Serializable]
    public class communication
    {
        /// <summary>
        /// Receive states in frame order; each value is at most 10, so it fits under the 0x40
        /// escape flag that getPacket ORs into rcvState.
        /// </summary>
        const uint stWaitStart = 0;
        const uint stWaitDest = 1;
        const uint stWaitSource = 2;
        const uint stWaitType = 3;
        const uint stWaitSize1 = 4;
        const uint stWaitSize2 = 5;
        const uint stWaitSeq1 = 6;
        const uint stWaitSeq2 = 7;
        const uint stWaitData = 8;
        const uint stWaitSum1 = 9;
        const uint stWaitSum2 = 10;

        private device io;

        /// <summary>
        /// Running mod-255 sums of the logical (unescaped) bytes of the frame being sent; putPacket
        /// resets them, and the start byte and escape bytes are never summed.
        /// </summary>
        private uint sndChecksum1;
        private uint sndChecksum2;
        /// <summary>
        /// Packs up to four 2-bit escape codes, where 1 stands for 0xfe and 2 for 0xff; a nonzero
        /// value means a partial escape byte is still waiting to be written.
        /// </summary>
        private byte sndEscape;

        /// <summary>
        /// Survives between getPacket calls, so a frame can arrive over several calls; bit 0x40
        /// means the next raw byte is an escape byte.
        /// </summary>
        private uint rcvState;
        private uint rcvSubState;
        private packet rcvPacket;
        private uint rcvChecksum1;
        private uint rcvChecksum2;
        /// <summary>
        /// Holds the escape byte still being decoded; its top two bits give the next decoded byte,
        /// and it drains to zero by shifting left two bits per code.
        /// </summary>
        private byte rcvEscape;

        public communication()
        {
            rcvState = stWaitStart;
            rcvSubState = 0;
            rcvPacket = new packet();
            io = null;
        }

        ~communication()
        {
            freeReaderPort();
        }

        /// <summary>
        /// Only drops the reference; the device is not closed here.
        /// </summary>
        public void freeReaderPort()
        {
            if (io != null) io = null;
        }

        private bool putRawByte(byte b)
        {
            return io.putByte(b);
        }

        /// <summary>
        /// Sums and writes count bytes. Bytes below 0xfe go out raw, after any pending escape byte.
        /// Bytes of 0xfe or 0xff write a 0xfe marker only when no escape run is open, then add a
        /// code to sndEscape. Example: the bytes ff fe give codes 2 then 1, so sndEscape becomes
        /// 0x09, and it is written before the next plain byte.
        /// </summary>
        private bool putBytes(ref byte[] bytes, uint count)
        {
            byte b;
            uint index = 0;

            while (count-- != 0)
            {
                b = bytes[index++];

                // Fletcher-style sums reduced to 0..254; one subtraction is enough because each
                // sum stays below 510.
                sndChecksum1 += b;
                if (sndChecksum1 >= 0xff) sndChecksum1 -= 0xff;
                sndChecksum2 += sndChecksum1;
                if (sndChecksum2 >= 0xff) sndChecksum2 -= 0xff;

                if (b >= 0xfe)
                {
                    if (sndEscape == 0)
                        if (!putRawByte(0xfe)) return false;

                    sndEscape <<= 2;
                    sndEscape |= (byte)((b & 3) - 1);

                    // After four codes the first code reaches bits 6-7, so the byte is full and is
                    // written. Codes are only 1 or 2, so an escape byte can never equal 0xfe or
                    // 0xff.
                    if ((sndEscape & 0xc0) != 0)
                    {
                        if (!putRawByte(sndEscape)) return false;
                        sndEscape = 0;
                    }
                }
                else
                {
                    if (sndEscape != 0)
                    {
                        if (!putRawByte(sndEscape)) return false;
                        sndEscape = 0;
                    }
                    if (!putRawByte(b)) return false;
                }
            }
            return true;
        }

        private bool putByte(byte b)
        {
            byte[] b1 = new byte[1];
            b1[0] = b;
            return putBytes(ref b1, 1);
        }

        /// <summary>
        /// Little-endian order: 0x0102 is sent as 02 then 01.
        /// </summary>
        private bool putUint16(ushort u)
        {
            byte[] bt = new byte[2];
            bt[0] = (byte)u;
            bt[1] = (byte)(u >> 8);
            return putBytes(ref bt, 2);
        }



        /// <summary>
        /// Resets the parser so bytes left from the previous device can't finish a frame. A null
        /// device throws after the old one has already been released.
        /// </summary>
        public void setReaderPort(device io)
        {
            freeReaderPort();

            if (io != null)
            {
                this.io = io;
                rcvState = stWaitStart;
            }
            else
                throw new errorNOPORT();
        }

        public device getReaderPort() { return io; }

        /// <summary>
        /// Returns false as soon as the device has no byte ready, keeping its partial state for the
        /// next call. Returns true only when a whole frame passes the checksum, after copying it
        /// into pkt.
        /// </summary>
        public bool getPacket(packet pkt)
        {
            byte b = 0;
            if (io == null) throw new errorNOPORT();

            while (true)
            {

                if (rcvEscape == 0)
                {
                    if (!io.getByte(ref b))
                        return false;
                    // A raw 0xff always restarts the frame and clears the sums, even in the middle
                    // of a packet, because real 0xff data bytes are always escaped.
                    if (b == 0xff)
                    {
                        rcvState = stWaitDest;
                        rcvSubState = 0;
                        rcvChecksum2 = rcvChecksum1 = 0;
                        continue;
                    }
                    if (b == 0xfe)
                    {
                        rcvState |= 0x40;
                        continue;
                    }
                    // The raw byte after a 0xfe marker is the escape byte itself. It is not summed
                    // and not passed to the switch; it is decoded on the following iterations.
                    if ((rcvState & 0x40) != 0)
                    {
                        rcvState &= 0x3f;
                        rcvEscape = b;
                        continue;
                    }
                }
                else
                {
                    // The top bits 01 give 0xfe and 10 give 0xff. Leading 00 pairs from a
                    // partially filled escape byte are skipped without yielding a byte.
                    if ((rcvEscape & 0xc0) == 0x40) b = 0xfe;
                    else if ((rcvEscape & 0xc0) == 0x80) b = 0xff;
                    else
                    {
                        rcvEscape <<= 2;
                        continue;
                    }
                    rcvEscape <<= 2;
                }

                // Every decoded byte is summed, including the two checksum bytes, so a good frame
                // leaves both sums at zero mod 255.
                rcvChecksum1 += b;
                if (rcvChecksum1 >= 0xff) rcvChecksum1 -= 0xff;
                rcvChecksum2 += rcvChecksum1;
                if (rcvChecksum2 >= 0xff) rcvChecksum2 -= 0xff;

                switch (rcvState)
                {
                    // Only a decoded destination of 0xff is accepted, and it arrives through an
                    // escape. Any other value drops the frame.
                    case stWaitDest: if (b == 0xff) { rcvPacket.dest = b; rcvState = stWaitSource; } else rcvState = stWaitStart; break;
                    case stWaitSource: rcvPacket.source = b; rcvState = stWaitType; break;
                    case stWaitType: rcvPacket.type = b; rcvState = stWaitSize1; break;
                    case stWaitSize1: rcvPacket.size = b; rcvState = stWaitSize2; break;
                    case stWaitSize2:
                        rcvPacket.size += (ushort)(b << 8);
                        // A declared size above 2048 drops the frame, which bounds the payload
                        // writes into rcvPacket.content.
                        if (rcvPacket.size <= 2048) rcvState = stWaitSeq1;
                        else rcvState = stWaitStart;
                        break;
                    case stWaitSeq1: rcvPacket.sequence = b; rcvState = stWaitSeq2; break;
                    case stWaitSeq2:
                        rcvPacket.sequence += (ushort)(b << 8);
                        // A zero size goes straight to the checksum states.
                        if (rcvPacket.size != 0) { rcvState = stWaitData; rcvSubState = 0; }
                        else
                        {
                            rcvState = stWaitSum1;
                            continue;
                        }
                        break;
                    case stWaitData:
                        rcvPacket.content[rcvSubState++] = b;
                        if (rcvSubState == rcvPacket.size) rcvState = stWaitSum1;
                        break;
                    // The first checksum byte has already been added to the sums above, so only
                    // the state changes here.
                    case stWaitSum1: rcvState = stWaitSum2; break;
                    case stWaitSum2:
                        rcvState = stWaitStart;
                        // Both sums must be zero mod 255 for the frame to be accepted. On a
                        // failure the frame is dropped silently and scanning continues.
                        if ((rcvChecksum1 == 255 || rcvChecksum1 == 0) &&
                            (rcvChecksum2 == 255 || rcvChecksum2 == 0))
                        {
                            rcvPacket.copyTo(pkt);
                            return true;
                        }
                        rcvState = stWaitStart;
                        break;
                    default:
                        rcvState = stWaitStart;
                        break;
                }
            }
        }

        /// <summary>
        /// Sends one frame and throws errorNOPORT on any failed write. Example check bytes: if the
        /// sums before the checksum are A=10 and B=20, the first byte is 255-30=225, leaving sum1
        /// at 235 and sum2 at 0. The second byte is 20, leaving both sums at 0, which is what
        /// getPacket checks.
        /// </summary>
        public void putPacket(packet pkt)
        {
            if (io == null) throw new errorNOPORT();

            sndEscape = 0;
            sndChecksum1 = sndChecksum2 = 0;
            if (!putRawByte(0xff)) throw new errorNOPORT();
            if (!putByte(pkt.dest)) throw new errorNOPORT();
            if (!putByte(pkt.source)) throw new errorNOPORT();
            if (!putByte(pkt.type)) throw new errorNOPORT();
            if (!putUint16(pkt.size)) throw new errorNOPORT();
            if (!putUint16(pkt.sequence)) throw new errorNOPORT();
            if (!putBytes(ref pkt.content, pkt.size)) throw new errorNOPORT();

            uint sum = sndChecksum1 + sndChecksum2;
            if (sum >= 0xff) sum -= 0xff;
            // Taken before the first check byte is summed, so the second check byte equals the old
            // value of sum2.
            byte sndChecksumH = (byte)sndChecksum2;
            if (!putByte((byte)(0xff - sum))) throw new errorNOPORT();
            if (!putByte(sndChecksumH)) throw new errorNOPORT();
            // Writes an escape byte still pending after the last check byte; without it the
            // receiver would never decode the final escaped bytes.
            if (sndEscape != 0)
                if (!putRawByte(sndEscape)) throw new errorNOPORT();

            if (io is deviceRS232HD)
            {
                if (((deviceRS232HD)io).port.BaudRate == 9600)
                {
                    //@Version1.5.4.3 Aggiunto exit di sicurezza in caso di arresto
                    int start = Environment.TickCount;
                    // At 9600 baud, waits until every written byte has been echoed back and
                    // matched, but no longer than 10 seconds.
                    while (((deviceRS232HD)io).ECHO.Count != 0 && (Environment.TickCount - start < 10000))//10s
						((deviceRS232HD)io).checkEcho();
                }
                else
                {
                    // At other baud rates, busy-waits 10 ms instead of matching the echo.
                    int start = Environment.TickCount;
                    do
                    { }
                    while (Environment.TickCount - start < 10);//our_Wait 10ms //@Version1.5.6.2 Changed from 20ms to 10ms!!
                }

				//@Version1.5.4.8 Aggiunto ripristino coda ECHO in caso di mancato recupero nella fase di exchange
                if (((deviceRS232HD)io).ECHO.Count != 0) 
					((deviceRS232HD)io).ECHO.Clear();//@Version1.5.4.8 to handle forcing exit
            }
        }

        private static int GetTickCount()//@Version1.5.5.4 usata tickCount sys in sostituzione di HiPerfTimer (sorgente esterno)
        {
            return Environment.TickCount;
        }

        /// <summary>
        /// Flushes stale input, sends, then polls getPacket until a frame arrives or timeout
        /// milliseconds pass. The clock starts before sending. The uint subtraction stays correct
        /// when TickCount wraps. A reply whose type differs from the request throws errorBADTYPE.
        /// </summary>
        public void exchangePacket(packet pktSnd, packet pktRcv, uint timeout)
        {
            if (io == null) throw new errorNOPORT();
            io.flush();

            uint start = (uint)GetTickCount();
            putPacket(pktSnd);
            do
            {
                if (getPacket(pktRcv))
                {
                    if (pktRcv.type != pktSnd.type) throw new errorBADTYPE();
                    return;
                }
            } while ((uint)GetTickCount() - start <= timeout);

            throw new errorTIMEOUT();
        }

        /// <summary>
        /// Like exchangePacket, but after sending it reads one byte if available and ignores it,
        /// then raises the device signal for 500 ms before polling.
        /// </summary>
        public void exchangePacketB(packet pktSnd, packet pktRcv, uint timeout)
        {
            if (io == null) throw new errorNOPORT();

            uint start;
            byte b = 0;
            io.flush();

            putPacket(pktSnd);

            io.getByte(ref b);
            io.signal(true);

			// This moment also starts the reply timeout, so the 500 ms pulse counts toward the
			// timeout.
			start = (uint)GetTickCount();
            do
            {
            } while ((uint)GetTickCount() - start <= 500);
            io.signal(false);

            do
            {
                if (getPacket(pktRcv))
                {
                    if (pktRcv.type != pktSnd.type) throw new errorBADTYPE();
                    return;
                }
            } while ((uint)GetTickCount() - start <= timeout);
            throw new errorTIMEOUT();
        }
    }
}
