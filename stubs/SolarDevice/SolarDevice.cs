// Stand-in for the solar charge controller, a device that is not rebuilt here: it plays the
// controller's side of the serial protocol written in src/FormParams.cs, from state held in
// memory, so that the program's jobs can run against a pseudo-terminal. It keeps a 9600 baud
// line's pace, which a pseudo-terminal does not.
// Usage: SolarDevice.exe PORT [MODEL]
using System;
using System.Diagnostics;
using System.IO.Ports;
using System.Text;
using System.Threading;

namespace SolarDevice
{
    class Program
    {
        // Params per 12 V as FormParams.param holds them: SLA 14.0/13.7/13.7 V, 60 and 255
        // minutes, load off 10.5 V and on 12.0 V, coefficient 30, 18:00 on, 06:30 off, load
        // mode Auto.
        static readonly int[] Defaults = { 140, 137, 137, 4, 17, 105, 120, 30, 18, 0, 6, 30, 0b01000 };

        // A char is 10 bits on the line: start, 8 data and stop.
        static readonly long CharTicks = TimeSpan.TicksPerSecond * 10 / 9600;

        static SerialPort port;
        static int[] param = new int[14];
        static TimeSpan clockOffset = TimeSpan.Zero;
        static int ampHours = 1235;     // tenths
        static int kiloWattHours = 307; // tenths

        // Each command with its whole length: header, payload, checksum and NUL where it has them.
        static readonly string[] Names = { "pc.solar.req", "pc.solar.getparams", "pc.solar.param.set",
            "pc.solar.time.set", "pc.solar.en.cnt.clr", "pc.solar.default.set" };
        static readonly int[] Lengths = { 12, 18, 18 + 13 + 3, 17 + 6 + 3, 19, 20 };

        static void Main(string[] args)
        {
            Array.Copy(Defaults, param, Defaults.Length);
            param[13] = args.Length > 1 ? int.Parse(args[1]) : 0;
            port = new SerialPort(args[0], 9600, Parity.None, 8, StopBits.One);
            port.Open();
            StringBuilder input = new StringBuilder();
            byte[] buffer = new byte[256];
            while (true)
            {
                int count = port.Read(buffer, 0, buffer.Length);
                for (int i = 0; i < count; i++)
                    input.Append((char)buffer[i]);
                Dispatch(input);
            }
        }

        // Answers every whole command at the start of input; keeps a command still coming in and
        // drops a char that begins none.
        static void Dispatch(StringBuilder input)
        {
            while (input.Length > 0)
            {
                string text = input.ToString();
                int command = -1;
                bool partial = false;
                for (int i = 0; i < Names.Length; i++)
                {
                    if (text.StartsWith(Names[i]))
                    {
                        command = i;
                        partial = text.Length < Lengths[i];
                    }
                    else if (Names[i].StartsWith(text))
                        partial = true;
                }
                if (partial)
                    return;
                if (command < 0)
                {
                    input.Remove(0, 1);
                    continue;
                }
                input.Remove(0, Lengths[command]);
                Send(Answer(command, text), Lengths[command]);
            }
        }

        static string Answer(int command, string frame)
        {
            switch (command)
            {
                case 0:
                    return "solar.pc.ack";
                case 1:
                    return SendParams();
                case 2:
                    if (!ChecksumMatches(frame, 18, 13))
                        return "solar.pc.sum.err";
                    for (int i = 0; i < 13; i++)
                        param[i] = Decode(i, frame[18 + i]);
                    return "solar.pc.sum.ok";
                case 3:
                    if (!ChecksumMatches(frame, 17, 6))
                        return "solar.pc.time.err";
                    DateTime set = new DateTime(frame[17] + 1999, frame[18] - 1, frame[19] - 1,
                        frame[20] - 1, frame[21] - 1, frame[22] - 1);
                    clockOffset = set - DateTime.Now;
                    return "solar.pc.time.ok";
                case 4:
                    ampHours = 0;
                    kiloWattHours = 0;
                    return "solar.pc.en.cnt.ok";
                default:
                    Array.Copy(Defaults, param, Defaults.Length);
                    return "solar.pc.default.ok";
            }
        }

        // Fields 0, 1, 2, 5 and 6 are voltages in tenths, sent minus 79; all others plus one.
        static bool IsVoltage(int index)
        {
            return index < 3 || index == 5 || index == 6;
        }

        static int Decode(int index, char sent)
        {
            return IsVoltage(index) ? sent + 79 : sent - 1;
        }

        static string SendParams()
        {
            StringBuilder payload = new StringBuilder();
            for (int i = 0; i < 14; i++)
                payload.Append((char)(IsVoltage(i) ? param[i] - 79 : param[i] + 1));
            DateTime now = DateTime.Now + clockOffset;
            payload.Append((char)(now.Year - 1999));
            foreach (int field in new[] { now.Month, now.Day, now.Hour, now.Minute, now.Second })
                payload.Append((char)(field + 1));
            foreach (int counter in new[] { ampHours, kiloWattHours })
            {
                payload.Append((char)(counter / 100 + 1));
                payload.Append((char)(counter % 100 + 1));
            }
            string text = payload.ToString();
            return "solar.pc.sendparams." + text + Checksum(text, 0, text.Length);
        }

        // The payload sum, sent as hundreds plus one and remainder plus one.
        static string Checksum(string text, int start, int count)
        {
            int sum = 0;
            for (int i = start; i < start + count; i++)
                sum += text[i];
            return "" + (char)(sum / 100 + 1) + (char)(sum % 100 + 1);
        }

        static bool ChecksumMatches(string frame, int start, int count)
        {
            return frame.Substring(start + count, 2) == Checksum(frame, start, count);
        }

        // Sends the answer as the line delivers it: after the request's own time on the wire, one
        // char at a time.
        static void Send(string answer, int requestLength)
        {
            Stopwatch wire = Stopwatch.StartNew();
            for (int i = 0; i < answer.Length; i++)
            {
                while (wire.Elapsed.Ticks < CharTicks * (requestLength + i + 1))
                    Thread.Sleep(0);
                port.Write(new[] { (byte)answer[i] }, 0, 1);
            }
        }
    }
}
