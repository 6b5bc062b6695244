// Stand-in for the controller board (motion, scales, lens, lamps) on Ethernet, for runs and tests on this
// machine: a plain UDP device on ADDRESS:PORT (command line, default 127.0.0.1 8001), not the board itself.
// It answers the frames that 012 BribeTix SocketBus/UdpSocketBus send, as their code parses the replies:
// pairing (SEIP, GVMK -> VERS), RESP to every command, STUS/CNTR status after VS, DATA answers to para,
// Ges and G 0xC8 X F, and the laser reading LASR with STUS/CNTR. It keeps what it is sent: the PARA parameter block, the axis counts (a move runs
// to its target at the parameter speed, a jog until stopped or at a travel limit), reference flags,
// lamp words. A reference search (C 7..0x0A, GeR) arms the axis's scale, which then reads 0, and drives the axis to
// its mark at 0; the mark counts as found when the axis reaches or crosses it by any move, and an absolute scale
// reads its position once the axis moves. The deceleration
// switches (STUS bits 0x01, 0x10) are on within a twentieth of the travel of each end. Start: mono Controller.exe [ADDRESS] [PORT]
//
// To add a frame: one line in the Frames table (its head bytes and a handler) and the handler method;
// the longest head that matches a received frame picks the handler. RESP goes out once the handler has run,
// unless the head is listed in NoResp.
// For 003 DalleVia_Interface it also answers: per-axis constant-speed jog and stop, the arc (G 2 C), the lens
// parameter block (GeS/Ges), the compensation table (G 0xC8 axis letter), laser compensation points (XD), every
// LW/Lx/LR light, the probe enable (C 0x0E) and trigger (TriggerProbe: PROB), and the locks: KT takes one unit
// off a put time lock and reports it (none put unless a test puts one), KP reports the probe lock; it refuses
// every unlock key (KU, Kp).
// For 004 DorriRia: open-loop moves by motor pulses (G 1 a for X, Y, Z; G 1 A for the lens).
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace ControllerStandIn
{
    public class Controller : IDisposable
    {
        public const int Axes = 4;                          // X, Y, Z, lens
        public readonly int[] Count = new int[Axes];        // scale counts
        public readonly int[] Target = new int[Axes];       // where a move ends
        public readonly int[] Jog = new int[Axes];          // jog speed, counts/s, signed; 0: no jog
        public int[] MinCount = { -2000000, -2000000, -2000000, 0 };
        public int[] MaxCount = { 2000000, 2000000, 2000000, 20000 };
        public byte RefFlag;                                // homed bits X, Y, Z, lens
        public byte RefLibFlag;                             // line scale reference bits
        public byte[] Par = new byte[150];                  // parameter block, as PARA carries it
        public int UpLight, DownLight, LaserLight, CoaxialLight;   // lamp words: level | 0x8000 when on
        public bool Streaming;                              // STUS/CNTR go out after VS until GVC
        public byte Type = (byte)'2';
        public ushort Version = 10;                         // tenths
        public const int TickMs = 10;
        public byte[] Lens = new byte[20];                  // lens block as GeS carries it: auto step, RefPos, LensRange, ...
        public readonly Dictionary<string, byte[]> Cmp = new Dictionary<string, byte[]>();   // compensation table
        public readonly Dictionary<int, int[]> LaserCmp = new Dictionary<int, int[]>();      // point -> laser, z counts
        public readonly Dictionary<char, int> Lamp = new Dictionary<char, int>();            // LW selector -> word
        public int CoaxialDownLight;
        public bool ProbeEnabled;
        public bool TimeLockPut;                            // no time lock unless a test puts one
        public uint TotalTimeLock, LockChallenge = 12345678;
        public bool ProbeLockExist = true, ProbeLockOpen;
        public uint MachineNo = 1001;
        public int LaserSurface, LaserRange = 50000;      // Z counts where the laser reads 0; +- its range

        private readonly UdpClient socket;
        private readonly Dictionary<string, Action<byte[]>> Frames;
        private static readonly string[] NoResp = { "SEIP", "GVMK" };
        private IPEndPoint pc;
        private readonly bool[] homing = new bool[Axes];    // a reference search is on: the scale is armed
        private volatile bool running;
        private readonly object sync = new object();

        public IPEndPoint EndPoint { get { return (IPEndPoint)socket.Client.LocalEndPoint; } }

        public Controller(IPAddress address, int port)
        {
            Frames = new Dictionary<string, Action<byte[]>>
            {
                { "SEIP", f => { } },                       // pairing: the PC is the sender
                { "GVMK", f => Send(VersionFrame()) },
                { "GVC", f => Streaming = false },
                { "VS", f => Streaming = true },
                { "VE", f => StopAll() },
                { "Ve", f => StopAll() },
                { "VX", JogAxis }, { "VY", JogAxis }, { "VZ", JogAxis }, { "VI", JogAxis },
                { "G\x01P", GoPos },
                { "C\x07", f => Home(0) }, { "C\x08", f => Home(1) }, { "C\x09", f => Home(2) }, { "C\x0A", f => Home(3) },
                { "GeR", f => Home(3) },
                { "GeP", f => MoveTo(3, BitConverter.ToInt32(f, 3)) },
                { "Ges", f => Data(f, 3, 3, Slice(Lens, 3, 17)) },
                { "G\xC8XF", f => Data(f, 4, 4, new[] { RefFlag, RefLibFlag }) },
                { "para", f => Data(f, 4, 4, Slice(Par, 4, Par.Length - 4)) },
                { "PARA", f => Array.Copy(f, 4, Par, 4, Math.Min(f.Length, Par.Length) - 4) },
                { "LW;", f => UpLight = Word(f, 3) },
                { "LWB", f => DownLight = Word(f, 3) },
                { "LW,", f => LaserLight = Word(f, 3) },
                { "LWC", f => { UpLight = Word(f, 3); DownLight = Word(f, 5); LaserLight = Word(f, 7); } },
                { "LX", f => CoaxialLight = Word(f, 2) },
                { "Lx", f => CoaxialDownLight = Word(f, 2) },
                { "LW", f => Lamp[(char)f[2]] = Word(f, 3) },
                { "LR", f => { } },
                { "G\u0002C", f => { for (int a = 0; a < 3; a++) MoveTo(a, BitConverter.ToInt32(f, 18 + 4 * a)); } },
                { "GeS", f => Array.Copy(f, 3, Lens, 3, 17) },
                { "G\xC8", CmpFrame },
                { "XD", f => LaserCmp[f[2] | (f[3] << 8)] = new[] { BitConverter.ToInt32(f, 4), BitConverter.ToInt32(f, 8) } },
                { "C\x0E", f => ProbeEnabled = f[2] != 0 },
                { "KT", f => { if (TimeLockPut && TotalTimeLock > 0) TotalTimeLock--; Send(TimeLockFrame()); } },
                { "KU", f => Data(f, 2, 2, new byte[] { 0 }) },                      // unlock refused
                { "KP", f => Data(f, 2, 2, ProbeLockCode()) },
                { "Kp", f => Data(f, 2, 2, new byte[] { 0 }) },                      // unlock refused
                { "G\u0001a", f => { for (int a = 0; a < 3; a++) OpenMove(a, BitConverter.ToInt32(f, 7 + 4 * a)); } },
                { "G\u0001A", f => OpenMove(3, BitConverter.ToInt32(f, 7)) },
            };
            DefaultParameters();
            Array.Copy(BitConverter.GetBytes(MaxCount[3]), 0, Lens, 8, 4);
            socket = new UdpClient(new IPEndPoint(address, port));
        }

        public static void Main(string[] args)
        {
            IPAddress address = IPAddress.Parse(args.Length > 0 ? args[0] : "127.0.0.1");
            int port = args.Length > 1 ? int.Parse(args[1]) : 8001;
            Controller board = new Controller(address, port);
            board.Start();
            Console.WriteLine("controller stand-in on " + board.EndPoint);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            running = true;
            new Thread(Receive) { IsBackground = true }.Start();
            new Thread(Tick) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            running = false;
            socket.Close();
        }

        private void Receive()
        {
            while (running)
            {
                IPEndPoint from = null;
                byte[] frame;
                try { frame = socket.Receive(ref from); }
                catch (SocketException) { continue; }
                catch (ObjectDisposedException) { break; }
                lock (sync)
                {
                    string head = Head(frame);
                    pc = from;                              // replies go to whoever sent the frame
                    if (head != null)
                        Frames[head](frame);
                    if (Array.IndexOf(NoResp, head) < 0)
                        Send(new byte[] { (byte)'R', (byte)'E', (byte)'S', (byte)'P' });
                }
            }
        }

        // The longest head in the table that the frame starts with, or null.
        private string Head(byte[] frame)
        {
            int longest = 0;
            foreach (string key in Frames.Keys) longest = Math.Max(longest, key.Length);
            for (int n = Math.Min(longest, frame.Length); n >= 1; n--)
            {
                char[] c = new char[n];
                for (int i = 0; i < n; i++) c[i] = (char)frame[i];
                if (Frames.ContainsKey(new string(c))) return new string(c);
            }
            return null;
        }

        private void Send(byte[] frame)
        {
            try { if (pc != null) socket.Send(frame, frame.Length, pc); }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        // Moves run here: each axis steps toward its target at the parameter speed, a jog at its own.
        private void Tick()
        {
            while (running)
            {
                Thread.Sleep(TickMs);
                lock (sync)
                {
                    for (int a = 0; a < Axes; a++)
                    {
                        int before = Count[a];
                        if (Jog[a] != 0)
                        {
                            int step = Math.Max(1, Math.Abs(Jog[a]) * TickMs / 1000);
                            long next = Count[a] + Math.Sign(Jog[a]) * (long)step;
                            Count[a] = Target[a] = (int)Math.Max(MinCount[a], Math.Min(MaxCount[a], next));
                            if (Count[a] == MinCount[a] || Count[a] == MaxCount[a]) Jog[a] = 0;
                        }
                        else if (Count[a] != Target[a])
                        {
                            int speed = BitConverter.ToInt32(Par, a < 3 ? 55 : 75);
                            int step = Math.Max(1, Math.Max(speed, 1000) * TickMs / 1000);
                            long d = (long)Target[a] - Count[a];
                            Count[a] += (int)(Math.Abs(d) <= step ? d : Math.Sign(d) * step);
                        }
                        // An armed scale finds its mark at 0 when the axis reaches or crosses it, by any move; an
                        // absolute scale (its Par[12] bit) reads its position as soon as the axis moves.
                        bool absolute = (Par[12] & (1 << a)) != 0;
                        if (homing[a] && (Count[a] == 0 || Math.Sign(Count[a]) != Math.Sign(before) || (absolute && Count[a] != before)))
                        {
                            homing[a] = false;
                            RefFlag |= (byte)(1 << a);
                            if (!absolute) RefLibFlag |= (byte)(1 << a);   // an absolute scale's library stays good
                        }
                    }
                    if (Streaming) { Send(StatusFrame()); Send(CountFrame()); Send(LaserFrame()); }
                }
            }
        }

        private byte[] VersionFrame()
        {
            byte[] v = new byte[20];
            Put(v, 0, "VERS");
            v[4] = Type;
            Array.Copy(BitConverter.GetBytes(Version), 0, v, 5, 2);
            v[7] = 2;                                       // ready
            v[10] = RefFlag;
            v[11] = RefLibFlag;
            v[17] = 1;                                      // lens ready
            return v;
        }

        private byte[] StatusFrame()
        {
            byte[] s = new byte[9];
            Put(s, 0, "STUS");
            for (int a = 0; a < Axes; a++)
            {
                int bits = 0, zone = (MaxCount[a] - MinCount[a]) / 20;        // deceleration switches this far inside the ends
                if (Count[a] != Target[a] || Jog[a] != 0) bits |= 0x40;   // busy
                if (Count[a] >= MaxCount[a]) bits |= 0x02;                // + limit
                if (Count[a] <= MinCount[a]) bits |= 0x20;                // - limit
                if (Count[a] >= MaxCount[a] - zone) bits |= 0x01;         // + deceleration switch
                if (Count[a] <= MinCount[a] + zone) bits |= 0x10;         // - deceleration switch
                s[4 + a] = (byte)bits;
            }
            return s;
        }

        private byte[] CountFrame()
        {
            byte[] c = new byte[20];
            Put(c, 0, "CNTR");
            for (int a = 0; a < Axes; a++)
                Array.Copy(BitConverter.GetBytes(homing[a] ? 0 : Count[a]), 0, c, 4 + 4 * a, 4);   // an armed scale reads 0
            return c;
        }

        // LASR goes with STUS/CNTR: the laser reading, Z's height in counts above the surface the laser sees
        // (LaserSurface), held to the laser's range, then 1 when it is over that range.
        private byte[] LaserFrame()
        {
            byte[] l = new byte[9];
            Put(l, 0, "LASR");
            int d = Count[2] - LaserSurface;
            Array.Copy(BitConverter.GetBytes(Math.Max(-LaserRange, Math.Min(LaserRange, d))), 0, l, 4, 4);
            l[8] = (byte)(Math.Abs(d) > LaserRange ? 1 : 0);
            return l;
        }

        // DATA, then the request's first n bytes, then value at offset at (offsets count from after DATA).
        private void Data(byte[] request, int n, int at, byte[] value)
        {
            byte[] d = new byte[4 + Math.Max(at + value.Length, n)];
            Put(d, 0, "DATA");
            Array.Copy(request, 0, d, 4, n);
            Array.Copy(value, 0, d, 4 + at, value.Length);
            Send(d);
        }

        private void JogAxis(byte[] f)
        {
            int a = "XYZI".IndexOf((char)f[1]);
            if (f[2] == 'e' || f[2] == 'E') { Jog[a] = 0; Target[a] = Count[a]; return; }
            if (f[2] == 'V' || f[2] == 'v') { Jog[a] = (f[2] == 'V' ? 1 : -1) * Counts(a, BitConverter.ToInt32(f, 3)); return; }
            int speed = Counts(a, BitConverter.ToInt32(f, 7));
            Jog[a] = f[2] == 'A' ? speed : -speed;
        }

        private void GoPos(byte[] f)
        {
            for (int a = 0; a < 3; a++)
                MoveTo(a, BitConverter.ToInt32(f, 3 + 4 * a));
        }

        private void MoveTo(int a, int target)
        {
            Jog[a] = 0;
            Target[a] = Math.Max(MinCount[a], Math.Min(MaxCount[a], target));
        }

        // Open-loop move by motor pulses (G 1 a: X, Y, Z; G 1 A: lens): the scale moves by what the pulses
        // turn into under the parameter block's screw pitch and motor pulses per pitch, in counts.
        private void OpenMove(int a, int pulses)
        {
            MoveTo(a, Count[a] + Counts(a, pulses));
        }

        // Motor pulses (or pulses/s, a jog's speed) in scale counts (or counts/s).
        private int Counts(int a, int pulses)
        {
            double[] resolution = { 0.00001, 0.00005, 0.0001, 0.0005, 0.001, 0.005 };
            double pitch = BitConverter.ToSingle(Par, 23 + 4 * a), perPitch = BitConverter.ToSingle(Par, 39 + 4 * a);
            return (int)Math.Round(pulses * pitch / perPitch / (a < 3 ? resolution[Math.Min((int)Par[9], 5)] : 1));
        }

        private void Home(int a)
        {
            RefFlag &= (byte)~(1 << a);
            MoveTo(a, 0);
            homing[a] = true;
        }

        private void StopAll()
        {
            for (int a = 0; a < Axes; a++)
            {
                Jog[a] = 0;
                Target[a] = Count[a];
            }
        }

        // The block at power-up: the values the drivers' parameter files default to.
        private void DefaultParameters()
        {
            Par[9] = 2;                                     // resolution index: 0.0001 per count
            Par[11] = 0x0F; Par[12] = 0x07; Par[14] = 1; Par[15] = 1; Par[16] = 1; Par[17] = 1;
            Par[18] = 0x0F; Par[19] = 0x0F; Par[20] = 0x0F; Par[21] = 1;
            float[] pitchPulse = { 10, 10, 10, 1, 10000, 10000, 18330, 8.56f };
            for (int i = 0; i < pitchPulse.Length; i++)
                Array.Copy(BitConverter.GetBytes(pitchPulse[i]), 0, Par, 23 + 4 * i, 4);
            int[] ints = { 55, 500000, 63, 8000, 67, 5000, 75, 10000, 79, 500, 83, 500, 95, 10 };
            for (int i = 0; i < ints.Length; i += 2)
                Array.Copy(BitConverter.GetBytes(ints[i + 1]), 0, Par, ints[i], 4);
        }

        // G 0xC8 axis letter [index] [value]: upper case stores the value, lower case reads it back.
        private void CmpFrame(byte[] f)
        {
            char op = (char)f[3];
            int idx = char.ToLower(op) == 'm' ? 2 : char.ToLower(op) == 'q' ? 3 : char.ToLower(op) == 'w' ? 1 : 0;
            string key = (char)f[2] + char.ToLower(op).ToString() + (idx > 0 ? BitConverter.ToString(f, 4, idx) : "");
            if (op == 'C' || op == 'R')
            {
                string clear = (char)f[2] + (op == 'C' ? "m" : "q");
                foreach (string k in new List<string>(Cmp.Keys)) if (k.StartsWith(clear)) Cmp.Remove(k);
            }
            else if (char.IsUpper(op))
                Cmp[key] = Slice(f, 4 + idx, f.Length - 4 - idx);
            else
            {
                byte[] v;
                Data(f, 4 + idx, 4 + idx, Cmp.TryGetValue(key, out v) ? v : new byte[4]);
            }
        }

        private byte[] TimeLockFrame()
        {
            byte[] k = new byte[12];
            Put(k, 0, "KT");
            k[2] = (byte)(TimeLockPut ? 1 : 0);
            Array.Copy(BitConverter.GetBytes(TotalTimeLock), 0, k, 3, 4);
            Array.Copy(BitConverter.GetBytes(LockChallenge), 0, k, 7, 4);
            k[11] = (byte)(!TimeLockPut ? 0 : TotalTimeLock == 0 ? 1 : 2);   // 1 locked, 2 warning
            return k;
        }

        private byte[] ProbeLockCode()
        {
            byte[] p = new byte[13];
            Array.Copy(BitConverter.GetBytes(MachineNo), 0, p, 0, 4);
            p[4] = 1; p[5] = 2; p[6] = 3;                   // model, size, card type
            Array.Copy(BitConverter.GetBytes(LockChallenge), 0, p, 7, 4);
            p[11] = (byte)(ProbeLockExist ? 1 : 0);
            p[12] = (byte)(ProbeLockOpen ? 1 : 0);
            return p;
        }

        // The probe touches: the latched counts go out as PROB while the probe is enabled.
        public void TriggerProbe()
        {
            lock (sync)
            {
                if (!ProbeEnabled) return;
                byte[] p = CountFrame();
                Put(p, 0, "PROB");
                Send(p);
            }
        }

        // Puts the time lock (with the total lock time left) and reports it as the board does.
        public void PutTimeLock(uint total)
        {
            lock (sync) { TimeLockPut = true; TotalTimeLock = total; Send(TimeLockFrame()); }
        }

        private static int Word(byte[] f, int at) { return f[at] | (f[at + 1] << 8); }

        private static void Put(byte[] b, int at, string s)
        {
            for (int i = 0; i < s.Length; i++) b[at + i] = (byte)s[i];
        }

        private static byte[] Slice(byte[] b, int at, int n)
        {
            byte[] r = new byte[n];
            Array.Copy(b, at, r, 0, n);
            return r;
        }
    }
}
