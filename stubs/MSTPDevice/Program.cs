// Stand-in for BACnet devices on an MS/TP line: each hosted device is an MS/TP master station
// (ASHRAE 135 clause 9.5.6) that passes the token, answers Poll For Master, serves requests with
// the UDP stand-in's Responder, and sends its I-Am when it holds the token.
using System;
using System.Collections.Generic;
using BacStub;

namespace MstpStub
{
    /// <summary>
    /// The master node state machine of one hosted station, driven by the frames heard on the line
    /// and by the line's silence. Use Token and Done With Token take no time, so they are not
    /// states here; a sole master holding the token is (it uses it again on each tick).
    /// </summary>
    public class Station
    {
        const int Tno_token = 500, Tslot = 10, Tusage_timeout = 50, Npoll = 50, Nretry_token = 1;

        /// <summary>
        /// Unlike a master node of the standard, this machine has no Wait For Reply state: these
        /// stations never send Data Expecting Reply, and every frame they queue goes out as Data
        /// Not Expecting Reply.
        /// </summary>
        enum State { Idle, NoToken, PassToken, PollForMaster, SoleMaster }

        public readonly byte TS;
        readonly byte maxMaster;
        readonly Responder device;
        readonly MstpLine line;
        readonly Action<string> log;
        readonly Queue<MsFrame> outbox = new Queue<MsFrame>();

        State state = State.Idle;
        byte NS, PS;
        int tokenCount = Npoll, retryCount;
        bool soleMaster;

        public Station(byte ts, byte maxMaster, Responder device, MstpLine line, Action<string> log)
        {
            TS = ts;
            NS = PS = ts;
            this.maxMaster = maxMaster;
            this.device = device;
            this.line = line;
            this.log = log;
        }

        byte Next(byte a) { return (byte)((a + 1) % (maxMaster + 1)); }

        void Send(byte type, byte destination, byte[] data = null)
        {
            line.Send(this, new MsFrame(type, destination, TS, data));
        }

        void SetNext(byte ns)
        {
            if (ns != NS && ns != TS)
                log("station " + TS + ": next station " + ns);
            NS = ns;
        }

        /// <summary>A valid frame from another station.</summary>
        public void OnFrame(MsFrame f)
        {
            if (state == State.PollForMaster)
            {
                if (f.Destination == TS && f.Type == MsFrame.ReplyToPollForMaster)
                {
                    soleMaster = false;                     // ReceivedReplyToPFM
                    SetNext(f.Source);
                    Send(MsFrame.Token, NS);
                    PS = TS;
                    tokenCount = 0;
                    retryCount = 0;
                    state = State.PassToken;
                }
                else
                    state = State.Idle;                     // ReceivedUnexpectedFrame
                return;
            }
            if (state == State.SoleMaster)
                return;
            state = State.Idle;                             // SawTokenUser, SawFrame: handled in Idle

            bool mine = f.Destination == TS;
            if (!mine && f.Destination != MsFrame.Broadcast)
                return;
            switch (f.Type)
            {
                case MsFrame.Token:
                    if (mine)
                    {
                        soleMaster = false;
                        UseToken();
                    }
                    break;
                case MsFrame.PollForMaster:
                    if (mine)
                        Send(MsFrame.ReplyToPollForMaster, f.Source);
                    break;
                case MsFrame.TestRequest:
                    if (mine)
                        Send(MsFrame.TestResponse, f.Source, f.Data);
                    break;
                case MsFrame.DataNotExpectingReply:
                case MsFrame.DataExpectingReply:
                    byte[] reply = device.Handle(f.Data, 0, f.Data.Length, out bool isIAm);
                    // When a request gets no reply, Reply Postponed is sent, but unlike a station
                    // of the standard this one never sends the answer later, because nothing is
                    // queued for that request.
                    if (mine && f.Type == MsFrame.DataExpectingReply)
                    {
                        // Answer Data Request: the reply is ready at once
                        if (reply != null)
                            Send(MsFrame.DataNotExpectingReply, f.Source, reply);
                        else
                            Send(MsFrame.ReplyPostponed, f.Source);
                    }
                    else if (reply != null)                 // an I-Am goes out with the token
                        outbox.Enqueue(new MsFrame(MsFrame.DataNotExpectingReply, isIAm ? MsFrame.Broadcast : f.Source, TS, reply));
                    break;
            }
        }

        /// <summary>A frame with a bad CRC, or one cut short.</summary>
        public void OnBadFrame()
        {
            if (state == State.PollForMaster)
                PollDone();
            else if (state != State.SoleMaster)
                state = State.Idle;
        }

        /// <summary>Called on every turn of the main loop with the line's silence in ms.</summary>
        public void Tick(double silence)
        {
            switch (state)
            {
                case State.Idle:
                    if (silence >= Tno_token)
                        state = State.NoToken;              // LostToken
                    break;
                case State.NoToken:
                    if (silence >= Tno_token + Tslot * TS)
                    {
                        log("station " + TS + ": generates the token");
                        PS = Next(TS);                      // GenerateToken
                        Send(MsFrame.PollForMaster, PS);
                        SetNext(TS);
                        tokenCount = 0;
                        retryCount = 0;
                        state = State.PollForMaster;
                    }
                    break;
                case State.PassToken:
                    if (silence < Tusage_timeout)
                        break;
                    if (retryCount < Nretry_token)
                    {
                        retryCount++;                       // RetrySendToken
                        Send(MsFrame.Token, NS);
                    }
                    else
                    {
                        PS = Next(NS);                      // FindNewSuccessor
                        Send(MsFrame.PollForMaster, PS);
                        SetNext(TS);
                        retryCount = 0;
                        tokenCount = 0;
                        state = State.PollForMaster;
                    }
                    break;
                case State.PollForMaster:
                    if (silence >= Tusage_timeout)
                        PollDone();
                    break;
                case State.SoleMaster:
                    UseToken();
                    break;
            }
        }

        /// <summary>No reply to a Poll For Master.</summary>
        void PollDone()
        {
            if (soleMaster)
                state = State.SoleMaster;
            else if (NS != TS)
            {
                Send(MsFrame.Token, NS);                    // DoneWithPFM
                retryCount = 0;
                state = State.PassToken;
            }
            else if (Next(PS) != TS)
            {
                PS = Next(PS);                              // SendNextPFM
                Send(MsFrame.PollForMaster, PS);
                retryCount = 0;
            }
            else
            {
                log("station " + TS + ": sole master");
                soleMaster = true;                          // DeclareSoleMaster
                state = State.SoleMaster;
            }
        }

        /// <summary>Use Token (Nmax_info_frames 1), then Done With Token.</summary>
        void UseToken()
        {
            if (outbox.Count > 0)
                line.Send(this, outbox.Dequeue());

            if (!soleMaster && NS == TS)
            {
                PS = Next(TS);                              // NextStationUnknown
                Send(MsFrame.PollForMaster, PS);
                retryCount = 0;
                state = State.PollForMaster;
            }
            else if (tokenCount < Npoll - 1)
            {
                tokenCount++;
                if (soleMaster && NS != Next(TS))
                    state = State.SoleMaster;               // SoleMaster: keep the token
                else
                {
                    Send(MsFrame.Token, NS);                // SendToken
                    retryCount = 0;
                    state = State.PassToken;
                }
            }
            else if (Next(PS) != NS)
            {
                PS = Next(PS);                              // SendMaintenancePFM
                Send(MsFrame.PollForMaster, PS);
                retryCount = 0;
                state = State.PollForMaster;
            }
            else if (!soleMaster)
            {
                PS = TS;                                    // ResetMaintenancePFM
                Send(MsFrame.Token, NS);
                retryCount = 0;
                tokenCount = 1;
                state = State.PassToken;
            }
            else
            {
                PS = Next(NS);                              // SoleMasterRestartMaintenancePFM
                Send(MsFrame.PollForMaster, PS);
                SetNext(TS);
                retryCount = 0;
                tokenCount = 1;
                state = State.PollForMaster;
            }
        }
    }

    public static class Program
    {
        const string Usage = "usage: MSTPDevice.exe [--max-master N] TTY BAUD STATION DEVICE.txt [STATION DEVICE.txt ...]";

        public static int Main(string[] args)
        {
            var rest = new List<string>(args);
            byte maxMaster = 127;
            if (rest.Count >= 2 && rest[0] == "--max-master")
            {
                maxMaster = byte.Parse(rest[1]);
                rest.RemoveRange(0, 2);
            }
            if (rest.Count < 4 || rest.Count % 2 != 0 || maxMaster > 127)
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }
            Action<string> log = s => { Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff ") + s); Console.Out.Flush(); };

            MstpLine line;
            var stations = new List<Station>();
            try
            {
                line = new MstpLine(rest[0], int.Parse(rest[1]));
                for (int i = 2; i < rest.Count; i += 2)
                {
                    byte ts = byte.Parse(rest[i]);
                    if (ts > maxMaster)
                        throw new ArgumentException("station " + ts + " is above max master " + maxMaster);
                    var dev = new Responder(DeviceData.Load(rest[i + 1])) { Log = log };
                    stations.Add(new Station(ts, maxMaster, dev, line, log));
                    log(dev.Dev.Name + ": device " + dev.Dev.Instance + ", " + dev.Dev.Objects.Count + " objects, MS/TP station " + ts);
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message);
                return 1;
            }
            log("MS/TP on " + rest[0] + " at " + rest[1] + " baud, max master " + maxMaster);

            Action<MsFrame> heard = f => { foreach (Station s in stations) s.OnFrame(f); };
            Action bad = () => { foreach (Station s in stations) s.OnBadFrame(); };
            while (true)
            {
                line.Receive(heard, bad);
                Deliver(line, stations);
                foreach (Station s in stations)
                {
                    s.Tick(line.Silence);
                    Deliver(line, stations);
                }
            }
        }

        /// <summary>Hands the frames the hosted stations sent to the other hosted stations.</summary>
        static void Deliver(MstpLine line, List<Station> stations)
        {
            while (line.Local.Count > 0)
            {
                var sent = line.Local.Dequeue();
                foreach (Station s in stations)
                    if (s != sent.Key)
                        s.OnFrame(sent.Value);
            }
        }
    }
}
