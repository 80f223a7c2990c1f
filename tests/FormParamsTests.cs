/*
 * Drives a FormParams window by its control names against a device on the serial port named by
 * SOLAR_PORT, and checks what the window shows and writes to its log box. xUnit makes a new
 * instance for each test, so each test gets its own shown window, and Dispose closes the one
 * static DeviceHandler.ComPort so the next test starts disconnected. Tests run one at a time
 * because that port and the device's state are shared by all of them. Tests that need known values
 * call ConnectWithDefaults, which sets the device to its defaults and reads them first.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace _18400.Tests
{
    /// <summary>
    /// Drives the real window against the stand-in device that stubs/with-device starts. The
    /// device is shared, so a test that needs known values brings it to them first.
    /// </summary>
    public class FormParamsTests : IDisposable
    {
        /// <summary>
        /// With SOLAR_PORT unset, the tests expect a device on /dev/ttyUSB0.
        /// </summary>
        static readonly string Port = Environment.GetEnvironmentVariable("SOLAR_PORT") ?? "/dev/ttyUSB0";
        readonly FormParams form = new FormParams();

        public FormParamsTests()
        {
            form.Show();
        }

        public void Dispose()
        {
            // The port is static and outlives the window, so it has to be closed here explicitly;
            // otherwise the next test's Connect would find it already open.
            DeviceHandler.ComPort.Close();
            form.Dispose();
        }

        T Find<T>(string name) where T : Control
        {
            // The search includes child controls, which reaches controls placed inside group
            // boxes; a misspelt name throws on the [0] index instead of returning null.
            return (T)form.Controls.Find(name, true)[0];
        }

        decimal Value(string name)
        {
            return Find<NumericUpDown>(name).Value;
        }

        void Click(string name)
        {
            Find<Button>(name).PerformClick();
        }

        void Check(string name)
        {
            Find<RadioButton>(name).Checked = true;
        }

        void Select(string name, string item)
        {
            Find<ComboBox>(name).SelectedItem = item;
        }

        // Sets a value as a user does: the stage voltage handlers act only on a focused control.
        void Edit(string name, decimal value)
        {
            NumericUpDown box = Find<NumericUpDown>(name);
            box.Focus();
            box.Value = value;
        }

        string Log
        {
            get { return Find<TextBox>("ConsoleBox").Text; }
        }

        string LastLine
        {
            // TrimEnd drops the trailing line break, and Trim removes the '\r' that is left after
            // splitting on '\n'; for example, "A\r\nB\r\n" gives "B".
            get { return Log.TrimEnd().Split('\n').Last().Trim(); }
        }

        void Connect(string port)
        {
            // Setting Text rather than SelectedItem lets a test name a path that is not in the
            // list, such as a pseudo-terminal link.
            Find<ComboBox>("cmbPortName").Text = port;
            Click("btnCon");
        }

        // Brings the device to its defaults and loads them.
        void ConnectWithDefaults()
        {
            Connect(Port);
            Click("btnDef");
            Click("btnRead");
            // The check confirms that the read after btnDef worked, so later assertions compare
            // against the defaults.
            Assert.Equal("Read: Parameter read successful.", LastLine);
        }

        void WriteAndRead()
        {
            Click("btnWrite");
            Assert.Equal("Write: Parameter write successful.", LastLine);
            Click("btnRead");
            Assert.Equal("Read: Parameter read successful.", LastLine);
        }

        void AssertDefaults()
        {
            Assert.True(Find<RadioButton>("radioButton1").Checked);
            // The device holds its voltages as tenths per 12 V, so its 140, 137 and 105 appear
            // here as 14.0, 13.7 and 10.5.
            Assert.Equal(new[] { 14.0M, 13.7M, 13.7M, 60, 255, 10.5M, 12.0M, 30 },
                new[] { "nudST1V", "nudST2V", "nudST3V", "nudST1L", "nudST2L", "nudLoadOff", "nudLoadOn", "nudTemp" }.Select(Value));
            Assert.Equal("Auto", Find<ComboBox>("cmbLoad").SelectedItem);
            Assert.Equal(new[] { "18", "00", "6", "30" },
                new[] { "tbOnHr", "tbOnMin", "tbOffHr", "tbOffMin" }.Select(name => Find<TextBox>(name).Text));
        }

        [Fact]
        public void StartListsAutoAndSaysNotConnected()
        {
            ComboBox ports = Find<ComboBox>("cmbPortName");
            Assert.Equal("Auto", ports.Text);
            Assert.Contains("Auto", ports.Items.Cast<object>());
            Assert.True(Find<Button>("btnCon").Visible);
            // An exact match means the window logs nothing else before a connect.
            Assert.Equal("A connection to the device has not been initialized yet.", Log);
        }

        [Fact]
        public void ConnectAndDisconnect()
        {
            Connect(Port);
            // Connecting also performs a read, so the log ends with both the found message and the
            // read result.
            Assert.EndsWith("Device found on " + Port + ".\r\nRead: Parameter read successful.\r\n", Log);
            Assert.True(Find<GroupBox>("groupBox1").Enabled);
            Assert.Equal("Disconnect", Find<Button>("btnCon").Text);

            Click("btnCon");
            Assert.Equal(Port + " closed.", LastLine);
            Assert.False(Find<GroupBox>("groupBox1").Enabled);
            Assert.False(Find<Button>("btnRead").Enabled);
            Assert.Equal("Connect", Find<Button>("btnCon").Text);
        }

        [Fact]
        public void ConnectToAPortThatCannotBeOpened()
        {
            // As in a program that has had no exchange yet: no timer was ever made.
            typeof(FormParams).GetField("aTimer", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            Connect("/dev/no-such-port");
            Assert.EndsWith("Connecting... /dev/no-such-port can't be opened.", LastLine);
            Connect("/dev/no-such-port");
            Assert.Equal("Connecting... /dev/no-such-port can't be opened.", LastLine);
            Assert.False(DeviceHandler.ComPort.IsOpen);
        }

        [Fact]
        public void ConnectToAPortWhereNothingAnswers()
        {
            // Adding the process id keeps two concurrent runs from linking the same path.
            string silent = Path.Combine(Path.GetTempPath(), "silent-port-" + Process.GetCurrentProcess().Id);
            // socat joins two pseudo-terminals, and nothing reads the far end, so the window's
            // request gets no answer.
            using (Process socat = Process.Start("socat", "pty,raw,echo=0,link=" + silent + " pty,raw,echo=0"))
            {
                // The loop waits at most 50 × 100 ms = 5 s for socat to create the link.
                for (int i = 0; i < 50 && !File.Exists(silent); i++)
                    Thread.Sleep(100);
                try
                {
                    Stopwatch watch = Stopwatch.StartNew();
                    Connect(silent);
                    Assert.EndsWith("Connecting... No response from " + silent + ". Port closed.", LastLine);
                    // The window must have waited for an answer, at least 150 ms, but given up
                    // within two seconds.
                    Assert.InRange(watch.ElapsedMilliseconds, 150, 2000);
                    Assert.False(DeviceHandler.ComPort.IsOpen);
                }
                finally
                {
                    // Killing socat in finally removes the pseudo-terminals even when an assertion
                    // fails.
                    socat.Kill();
                }
            }
        }

        [Fact]
        public void ReadShowsTheDeviceValues()
        {
            ConnectWithDefaults();
            AssertDefaults();
            Assert.Equal("12V", Find<ComboBox>("cmbSysVolt").SelectedItem);
            Assert.Equal(DateTime.Now.ToString("yyyy.MM.dd."), Find<TextBox>("tbDate").Text);
            Assert.Matches(@"^\d\d:\d\d:\d\d$", Find<TextBox>("tbTime").Text);
            // The counters start at 123.5 Ah and 30.7 kWh until a Reset clears them.
            Assert.Contains(Find<TextBox>("tbAh").Text + " " + Find<TextBox>("tbkWh").Text, new[] { "123.5 30.7", "0.0 0.0" });
        }

        [Fact]
        public void ChargeProfileIsWrittenAndReadBack()
        {
            ConnectWithDefaults();
            Check("radioButton3");
            // Choosing this profile loads fixed voltages and disables the stage boxes, so it needs
            // no edits.
            Assert.Equal(new[] { 14.7M, 13.8M, 13.8M }, new[] { Value("nudST1V"), Value("nudST2V"), Value("nudST3V") });
            Assert.False(Find<GroupBox>("groupBox2").Enabled);
            WriteAndRead();
            Assert.True(Find<RadioButton>("radioButton3").Checked);
            Assert.Equal(14.7M, Value("nudST1V"));

            Check("radioButton5");
            Assert.True(Find<GroupBox>("groupBox2").Enabled);
        }

        [Fact]
        public void UserDefinedProfileKeepsStagesInOrder()
        {
            ConnectWithDefaults();
            Check("radioButton5");
            Edit("nudST1V", 14.5M);
            WriteAndRead();
            Assert.True(Find<RadioButton>("radioButton5").Checked);
            Assert.Equal(14.5M, Value("nudST1V"));

            Edit("nudST1V", 14.2M);
            NumericUpDown stage2 = Find<NumericUpDown>("nudST2V");
            for (int i = 0; i < 10; i++)
                stage2.UpButton();
            // Ten presses at one tenth each would pass 14.2, so the value stopping there shows
            // that stage 2 is capped at stage 1.
            Assert.Equal(14.2M, stage2.Value);
        }

        [Fact]
        public void LoadModeAndTimesAreWrittenAndReadBack()
        {
            ConnectWithDefaults();
            Select("cmbLoad", "Time");
            TextBox onHour = Find<TextBox>("tbOnHr");
            Assert.False(onHour.ReadOnly);
            onHour.Text = "25";
            // An hour of 25 is out of range and is replaced by 0.
            Assert.Equal("0", onHour.Text);
            onHour.Text = "7";
            Find<TextBox>("tbOnMin").Text = "45";
            Find<TextBox>("tbOffHr").Text = "20";
            Find<TextBox>("tbOffMin").Text = "5";
            WriteAndRead();
            Assert.Equal("Time", Find<ComboBox>("cmbLoad").SelectedItem);
            // After the read-back, minutes come back padded to two digits ("5" becomes "05") while
            // hours are not.
            Assert.Equal(new[] { "7", "45", "20", "05" },
                new[] { "tbOnHr", "tbOnMin", "tbOffHr", "tbOffMin" }.Select(name => Find<TextBox>(name).Text));
            Assert.False(onHour.ReadOnly);

            Select("cmbLoad", "D/N");
            Assert.True(onHour.ReadOnly);
            WriteAndRead();
            Assert.Equal("D/N", Find<ComboBox>("cmbLoad").SelectedItem);
        }

        [Fact]
        public void RaisingLoadOffLiftsLoadOn()
        {
            ConnectWithDefaults();
            Find<NumericUpDown>("nudLoadOff").Value = 10.8M;
            // The load-on minimum follows load-off: 10.8 + 0.5 = 11.3.
            Assert.Equal(11.3M, Find<NumericUpDown>("nudLoadOn").Minimum);
            WriteAndRead();
            Assert.Equal(10.8M, Value("nudLoadOff"));
        }

        [Fact]
        public void TemperatureCoefficientIsWrittenAndReadBack()
        {
            ConnectWithDefaults();
            Find<NumericUpDown>("nudTemp").Value = 35;
            WriteAndRead();
            Assert.Equal(35, Value("nudTemp"));
        }

        [Fact]
        public void SystemVoltageScalesShownValuesButWritesPer12V()
        {
            ConnectWithDefaults();
            Select("cmbSysVolt", "24V");
            // At 24 V every shown value doubles: 14.0 → 28.0, 13.7 → 27.4, 10.5 → 21.0, 12.0 →
            // 24.0 and 30 → 60.
            Assert.Equal(new[] { 28.0M, 27.4M, 21.0M, 24.0M, 60 },
                new[] { "nudST1V", "nudST2V", "nudLoadOff", "nudLoadOn", "nudTemp" }.Select(Value));
            Find<NumericUpDown>("nudTemp").Value = 50;
            WriteAndRead();
            Assert.Equal("12V", Find<ComboBox>("cmbSysVolt").SelectedItem);
            Assert.Equal(14.0M, Value("nudST1V"));
            // The read-back shows 12V and per-12 V values, so the 50 entered at 24 V returns as
            // 25.
            Assert.Equal(25, Value("nudTemp"));
        }

        [Fact]
        public void WriteRightAfterConnectSendsTheDeviceValues()
        {
            // Defaults are set, the port is closed and reopened, and Write is clicked with no
            // edits; AssertDefaults then passes only if the values loaded by the connect's own
            // read were written back unchanged.
            Connect(Port);
            Click("btnDef");
            Click("btnCon");
            Connect(Port);
            WriteAndRead();
            AssertDefaults();
        }

        [Fact]
        public void SyncSetsTheDeviceClock()
        {
            Connect(Port);
            Click("btnSync");
            Assert.Equal("Sync: Date & Time synchronized.", LastLine);
            // Clearing the box first means the later check passes only if the read filled it
            // again.
            Find<TextBox>("tbDate").Text = "";
            Click("btnRead");
            Assert.Equal(DateTime.Now.ToString("yyyy.MM.dd."), Find<TextBox>("tbDate").Text);
        }

        [Fact]
        public void ResetClearsTheCounters()
        {
            Connect(Port);
            Click("btnCntRes");
            Assert.Equal("Reset: Energy counters set to 0.", LastLine);
            Click("btnRead");
            Assert.Equal("Read: Parameter read successful.", LastLine);
            Assert.Equal("0.0", Find<TextBox>("tbAh").Text);
            Assert.Equal("0.0", Find<TextBox>("tbkWh").Text);
        }

        [Fact]
        public void SetRestoresTheDefaults()
        {
            ConnectWithDefaults();
            Check("radioButton4");
            WriteAndRead();
            Assert.True(Find<RadioButton>("radioButton4").Checked);
            // Raising stage 2 narrows stage 1 to 14.2 V and up, above the default 14.0 V.
            Check("radioButton5");
            Edit("nudST1V", 14.5M);
            Edit("nudST2V", 14.2M);

            Click("btnDef");
            Assert.Equal("Set: All parameters set to default.", LastLine);
            Click("btnRead");
            AssertDefaults();
        }

        [Fact]
        public void AWindowOpenedOnAnOpenPortReadsAtOnce()
        {
            Connect(Port);
            // This window is created while the shared port is already open, and it is never
            // connected through its own button.
            using (FormParams second = new FormParams())
            {
                TextBox log = (TextBox)second.Controls.Find("ConsoleBox", true)[0];
                Assert.Equal("Read: Parameter read successful.", log.Text.Trim());
                Assert.True(second.Controls.Find("groupBox1", true)[0].Enabled);
            }
        }
    }
}
