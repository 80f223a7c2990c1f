/*
 * Backs a settings dialog that talks to a solar charge controller over the serial port shared
 * through DeviceHandler.ComPort, using short ASCII commands whose numeric fields are sent as
 * single offset characters. Connecting or reading fills the int array param from the device's
 * reply and pushes those values into the controls. User edits go back into param through the
 * ValueChanged, TextChanged, CheckedChanged and SelectedIndexChanged handlers, and Write sends
 * param to the device. Each exchange writes a command and then busy-waits on the static cont flag
 * until a one-shot System.Timers.Timer clears it. Only after that does it read whatever bytes have
 * arrived. Mult scales every voltage and the temperature value for 12, 24 or 48 V systems, while
 * param always stays at the 12 V scale.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Globalization;
using System.Timers;
using _18400;

namespace _18400
{
    public partial class FormParams : Form
    {
        /// <summary>
        /// Shares the port object held by DeviceHandler, so an open, close or setting change here
        /// is the same port seen there.
        /// </summary>
        public SerialPort ComPort = DeviceHandler.ComPort;
        /// <summary>
        /// A fresh one-shot timer is created for each exchange and stored here. Its only job is to
        /// clear cont when it elapses.
        /// </summary>
        private static System.Timers.Timer aTimer;
        /// <summary>
        /// The timer thread clears this flag and the UI thread spins on it. It is volatile so the
        /// spinning loop reads the changed value and does not keep a cached copy.
        /// </summary>
        private static volatile bool cont = true;
        DateTime dt = DateTime.Now;
        /// <summary>
        /// Index map: 0 to 2 are stage voltages times 10 at 12 V scale, 3 and 4 are stage lengths
        /// divided by 15, and 5 and 6 are load off and on voltages times 10. Index 7 is the
        /// temperature value, 8 to 11 are the load on and off hours and minutes, 12 holds the
        /// profile bits 0 to 2 and the load mode bits 3 and 4, and 13 is the model code.
        /// </summary>
        int[] param = new int[14];  // Paraméterek tárolása
        /// <summary>
        /// Voltage multiplier of 1, 2 or 4. A displayed value divided by Mult gives the 12 V scale
        /// value stored in param, so 28.4 V with Mult 2 stores 142.
        /// </summary>
        int Mult = 1;

        public FormParams()
        {
            // Fixes the UI culture for this thread before the controls are built.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
            InitializeComponent();
            cmbPortName.Items.Add("Auto");
            // "Auto" stays first and the real port names follow it in numeric order.
            cmbPortName.Items.AddRange(OrderedPortNames());
            cmbPortName.Text = "Auto";
            // Must run before ReadFromDevice, because the reply handling relies on the ranges and
            // increments set here.
            InitDefaultVals();

            // When the shared port was already opened elsewhere, the form enables its controls and
            // loads the device values at once, with no need to press Connect.
            if (DeviceHandler.ComPort.IsOpen)
            {
                SetAllControls(true);
                ReadFromDevice();
            }
            else
            {
                ConsoleBox.Text = "A connection to the device has not been initialized yet.";
            }

        }


        // ---------------------------- privát methodok ---------------------------

        /**
        * PCSide kezdő értékei.
        */
        void InitDefaultVals()
        {
            // Starting ranges are the 12 V ones. Each Value is set only after its Minimum and
            // Maximum, so the assignment lands inside the range.
            nudST1V.DecimalPlaces = 1;
            nudST1V.Increment = 0.1M;
            nudST1V.Minimum = 13.5M;
            nudST1V.Maximum = 15.0M;
            nudST1V.Value = nudST1V.Minimum;

            nudST2V.DecimalPlaces = 1;
            nudST2V.Increment = 0.1M;
            nudST2V.Minimum = 13.0M;
            nudST2V.Maximum = 14.5M;
            nudST2V.Value = nudST2V.Minimum;

            nudST3V.DecimalPlaces = 1;
            nudST3V.Increment = 0.1M;
            nudST3V.Minimum = 13.0M;
            nudST3V.Maximum = 14.5M;
            nudST3V.Value = nudST3V.Minimum;

            // Stage lengths step by 15 because the device stores each length as a count of 15-unit
            // steps.
            nudST1L.Increment = 15M;
            nudST1L.Value = 0M;

            nudST2L.Increment = 15M;
            nudST2L.Value = 0M;

            nudST1V.BackColor = System.Drawing.Color.White;
            nudST2V.BackColor = System.Drawing.Color.White;
            nudST3V.BackColor = System.Drawing.Color.White;
            nudST1L.BackColor = System.Drawing.Color.White;
            nudST2L.BackColor = System.Drawing.Color.White;

            // LoadOff and LoadOn start with Minimum 0. Their ValueChanged handlers treat a zero
            // Minimum as a cue to skip storing, and a successful read later raises it to 10 or 11
            // times Mult.
            nudLoadOff.DecimalPlaces = 1;
            nudLoadOff.Increment = 0.1M;
            nudLoadOff.Minimum = 0.0M;
            nudLoadOff.Maximum = 11.0M;
            nudLoadOff.Value = nudLoadOff.Minimum;

            nudLoadOn.DecimalPlaces = 1;
            nudLoadOn.Increment = 0.1M;
            nudLoadOn.Minimum = 0.0M;
            nudLoadOn.Maximum = 12.5M;
            nudLoadOn.Value = nudLoadOn.Minimum;

            nudTemp.Increment = 5M;
            nudTemp.Minimum = 25;
            nudTemp.Maximum = 35;
            nudTemp.Value = nudTemp.Minimum;

            nudLoadOff.BackColor = System.Drawing.Color.White;
            nudLoadOn.BackColor = System.Drawing.Color.White;
            nudTemp.BackColor = System.Drawing.Color.White;
        }

        private void Form2_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Runs on a timer thread. It only clears cont, which releases whichever busy-wait loop the
        /// UI thread is in.
        /// </summary>
        private static void OnTimedEvent(Object source, ElapsedEventArgs e)
        {
            cont = false;
        }

        /// <summary>
        /// Returns what has arrived, or "" when nothing has. Under Mono, ReadExisting() waits for
        /// a byte when none is there.
        /// </summary>
        private string ReadArrived()
        {
            return ComPort.BytesToRead > 0 ? ComPort.ReadExisting() : "";
        }

        /**
         * Kiválasztott soros port megnyitása, adat olvasása.
         */
        private void btnCon_Click(object sender, EventArgs e)
        {
            // After an attempt on a named port, cont tells the two failures apart. It is still
            // true when Open failed and no timer was started, and false when the port opened but
            // the 200 ms wait ran out.
            bool success = false;

            if (!ComPort.IsOpen) //nem csatlakoztunk még egyáltalán ehhez a rendszerhez
            {
                ConsoleBox.Text += "Connecting... ";

                if (cmbPortName.Text == "Auto")
                {
                    // Auto mode tries each port in the order GetPortNames returns them and stops
                    // at the first one that answers. TryToConnect closes each port that stays
                    // silent before the next one is tried.
                    foreach (string port in SerialPort.GetPortNames())
                    {
                        success = TryToConnect(port);
                        if (success)
                            break;
                    }

                    if (!success)
                    {
                        ConsoleBox.Text += "No device detected.\r\n";
                    }
                }
                else
                {
                    success = TryToConnect(cmbPortName.Text);
                    if (!success)
                    {
                        if (cont == true)
                        {
                            // Stops any timer left from an earlier exchange so it cannot clear
                            // cont later.
                            aTimer?.Stop();
                            ConsoleBox.Text += cmbPortName.Text + " can't be opened.\r\n";
                        }
                        else
                        {
                            ConsoleBox.Text += "No response from " + cmbPortName.Text + ". Port closed.\r\n";
                        }
                    }
                }
            }
            else    //már csatlakoztunk ehhez a rendszerhez
            {
                // Closing returns the form to its disconnected state. groupBox2 is disabled on its
                // own because SetAllControls does not touch it.
                ComPort.Close();
                ConsoleBox.Text += ComPort.PortName + " closed.\r\n";
                btnCon.Text = "Connect";
                SetAllControls(false);
                groupBox2.Enabled = false;
            }
        }

        private string[] OrderedPortNames()
        {
            // Sorts by the number after the first three characters, so "COM10" gets key 10 and
            // comes after "COM2". Names of three characters or fewer, and names whose tail is not
            // numeric, get key 0 and keep their relative order because OrderBy is stable.
            return SerialPort.GetPortNames().OrderBy(a => a.Length > 3 && int.TryParse(a.Substring(3), out int num) ? num : 0).ToArray();
        }

        private bool TryToConnect(string port)
        {
            // Starts as null. Appending a string to null yields that string, so Contains works
            // from the first pass.
            string serialports = null;

            // The port settings are applied before Open, and only while the port is closed.
            // btnCon_Click calls this only in that state.
            ComPort.PortName = port;
            ComPort.BaudRate = 9600;
            ComPort.DataBits = 8;
            ComPort.StopBits = StopBits.One;
            ComPort.Parity = Parity.None;

            // Reset before Open so that, if Open throws, cont stays true and the caller can report
            // that the port could not be opened.
            cont = true;

            try
            {
                ComPort.Open();
            }
            catch (Exception)
            { }

            if (ComPort.IsOpen)
            {
                // Handshake request. The loop below accepts the port only if "solar.pc.ack" comes
                // back.
                ComPort.Write("pc.solar.req");

                aTimer = new System.Timers.Timer(200);
                aTimer.Elapsed += new ElapsedEventHandler(OnTimedEvent);
                aTimer.AutoReset = false;
                aTimer.Start();

                // Exits only on the acknowledgment or when the 200 ms timer clears cont. Reads are
                // polled, so the reply may arrive in pieces; Contains sees all of them joined.
                while (cont)
                {
                    serialports += ReadArrived();
                    if (serialports.Contains("solar.pc.ack"))
                    {
                        ConsoleBox.Text += "Device found on " + port + ".\r\n";
                        btnCon.Text = "Disconnect";
                        aTimer.Stop();
                        cont = false;
                        SetAllControls(true);
                        // A found device is read at once, so the controls show its stored
                        // settings.
                        ReadFromDevice();
                        return true;
                    }
                }
                // A port that stays silent is closed, so the next candidate can reuse the same
                // SerialPort object.
                ComPort.Close();
                return false;
            }
            else
                return false;
        }


        /**
         * Paraméterek olvasása a board-ról.
         */
        private void btnRead_Click(object sender, EventArgs e)
        {
            ReadFromDevice();
        }

        private void ReadFromDevice()
        {
            // Running sum used to check the reply. It should end at exactly zero once the two
            // checksum characters are subtracted.
            int chksum = 0;     //checksum for receive string
            String rec_string = null;
            cont = true;
            bool error = false;

            // Drops leftover bytes, such as the handshake acknowledgment, so the length check
            // below sees only this reply.
            ComPort.DiscardInBuffer();

            if (ComPort.IsOpen)
            {
                ComPort.Write("pc.solar.getparams");
            }

            aTimer = new System.Timers.Timer(200);
            aTimer.Elapsed += new ElapsedEventHandler(OnTimedEvent);
            aTimer.AutoReset = false;
            aTimer.Start();

            // Waits the full 200 ms regardless of when the reply arrives. At 9600 baud the request
            // and the 46-char reply take about 67 ms on the wire. A reply longer in coming is
            // missed and the length check rejects it.
            while (cont) { }

            // Releases the timer once it has fired.
            aTimer.Close();

            rec_string = ReadArrived();

            ConsoleBox.Text += "Read: ";

            // The expected layout is a 20-character prefix, 14 parameter characters at 20 to 33,
            // and date and time at 34 to 39. Counters follow at 40 to 43, then two checksum
            // characters at 44 and 45, for 46 in all. A reply of any other length gets "Read: "
            // with nothing after it.
            if (rec_string.Length == (20 + 25 + 1) && rec_string.Contains("solar.pc.sendparams."))
            {
                chksum = 0;
                // Sums the 24 data characters at 20 to 43, covering the parameters, date, time and
                // counters.
                for (int i = 20; i < (25 + 19); i++)
                {
                    chksum += rec_string[i];
                }
                // The checksum arrives as hundreds+1 and remainder+1. A sum of 1234 comes as
                // characters 13 and 35, giving 1234 - 12*100 - 34 = 0.
                chksum -= (rec_string[44] - 1) * 100;
                chksum -= (rec_string[45] - 1);

                if (chksum == 0)
                {
                    // Decodes the 14 parameter characters. Voltage fields 0, 1, 2, 5 and 6 get 79
                    // added, so character 61 becomes 140, which is 14.0 V. The rest get 1
                    // subtracted, so character 7 becomes 6.
                    for (int i = 0; i < 14; i++)
                    {
                        param[i] = rec_string[i + 20];
                        if (i < 3 || i == 5 || i == 6)
                        {
                            param[i] += 79;
                        }
                        else
                        {
                            param[i] -= 1;

                        }
                    }

                    // FillProfileParams returns true on a range error. Every later check can only
                    // set error, never clear it.
                    error = FillProfileParams();
                    // The load values are scaled with the Mult in effect before this reply.
                    // Raising the Minimum here also turns on storing in the LoadOff and LoadOn
                    // handlers, which skip while Minimum is 0.
                    if (param[5] <= 110)
                    {
                        nudLoadOff.Value = ((decimal)param[5]) / 10 * Mult;
                        nudLoadOff.Minimum = 10.0M * Mult;
                    }
                    else
                        error = true;
                    if (param[6] >= 110 && param[6] <= 125)
                    {
                        nudLoadOn.Value = ((decimal)param[6]) / 10 * Mult;
                        nudLoadOn.Minimum = 11.0M * Mult;
                    }
                    else
                        error = true;
                    if (param[7] == 25 || param[7] == 30 || param[7] == 35)
                    {
                        nudTemp.Value = param[7] * Mult;
                        nudTemp.Minimum = 25 * Mult;
                    }
                    else
                        error = true;
                    // Each display_time call sets a text box, which runs tbtime_TextChanged and
                    // writes the value back into param[8] to param[11].
                    if (param[8] < 25)
                        display_time(tbOnHr, param[8]);
                    else
                        error = true;
                    if (param[9] < 60)
                        display_time(tbOnMin, param[9]);
                    else
                        error = true;
                    if (param[10] < 25)
                        display_time(tbOffHr, param[10]);
                    else
                        error = true;
                    if (param[11] < 60)
                        display_time(tbOffMin, param[11]);
                    else
                        error = true;
                    if (error)
                    {
                        ConsoleBox.Text += "Parameter read error.\r\n";
                    }

                    // Clearing every button first makes the check below raise CheckedChanged even
                    // when the same profile was selected before. That handler then loads the
                    // preset or user values and rewrites the low bits of param[12].
                    radioButton1.Checked = false;
                    radioButton2.Checked = false;
                    radioButton3.Checked = false;
                    radioButton4.Checked = false;
                    radioButton5.Checked = false;

                    cmbLoad.Items.Clear();
                    cmbLoad.Items.Add("N/A");
                    cmbLoad.Items.Add("Auto");
                    cmbLoad.Items.Add("D/N");
                    // When bit 6 of the model byte is set, the bit is removed from param[13]
                    // before the model switch below and "Time" is not offered. If the device then
                    // reports load mode 0b11, SelectedItem "Time" matches no item.
                    if ((param[13] & 0b1000000) != 0)
                        param[13] -= 0b1000000;
                    else
                        cmbLoad.Items.Add("Time");

                    // Time fields are locked by default and unlocked only when the load mode
                    // decodes to Time.
                    tbOnHr.ReadOnly = true;
                    tbOnMin.ReadOnly = true;
                    tbOffHr.ReadOnly = true;
                    tbOffMin.ReadOnly = true;

                    // Bits 0 to 2 of param[12] select the profile: 000 SLA, 001 GEL, 010 AGM, 011
                    // LiFePO4, 100 user defined. Other codes leave every button unchecked.
                    switch (param[12] & 0b00000111)
                    {
                        case 0b000: radioButton1.Checked = true;
                            break;
                        case 0b001: radioButton2.Checked = true;
                            break;
                        case 0b010: radioButton3.Checked = true;
                            break;
                        case 0b011: radioButton4.Checked = true;
                            break;
                        case 0b100:

                            radioButton5.Checked = true;
                            // Only the user-defined profile lets the stage voltages and lengths be
                            // edited.
                            groupBox2.Enabled = true;
                            break;
                    }
                    // Bits 3 and 4 of param[12] give the load mode. Setting SelectedItem runs
                    // cmbLoad_SelectedIndexChanged, which writes the same bits back into
                    // param[12].
                    switch ((param[12] >> 3) & 0b00000011)
                    {
                        case 0b00: cmbLoad.SelectedItem = "N/A";
                            break;
                        case 0b01: cmbLoad.SelectedItem = "Auto";
                            break;
                        case 0b10: cmbLoad.SelectedItem = "D/N";
                            break;
                        case 0b11: cmbLoad.SelectedItem = "Time";
                            tbOnHr.ReadOnly = false;
                            tbOnMin.ReadOnly = false;
                            tbOffHr.ReadOnly = false;
                            tbOffMin.ReadOnly = false;
                            break;
                    }
                    cmbSysVolt.Items.Clear();
                    // The model code sets which system voltages are offered. Setting SelectedItem
                    // runs cmbSysVolt_SelectedIndexChanged, which rescales the controls.
                    // Single-voltage models then lock the combo, even though SetAllControls
                    // enabled it. Code 3 and codes not listed leave the combo empty and Mult
                    // unchanged.
                    switch (param[13])
                    {
                        case 0: //12V or 24V model
                            cmbSysVolt.Items.Add("12V");
                            cmbSysVolt.Items.Add("24V");
                            cmbSysVolt.SelectedItem = "12V";
                            Mult = 1;
                            break;
                        case 1: //12V only model
                            cmbSysVolt.Items.Add("12V");
                            cmbSysVolt.SelectedItem = "12V";
                            cmbSysVolt.Enabled = false;
                            Mult = 1;
                            break;
                        case 2: //24V only model
                            cmbSysVolt.Items.Add("24V");
                            cmbSysVolt.SelectedItem = "24V";
                            cmbSysVolt.Enabled = false;
                            Mult = 2;
                            break;
                        case 4: //48V only model
                            cmbSysVolt.Items.Add("48V");
                            cmbSysVolt.SelectedItem = "48V";
                            cmbSysVolt.Enabled = false;
                            Mult = 4;
                            break;
                        case 32:    //48V only model
                            cmbSysVolt.Items.Add("48V");
                            cmbSysVolt.SelectedItem = "48V";
                            cmbSysVolt.Enabled = false;
                            Mult = 4;
                            break;
                        case 3:
                            break;
                    }

                    // Date bytes are year-1999, month+1 and day+1, so a month byte of 8 shows as
                    // "07". The same +1 offset applies to hour, minute and second.
                    tbDate.Text = (rec_string[34] + 1999) + ".";
                    if ((rec_string[35] - 1) < 10) tbDate.Text += "0";
                    tbDate.Text += (rec_string[35] - 1) + ".";
                    if ((rec_string[36] - 1) < 10) tbDate.Text += "0";
                    tbDate.Text += (rec_string[36] - 1) + ".";

                    tbTime.Text = null;
                    if ((rec_string[37] - 1) < 10) tbTime.Text += "0";
                    tbTime.Text += (rec_string[37] - 1) + ":";
                    if ((rec_string[38] - 1) < 10) tbTime.Text += "0";
                    tbTime.Text += (rec_string[38] - 1) + ":";
                    if ((rec_string[39] - 1) < 10) tbTime.Text += "0";
                    tbTime.Text += (rec_string[39] - 1);

                    // Each counter is two bytes, both offset by 1, giving tenths as high*10 plus
                    // low. Bytes 13 and 46 give 12*10 + 45/10 = 124 with remainder 5, shown as
                    // "124.5".
                    tbAh.Text = ((rec_string[40] - 1) * 10 + (rec_string[41] - 1) / 10) + "." + ((rec_string[41] - 1) % 10);
                    tbkWh.Text = ((rec_string[42] - 1) * 10 + (rec_string[43] - 1) / 10) + "." + ((rec_string[43] - 1) % 10);
                    ConsoleBox.Text += "Parameter read successful.\r\n";
                }
                else
                {
                    ConsoleBox.Text += "Parameter read chksum error.\r\n";
                }
            }
        }

        /**
         * Paraméterek beállítása a boardon.
         */
        private void btnWrite_Click(object sender, EventArgs e)
        {
            // Checksum over the 13 parameter characters that follow the 18-character command
            // prefix.
            int chksum = 0;     //checksum for transmit string
            int i;
            String send_string = null;          //transmit string
            String rec_string = null;
            cont = true;

            send_string = "pc.solar.param.set";

            // Encodes param[0] to param[12] with the inverse of the read offsets, so param[5] =
            // 108 becomes character 29. param[13], the model code, is not sent.
            for (i = 0; i < 13; i++)
            {
                if (i < 3 || i == 5 || i == 6)
                {
                    send_string += (char)(param[i] - 79);
                }
                else
                {
                    send_string += (char)(param[i] + 1);

                }
            }

            // Indices 18 to 30 are the parameter characters only, because "pc.solar.param.set" is
            // 18 characters long.
            for (i = 18; i < (31); i++)
            {
                chksum += send_string[i];
            }
            // Same hundreds/remainder split as the read check, each part plus 1. A sum of 987 is
            // sent as characters 10 and 88.
            send_string += (char)((chksum / 100) + 1);
            send_string += (char)((chksum % 100) + 1);
            send_string += '\0';
            ComPort.Write(send_string);

            ConsoleBox.Text += "Write: ";

            cont = true;
            // Waits a fixed 2 s before looking at the reply. If neither the ok nor the err string
            // arrived, only "Write: " is shown.
            aTimer = new System.Timers.Timer(2000);
            aTimer.Elapsed += new ElapsedEventHandler(OnTimedEvent);
            aTimer.AutoReset = false;
            aTimer.Start();

            while (cont) { }

            aTimer.Close();

            rec_string = ReadArrived();

            if (rec_string.Contains("solar.pc.sum.ok"))
                ConsoleBox.Text += "Parameter write successful.\r\n";
            else if (rec_string.Contains("solar.pc.sum.err"))
                ConsoleBox.Text += "Parameter write error.\r\n";
        }

        /// <summary>
        /// Runs for the button being unchecked as well as the one being checked, so the rb.Checked
        /// test limits the work to the newly selected profile.
        /// </summary>
        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            bool error = false;

            if (rb.Checked == true)
            {
                // Clears the three profile bits. SLA then leaves them at 000, and the other
                // profiles OR in their own code.
                param[12] = param[12] & 0b11111000; // selected profile
                if (rb.Name == "radioButton5")
                {
                    groupBox2.Enabled = true;
                    // For the user profile the controls are refilled from param, which holds the
                    // last values read or edited.
                    error = FillProfileParams();
                    param[12] |= 0b100; // profile user defined
                    if (error)
                    {
                        ConsoleBox.Text += "error\r\n";
                    }
                }
                else
                {
                    // The limits are reset before the preset is applied, because user edits may
                    // have narrowed them and would otherwise reject the preset. The presets change
                    // only the display. param[0] to param[4] keep their previous contents, since
                    // the stage handlers store only on focus or while radioButton5 is checked.
                    groupBox2.Enabled = false;
                    nudST1V.Minimum = 13.5M * Mult;
                    nudST1V.Maximum = 15.0M * Mult;
                    nudST2V.Minimum = 13.0M * Mult;
                    nudST2V.Maximum = 14.5M * Mult;
                    nudST3V.Minimum = 13.0M * Mult;
                    nudST3V.Maximum = 14.5M * Mult;
                    if (rb.Name == "radioButton1")
                    {
                        nudST1V.Value = 14.0M * Mult;
                        nudST2V.Value = 13.7M * Mult;
                        nudST3V.Value = 13.7M * Mult;
                        nudST1L.Value = 60;
                        nudST2L.Value = 255;
                    }
                    else if (rb.Name == "radioButton2")
                    {
                        nudST1V.Value = 14.1M * Mult;
                        nudST2V.Value = 13.7M * Mult;
                        nudST3V.Value = 13.7M * Mult;
                        nudST1L.Value = 90;
                        nudST2L.Value = 255;
                        param[12] |= 0b001; // profile select GEL
                    }
                    else if (rb.Name == "radioButton3")
                    {
                        nudST1V.Value = 14.7M * Mult;
                        nudST2V.Value = 13.8M * Mult;
                        nudST3V.Value = 13.8M * Mult;
                        nudST1L.Value = 60;
                        nudST2L.Value = 255;
                        param[12] |= 0b010; // profile select AGM
                    }
                    else if (rb.Name == "radioButton4")
                    {
                        nudST1V.Value = 14.2M * Mult;
                        nudST2V.Value = 13.8M * Mult;
                        nudST3V.Value = 13.8M * Mult;
                        nudST1L.Value = 60;
                        nudST2L.Value = 255;
                        param[12] |= 0b011; // profile select LiFePO4
                    }
                }
            }
        }

        /// <summary>
        /// Stores only when the user is editing this control, so values set by code from presets,
        /// reads or rescaling do not overwrite param.
        /// </summary>
        private void nudST1V_ValueChanged(object sender, EventArgs e)
        {
            if (nudST1V.Focused == true)
            {
                // Converts to the 12 V scale in tenths, so 28.4 with Mult 2 gives 142.
                param[0] = (int)(nudST1V.Value * 10 / Mult);
                // Keeps stage 2 at or below stage 1 by capping nudST2V at nudST1V, but never above
                // the normal 14.5*Mult ceiling.
                if (nudST1V.Value < 14.5M * Mult)
                    nudST2V.Maximum = nudST1V.Value;
                else
                    nudST2V.Maximum = 14.5M * Mult;
            }
        }

        private void nudST2V_ValueChanged(object sender, EventArgs e)
        {
            if (nudST2V.Focused == true)
            {
                param[1] = (int)(nudST2V.Value * 10 / Mult);
                // Stage 2 becomes the floor for stage 1 and the ceiling for stage 3, which keeps
                // the order stage1 >= stage2 >= stage3.
                nudST1V.Minimum = nudST2V.Value;
                nudST3V.Maximum = nudST2V.Value;
            }
        }

        private void nudST3V_ValueChanged(object sender, EventArgs e)
        {
            if (nudST3V.Focused == true)
            {
                param[2] = (int)(nudST3V.Value * 10 / Mult);
                // Stage 3 becomes the floor for stage 2, which completes the ordering kept by the
                // other two handlers.
                nudST2V.Minimum = nudST3V.Value;
            }
        }

        private void nudST1L_ValueChanged(object sender, EventArgs e)
        {
            if (radioButton5.Checked == true)
            {
                // Stored as a count of 15-unit steps, so 90 becomes 6. Changes while a preset
                // profile is selected are not stored.
                param[3] = (int)(nudST1L.Value / 15);
            }
        }
        private void nudST2L_ValueChanged(object sender, EventArgs e)
        {
            if (radioButton5.Checked == true)
            {
                param[4] = (int)(nudST2L.Value / 15);
            }
        }

        private void cmbLoad_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "Time" sets both load mode bits, giving 11, and unlocks the four time boxes.
            if ((string)cmbLoad.SelectedItem == "Time")
            {
                tbOnHr.ReadOnly = false;
                tbOnMin.ReadOnly = false;
                tbOffHr.ReadOnly = false;
                tbOffMin.ReadOnly = false;
                param[12] |= 0b11000;
            }
            else
            {
                // Clears bits 3 and 4 first. "N/A" then leaves them at 00, "Auto" sets 01 and
                // "D/N" sets 10.
                param[12] = param[12] & 0b11100111;
                if ((string)cmbLoad.SelectedItem == "N/A")
                { }
                else if ((string)cmbLoad.SelectedItem == "Auto")
                {
                    param[12] |= 0b1000;
                }
                else if ((string)cmbLoad.SelectedItem == "D/N")
                {
                    param[12] |= 0b10000;
                }
                tbOnHr.ReadOnly = true;
                tbOnMin.ReadOnly = true;
                tbOffHr.ReadOnly = true;
                tbOffMin.ReadOnly = true;
            }
        }

        /// <summary>
        /// Shared by the four time boxes. The sender's Name picks the limit and the param slot,
        /// with minutes stored in 9 and 11 and hours in 8 and 10.
        /// </summary>
        private void tbtime_TextChanged(object sender, EventArgs e)
        {
            TextBox nsd = sender as TextBox;
            int value = 0;

            // Empty text skips parsing, and the switch below stores 0 for that box.
            if (nsd.Text.Length == 0)
            { }
            else if (nsd.Name.Equals("tbOnMin") || nsd.Name.Equals("tbOffMin"))
            {
                try
                {
                    value = Int32.Parse(nsd.Text);
                    if (value > 59)
                    {
                        // An out-of-range or non-numeric entry is replaced, which runs this
                        // handler again with the text "00" and stores 0.
                        nsd.Text = "00";
                        value = 0;
                    }
                }
                catch (Exception)
                {
                    nsd.Text = "00";
                    value = 0;
                }
            }
            else if (nsd.Name.Equals("tbOnHr") || nsd.Name.Equals("tbOffHr"))
            {
                try
                {
                    value = Int32.Parse(nsd.Text);
                    if (value > 23)
                    {
                        nsd.Text = "0";
                        value = 0;
                    }
                }
                catch (Exception)
                {
                    nsd.Text = "0";
                    value = 0;
                }
            }
            switch (nsd.Name)
            {
                case "tbOnHr": param[8] = value;
                    break;
                case "tbOnMin": param[9] = value;
                    break;
                case "tbOffHr": param[10] = value;
                    break;
                case "tbOffMin": param[11] = value;
                    break;
            }
        }

        /// <summary>
        /// Pads a one-digit minute when focus leaves, so "5" becomes "05". That also runs
        /// TextChanged, which stores the same value.
        /// </summary>
        private void tbMin_Leave(object sender, EventArgs e)
        {
            TextBox nsd = sender as TextBox;

            if (nsd.Text.Length == 1)
                nsd.Text = "0" + nsd.Text;
        }

        private void nudLoadOff_ValueChanged(object sender, EventArgs e)
        {
            // A zero Minimum means no device values have been loaded yet, or
            // cmbSysVolt_SelectedIndexChanged is rescaling. Either way nothing is stored.
            if (nudLoadOff.Minimum == 0)
            { }
            else
            {
                // Keeps load-on at least 0.5*Mult above load-off. With Mult 1 and load-off 10.8, a
                // floor of 11.0 rises to 11.3. Otherwise the floor goes back to 11.0*Mult.
                if (nudLoadOn.Minimum < (nudLoadOff.Value + 0.5M * Mult))
                    nudLoadOn.Minimum = (nudLoadOff.Value + 0.5M * Mult);
                else
                    nudLoadOn.Minimum = 11.0M * Mult;
                param[5] = (int)(nudLoadOff.Value * 10 / Mult);
            }
        }

        private void nudLoadOn_ValueChanged(object sender, EventArgs e)
        {
            if (nudLoadOn.Minimum == 0)
            { }
            else
            {
                // Mirror of the load-off rule: load-off's ceiling stays at least 0.5*Mult below
                // load-on, or goes back to 11.0*Mult.
                if (nudLoadOff.Maximum > (nudLoadOn.Value - 0.5M * Mult))
                    nudLoadOff.Maximum = (nudLoadOn.Value - 0.5M * Mult);
                else
                    nudLoadOff.Maximum = 11.0M * Mult;
                param[6] = (int)(nudLoadOn.Value * 10 / Mult);
            }
        }

        private void nudTemp_ValueChanged(object sender, EventArgs e)
        {
            // Stored at 12 V scale, so 60 with Mult 2 gives 30. A read accepts only 25, 30 or 35.
            param[7] = (int)(nudTemp.Value / Mult);
        }

        private void ConsoleBox_TextChanged(object sender, EventArgs e)
        {
            // Moves the caret to the end and repaints at once. The repaint matters because the
            // handlers append text and then spin the UI thread while waiting for the device.
            ConsoleBox.SelectionStart = ConsoleBox.Text.Length;
            ConsoleBox.ScrollToCaret();
            ConsoleBox.Refresh();
        }

        // paraméterek beállítása a vezérlõkön
        private bool FillProfileParams()
        {
            // Returns true when any stored value is outside its accepted range. Controls whose
            // values are out of range keep their previous value.
            bool error = false;
            // Limits narrowed by earlier edits are reset first, so they cannot reject the values.
            nudST1V.Minimum = 13.5M * Mult;
            nudST1V.Maximum = 15.0M * Mult;
            nudST2V.Minimum = 13.0M * Mult;
            nudST2V.Maximum = 14.5M * Mult;
            nudST3V.Minimum = 13.0M * Mult;
            nudST3V.Maximum = 14.5M * Mult;
            if (param[0] >= 135 && param[0] <= 150)
            {
                // param is at 12 V scale in tenths, so 140 with Mult 2 shows as 28.0.
                nudST1V.Value = (decimal)param[0] * Mult / 10;
            }
            else error = true;
            if (param[1] >= 130 && param[1] <= 145)
            {
                nudST2V.Value = (decimal)param[1] * Mult / 10;
            }
            else error = true;
            if (param[2] >= 130 && param[2] <= 145)
            {
                nudST3V.Value = (decimal)param[2] * Mult / 10;
            }
            else error = true;

            // After loading, the limits are chained to the loaded values so that later edits keep
            // stage1 >= stage2 >= stage3.
            nudST2V.Maximum = nudST1V.Value;
            nudST3V.Maximum = nudST2V.Value;
            nudST1V.Minimum = nudST2V.Value;
            nudST2V.Minimum = nudST3V.Value;

            // Counts below 18 are accepted. Seventeen steps of 15 is 255, the designer Maximum for
            // the length controls.
            if (param[3] < 18)
            {
                nudST1L.Value = param[3] * 15;
            }
            else error = true;
            if (param[4] < 18)
            {
                nudST2L.Value = param[4] * 15;
            }
            else error = true;
            return error;
        }

        /// <summary>
        /// Covers everything except groupBox2, which follows the user-defined profile, and the
        /// connection controls, which stay usable.
        /// </summary>
        private void SetAllControls(bool state)
        {
            groupBox1.Enabled = state;
            groupBox3.Enabled = state;
            groupBox4.Enabled = state;
            groupBox5.Enabled = state;
            groupBox6.Enabled = state;
            nudTemp.Enabled = state;
            cmbSysVolt.Enabled = state;
            btnDef.Enabled = state;
            btnRead.Enabled = state;
            btnWrite.Enabled = state;
        }

        /// <summary>
        /// Minutes are padded to two digits and hours are not. Setting Text runs
        /// tbtime_TextChanged, which stores the value back into param.
        /// </summary>
        private void display_time(Object sender, int value)
        {
            TextBox nsd = sender as TextBox;
            if (nsd.Name.Equals("tbOnMin") || nsd.Name.Equals("tbOffMin"))
            {
                if (value < 10)
                    nsd.Text = "0" + value.ToString();
                else
                    nsd.Text = value.ToString();
            }
            else
            {
                nsd.Text = value.ToString();
            }
        }

        private void cmbSysVolt_SelectedIndexChanged(object sender, EventArgs e)
        {
            // x ends up as the ratio of new to old Mult. Going from 12V to 24V gives x = 2, so
            // 14.0 becomes 28.0.
            decimal x = Mult;
            if ((string)cmbSysVolt.SelectedItem == "12V")
                Mult = 1;
            else if ((string)cmbSysVolt.SelectedItem == "24V")
                Mult = 2;
            else if ((string)cmbSysVolt.SelectedItem == "48V")
                Mult = 4;
            x = (decimal)Mult / x;

            // The limits are widened first so that scaling the values up or down is not clamped by
            // the old range. The zero Minimums also stop the LoadOff and LoadOn handlers from
            // storing during the rescale.
            nudST1V.Minimum = 0.0M;
            nudST1V.Maximum = 60.0M;
            nudST2V.Minimum = 0.0M;
            nudST2V.Maximum = 60.0M;
            nudST3V.Minimum = 0.0M;
            nudST3V.Maximum = 60.0M;

            nudLoadOff.Minimum = 0.0M;
            nudLoadOff.Maximum = 60.0M;
            nudLoadOn.Minimum = 0.0M;
            nudLoadOn.Maximum = 60.0M;
            nudTemp.Minimum = 0.0M;
            nudTemp.Maximum = 140.0M;

            // Each control is scaled and then given its scaled step and range. param is not
            // changed, because it stays at 12 V scale.
            nudST1V.Value *= x;
            nudST1V.Increment = 0.1M * Mult;
            nudST1V.Minimum = 13.5M * Mult;
            nudST1V.Maximum = 15.0M * Mult;

            nudST2V.Value *= x;
            nudST2V.Increment = 0.1M * Mult;
            nudST2V.Minimum = 13.0M * Mult;
            nudST2V.Maximum = 14.5M * Mult;

            nudST3V.Value *= x;
            nudST3V.Increment = 0.1M * Mult;
            nudST3V.Minimum = 13.0M * Mult;
            nudST3V.Maximum = 14.5M * Mult;

            nudLoadOff.Value *= x;
            nudLoadOff.Increment = 0.1M * Mult;
            nudLoadOff.Minimum = 10.0M * Mult;
            nudLoadOff.Maximum = 11.0M * Mult;

            nudLoadOn.Value *= x;
            nudLoadOn.Increment = 0.1M * Mult;
            nudLoadOn.Minimum = 11.0M * Mult;
            nudLoadOn.Maximum = 12.5M * Mult;

            nudTemp.Value *= x;
            nudTemp.Increment = 5.0M * Mult;
            nudTemp.Minimum = 25.0M * Mult;
            nudTemp.Maximum = 35.0M * Mult;
        }

        private void btnSync_Click(object sender, EventArgs e)
        {
            int chksum = 0;              //checksum for transmit string
            int i;
            String send_string = null;
            String rec_string = null;
            // "pc.solar.time.set" is 17 characters, so the six date and time bytes sit at 17 to
            // 22.
            send_string = "pc.solar.time.set";

            ConsoleBox.Text += "Sync: ";

            dt = DateTime.Now;

            // The PC clock time is shown in the form and sent with the same offsets the read uses,
            // so month 7 is sent as character 8.
            tbDate.Text = dt.Year + ".";
            if (dt.Month < 10) tbDate.Text += "0";
            tbDate.Text += dt.Month + ".";
            if (dt.Day < 10) tbDate.Text += "0";
            tbDate.Text += dt.Day;

            tbTime.Text = null;
            if (dt.Hour < 10) tbTime.Text += "0";
            tbTime.Text += dt.Hour + ":";
            if (dt.Minute < 10) tbTime.Text += "0";
            tbTime.Text += dt.Minute + ":";
            if (dt.Second < 10) tbTime.Text += "0";
            tbTime.Text += dt.Second;

            send_string += (char)(dt.Year - 1999);
            send_string += (char)(dt.Month + 1);
            send_string += (char)(dt.Day + 1);
            send_string += (char)(dt.Hour + 1);
            send_string += (char)(dt.Minute + 1);
            send_string += (char)(dt.Second + 1);

            // Checksum over the six date and time bytes only, encoded as hundreds+1 and
            // remainder+1 like the parameter write.
            for (i = 17; i < (23); i++)
            {
                chksum += send_string[i];
            }
            send_string += (char)((chksum / 100) + 1);
            send_string += (char)((chksum % 100) + 1);
            send_string += '\0';

            ComPort.Write(send_string);

            cont = true;
            // Only 50 ms is allowed for the acknowledgment before the bytes received so far are
            // checked.
            aTimer = new System.Timers.Timer(50);

            aTimer.Elapsed += new ElapsedEventHandler(OnTimedEvent);
            aTimer.AutoReset = false;
            aTimer.Start();

            while (cont) { }

            aTimer.Close();

            rec_string = ReadArrived();

            if (rec_string.Contains("solar.pc.time.ok"))
            {
                ConsoleBox.Text += "Date & Time synchronized.\r\n";
            }
            else
            {
                ConsoleBox.Text += "Date & Time synch. error.\r\n";
            }
        }

        private void btnCntRes_Click(object sender, EventArgs e)
        {
            String rec_string = null;

            // Asks the device to clear its counters. The fields are zeroed locally only after
            // "solar.pc.en.cnt.ok" arrives within 50 ms.
            ComPort.Write("pc.solar.en.cnt.clr");

            ConsoleBox.Text += "Reset: ";

            cont = true;
            aTimer = new System.Timers.Timer(50);
            aTimer.Elapsed += new ElapsedEventHandler(OnTimedEvent);
            aTimer.AutoReset = false;
            aTimer.Start();

            while (cont) { }

            aTimer.Close();

            rec_string = ReadArrived();

            if (rec_string.Contains("solar.pc.en.cnt.ok"))
            {
                ConsoleBox.Text += "Energy counters set to 0.\r\n";
                tbAh.Text = "0.0";
                tbkWh.Text = "0.0";
            }
            else
            {
                ConsoleBox.Text += "Energy counter ser error.\r\n";
            }
        }

        private void btnDef_Click(object sender, EventArgs e)
        {
            String rec_string = null;

            // Old bytes are discarded so an earlier reply cannot be taken as this acknowledgment.
            // The controls are not refreshed here, so the defaults show only after a Read.
            ComPort.DiscardInBuffer();
            ComPort.Write("pc.solar.default.set");

            ConsoleBox.Text += "Set: ";

            cont = true;
            aTimer = new System.Timers.Timer(2000);
            aTimer.Elapsed += new ElapsedEventHandler(OnTimedEvent);
            aTimer.AutoReset = false;
            aTimer.Start();

            while (cont) { }

            aTimer.Close();

            rec_string = ReadArrived();

            if (rec_string.Contains("solar.pc.default.ok"))
            {
                ConsoleBox.Text += "All parameters set to default.\r\n";
            }
            else
            {
                ConsoleBox.Text += "Parameter default set error.\r\n";
            }
        }
    }
}
