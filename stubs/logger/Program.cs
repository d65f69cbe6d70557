// Stand-in for a SterilDisk temperature logger sitting on its USB reader. It listens on
// 127.0.0.1 (port: first argument, else $FTDI_STANDIN_PORT, else 7531) as the far end of the
// byte pipe that the FTDI driver stand-in (stubs/ftdi) opens, and answers the SolnoRel packets
// with the project's own communication and packet classes. It keeps the state of one unit:
// serial, model, firmware version, an E2ROM image (calibration, dates, description, note at the
// offsets SterilDiskDevice uses), the mission and a flash memory into which, while a mission
// runs, it logs a temperature that rises and falls over a ten-minute cycle.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using SolnoRel;

class Program
{
    static Timer tick;

    static void Main(string[] args)
    {
        int port = args.Length > 0 ? int.Parse(args[0]) : int.Parse(Environment.GetEnvironmentVariable("FTDI_STANDIN_PORT") ?? "7531");
        Logger logger = new Logger();
        tick = new Timer(o => { lock (logger) logger.Update(); }, null, 1000, 1000);
        TcpListener listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("Logger " + logger.serial + " on 127.0.0.1:" + port);
        while (true)
        {
            Socket s = listener.AcceptSocket();
            new Thread(() => Serve(logger, s)) { IsBackground = true }.Start();
        }
    }

    static void Serve(Logger logger, Socket s)
    {
        Line line = new Line(s);
        communication comm = new communication();
        comm.setReaderPort(line);
        packet request = new packet();
        while (!line.closed)
        {
            if (!comm.getPacket(request)) continue;
            packet answer;
            lock (logger) answer = logger.Answer(request);
            if (answer == null) continue;
            // The battery is measured while the reader holds its line up: the answer comes later.
            if (answer.type == 186) Thread.Sleep(300);
            comm.putPacket(answer);
            line.send();
        }
        s.Close();
    }
}

/// <summary>
/// The TCP connection as a SolnoRel device: bytes put are sent before the next read.
/// </summary>
class Line : device
{
    Socket s;
    System.Collections.Generic.List<byte> output = new System.Collections.Generic.List<byte>();
    byte[] input = new byte[256];
    int inputNext, inputLength;
    public bool closed;

    public Line(Socket s) { this.s = s; }

    public void send()
    {
        if (output.Count == 0) return;
        try { s.Send(output.ToArray()); } catch (SocketException) { closed = true; }
        output.Clear();
    }

    public bool getByte(ref byte b)
    {
        send();
        if (inputNext >= inputLength)
        {
            try
            {
                if (!s.Poll(100000, SelectMode.SelectRead)) return false;
                inputLength = s.Receive(input);
            }
            catch (SocketException) { inputLength = 0; }
            inputNext = 0;
            // Readable with nothing to read: the reader has closed the connection.
            if (inputLength == 0) { closed = true; return false; }
        }
        b = input[inputNext++];
        return true;
    }

    public bool putByte(byte b) { output.Add(b); return true; }
    public string[] listDevices() { return new string[] { }; }
    public bool open(int device, uint baud) { return true; }
    public bool open(string Serial, uint baud) { return true; }
    public bool close() { s.Close(); return true; }
    public bool flush() { return true; }
    public bool synchronize() { return true; }
    public bool signal(bool on) { return true; }
    public string getSerialNumber() { return ""; }
    public void Dispose() { close(); }
}

class Logger
{
    const ushort STARTED = 0x8000, STOPPED = 0x4000, MEMFULL = 0x2000, START_ABOVE = 0x0100, START_BELOW = 0x0080;
    static readonly DateTime E2Epoch = new DateTime(2000, 1, 1);

    // A first digit 1 and a second 0 make TypeFromSerial answer STERILDISK, an NTC type.
    public uint serial = 1000012345;
    ushort model = 0x0100;          // BATTERY_MEASURE
    ushort version = 0x0106;        // 1.6
    byte address = 1;
    byte[] e2rom = new byte[1024];
    byte[] flash = new byte[32768];
    uint totalAcq, readingsTaken;
    DateTime born = DateTime.Now;

    // Unit clock: time is the seconds since clockBase, reported against epoch.
    DateTime epoch = E2Epoch, clockBase = E2Epoch;
    ushort flags, averages = 3, checkPeriod, checkTrigger;
    uint start = uint.MaxValue, period = 5, next, stop = uint.MaxValue, nextCheck;

    public Logger()
    {
        for (int i = 0; i < e2rom.Length; i++) e2rom[i] = 0xFF;
        for (int i = 0; i < flash.Length; i++) flash[i] = 0xFF;
        Put(0, BitConverter.GetBytes(serial));
        // Parallel and comparison resistors, NTC coefficients, clock correction rc0..rc3.
        float[] calibration = { .2f, .2f, 3.3539908E-3f, 2.57887730E-4f, 2.5364810E-6f, 5.32163930E-8f, 1f, 0, 0, 0 };
        for (int i = 0; i < calibration.Length; i++) Put(4 + 4 * i, BitConverter.GetBytes(calibration[i]));
        DateTime calibrated = born.Date.AddDays(-30);
        Put(44, BitConverter.GetBytes((uint)(calibrated - E2Epoch).TotalSeconds));
        Put(48, BitConverter.GetBytes((uint)(calibrated.AddYears(1) - E2Epoch).TotalSeconds));
        // Diagnostic block as DIAGNOSTIC_NTC.reset leaves it: no time counted, default
        // thresholds, lowest and highest count not yet seen.
        Put(244, new byte[] { 0, 0, 0, 0, 0x80, 0x0D, 0xFF, 0xFF });
        Put(252, new byte[] { 0xFF, 0xFF, 0, 0 });
        Put(512, BitConverter.GetBytes((ushort)address));
        Put(514, new byte[16 + 490]);
        Put(514, System.Text.Encoding.ASCII.GetBytes("SterilDisk"));
    }

    void Put(int offset, byte[] b) { b.CopyTo(e2rom, offset); }
    float Coefficient(int offset) { return BitConverter.ToSingle(e2rom, offset); }
    uint Time { get { return (uint)(DateTime.Now - clockBase).TotalSeconds; } }

    // 20 °C to 120 °C and back every ten minutes from the start of this program.
    double Temperature(DateTime when)
    {
        return 70 - 50 * Math.Cos(2 * Math.PI * (when - born).TotalSeconds / 600);
    }

    // Counts of the NTC divider for a temperature, from the calibration in the E2ROM: the
    // Steinhart-Hart cubic is solved for ln(R) by bisection, the parallel resistor added.
    ushort Counts(double celsius)
    {
        double T = 1 / (celsius + 273.15), a = -20, b = 20;
        for (int i = 0; i < 60; i++)
        {
            double x = (a + b) / 2, y = Coefficient(24);
            y = y * x + Coefficient(20); y = y * x + Coefficient(16); y = y * x + Coefficient(12);
            if (y < T) a = x; else b = x;
        }
        double r = Math.Exp(a);
        if (Coefficient(4) != 0) r = 1 / (1 / r + 1 / Coefficient(4));
        return (ushort)Math.Min(0xFFFE, r / Coefficient(8) * 32768 + 0.5);
    }

    /// <summary>
    /// Runs the mission up to now: a temperature start waits for its trigger, then one reading
    /// per period goes into flash until the stop time or a full memory.
    /// </summary>
    public void Update()
    {
        uint t = Time;
        if ((flags & STARTED) == 0 || (flags & (STOPPED | MEMFULL)) != 0) return;
        if (start == uint.MaxValue)
        {
            if ((flags & (START_ABOVE | START_BELOW)) == 0 || t < nextCheck) return;
            nextCheck = t + Math.Max(checkPeriod, (ushort)1);
            ushort c = Counts(Temperature(DateTime.Now));
            if ((flags & START_ABOVE) != 0 ? c <= checkTrigger : c >= checkTrigger) return;
            // The stop time of a temperature start counts from the trigger.
            if (stop != uint.MaxValue) stop += t;
            next = start = t;
        }
        while (next <= t)
        {
            if (next >= stop) { flags |= STOPPED; return; }
            if (totalAcq * 2 + 1 >= flash.Length) { flags |= MEMFULL; return; }
            ushort c = Counts(Temperature(epoch.AddSeconds(next)));
            BitConverter.GetBytes(c).CopyTo(flash, totalAcq * 2);
            totalAcq++;
            readingsTaken++;
            if (c < BitConverter.ToUInt16(e2rom, 252)) Put(252, BitConverter.GetBytes(c));
            if (c > BitConverter.ToUInt16(e2rom, 254)) Put(254, BitConverter.GetBytes(c));
            next += period;
        }
    }

    public packet Answer(packet request)
    {
        Update();
        packet answer;
        switch (request.type)
        {
            case 1:
                packetNET_CONNECT connect = new packetNET_CONNECT();
                request.copyTo(connect);
                connect.size = 46;
                connect.model = model;
                connect.version = version;
                connect.epoch = epoch;
                connect.time = Time;
                connect.flashSize = (uint)flash.Length;
                connect.e2romSize = (uint)e2rom.Length;
                connect.totalAcq = totalAcq;
                connect.serial = serial;
                connect.description = System.Text.Encoding.ASCII.GetString(e2rom, 514, 16).TrimEnd('\0');
                answer = connect;
                break;
            case 2:
                packetNET_START_MISSION mission = new packetNET_START_MISSION();
                request.copyTo(mission);
                if (mission.size != 0)
                {
                    // A new mission: the clock is set, flash erased, and the unit marks it started.
                    flags = (ushort)(mission.flags | STARTED);
                    epoch = mission.epoch;
                    clockBase = DateTime.Now.AddSeconds(-mission.time);
                    next = start = mission.start;
                    period = Math.Max(mission.period, 1);
                    averages = mission.averages;
                    stop = mission.stop;
                    checkPeriod = mission.checkPeriod;
                    checkTrigger = mission.checkTrigger;
                    nextCheck = 0;
                    totalAcq = 0;
                    for (int i = 0; i < flash.Length; i++) flash[i] = 0xFF;
                    Console.WriteLine("Mission: flags " + flags.ToString("X4") + " start " + start + " period " + period + " stop " + stop);
                    Update();
                }
                mission.size = 32;
                mission.flags = flags;
                mission.start = start;
                mission.period = period;
                mission.epoch = epoch;
                mission.time = Time;
                mission.next = next;
                mission.averages = averages;
                mission.stop = stop;
                mission.checkPeriod = checkPeriod;
                mission.checkTrigger = checkTrigger;
                answer = mission;
                break;
            case 3:
                packetNET_STOP_MISSION stopMission = new packetNET_STOP_MISSION();
                request.copyTo(stopMission);
                if ((flags & STARTED) != 0) flags |= STOPPED;
                Console.WriteLine("Stopped: flags " + flags.ToString("X4") + ", " + totalAcq + " readings");
                stopMission.size = (ushort)stopMission.baseContentSize;
                stopMission.flags = flags;
                answer = stopMission;
                break;
            case 4:
                packetNET_SPOT_READ spot = new packetNET_SPOT_READ();
                request.copyTo(spot);
                double celsius = Temperature(DateTime.Now);
                spot.size = (ushort)spot.baseContentSize;
                spot.error = 0;
                spot.value = Counts(celsius);
                // The same temperature in 1/128 degrees, and the readings in flash.
                spot.contentWriteUInt16((ushort)(short)Math.Round(celsius * 128), 4);
                spot.contentWriteUInt16((ushort)totalAcq, 6);
                answer = spot;
                break;
            case 5:
            case 6:
                answer = Block(request, request.type == 5 ? (packet)new packetNET_READ_FLASH() : new packetNET_READ_FLASH_BIG(), flash);
                break;
            case 16:
                answer = Block(request, new packetNET_READ_E2ROM(), e2rom);
                break;
            case 17:
                answer = new packetNET_WRITE_E2ROM();
                request.copyTo(answer);
                for (int i = 0; i < 64 && request.sequence * 64 + i < e2rom.Length; i++)
                    e2rom[request.sequence * 64 + i] = request.content[i];
                break;
            case 186:
                // The reader's reading is inversely proportional to the voltage: 1248.060 / V.
                answer = new packet();
                request.copyTo(answer);
                answer.size = 2;
                answer.contentWriteUInt16((ushort)(1248.060 / (3.6 - readingsTaken * 1E-5)), 0);
                break;
            default:
                return null;
        }
        answer.dest = 0xFF;
        answer.source = address;
        return answer;
    }

    // Block number sequence of memory, baseContentSize bytes; erased (0xFF) past its end.
    packet Block(packet request, packet answer, byte[] memory)
    {
        request.copyTo(answer);
        answer.size = (ushort)answer.baseContentSize;
        for (int i = 0; i < answer.size; i++)
        {
            long at = (long)request.sequence * answer.size + i;
            answer.content[i] = at < memory.Length ? memory[at] : (byte)0xFF;
        }
        return answer;
    }
}
