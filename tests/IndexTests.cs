/*
 * Drives the Index form through NUnit while a card simulated through two temporary files answers
 * it. The card reports whatever bytes are in the status file, and each report the form sends it is
 * appended to the log file as one line of hex bytes. Setup points the card at both files once,
 * then rewrites the status and clears the log before every test. Each test builds a fresh form and
 * acts on its controls by name. It then polls, while pumping the message loop, until an expected
 * label text or log line appears.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace USB_to_PC_Test_Card.Tests
{
    // Each test starts Index as Main does, with the stand-in card (stubs/hidcard.c) reading the
    // status file and logging the reports it is sent.
    public class IndexTests
    {
        // Hands WndProc the WM_DEVICECHANGE messages that Windows would send.
        class CardWindow : Index
        {
            /// <summary>
            /// change is the event code from Windows (Arrival or Removal below), passed as the
            /// message's wParam.
            /// </summary>
            public void DeviceChange(int change)
            {
                // 0x0219 is WM_DEVICECHANGE. The form's own Handle is used so the message looks as
                // if Windows had addressed it to this window.
                Message m = Message.Create(Handle, 0x0219, (IntPtr)change, IntPtr.Zero);
                WndProc(ref m);
            }
        }

        /// <summary>
        /// These are the standard device-arrival and removal-complete event codes that
        /// WM_DEVICECHANGE carries in wParam.
        /// </summary>
        const int Arrival = 0x8000, Removal = 0x8004;
        string status, log;
        /// <summary>
        /// A new form is assigned by Start in each test, and TearDown disposes it.
        /// </summary>
        CardWindow form;

        [OneTimeSetUp]
        public void Files()
        {
            // The process id keeps concurrent test runs from sharing one status or log file.
            string dir = Path.Combine(Path.GetTempPath(), "hidcard-" + Process.GetCurrentProcess().Id);
            Directory.CreateDirectory(dir);
            status = Path.Combine(dir, "status.txt");
            log = Path.Combine(dir, "log.txt");
            // These are set once, before any form is built, because the card finds its files
            // through these variables.
            Environment.SetEnvironmentVariable("HIDCARD_STATUS", status);
            Environment.SetEnvironmentVariable("HIDCARD_LOG", log);
        }

        [SetUp]
        public void PlugIn()
        {
            // A present status file is what makes the card attached. Its bytes are the readings
            // that ReadsTheCard checks.
            File.WriteAllText(status, "01 02 9A FE 21 7F");
            // The log is emptied so each test sees only the reports it caused.
            File.WriteAllText(log, "");
        }

        [TearDown]
        public void Unplug()
        {
            // The status file is deleted before the removal message, so that when the form handles
            // the removal it finds no card.
            File.Delete(status);
            form.DeviceChange(Removal);
            form.Dispose();
        }

        /// <summary>
        /// connected is the label text to wait for. A test that has removed the card first passes
        /// "Not Connected".
        /// </summary>
        void Start(string connected = "Connected")
        {
            form = new CardWindow();
            form.Show();
            WaitFor(() => Find<Label>("Connected").Text == connected);
        }

        T Find<T>(string name) where T : Control
        {
            // Controls.Find searches nested containers. Single throws if no control, or more than
            // one, has the name.
            return (T)form.Controls.Find(name, true).Single();
        }

        static void WaitFor(Func<bool> done)
        {
            Stopwatch clock = Stopwatch.StartNew();
            // Application.DoEvents lets the form's events and timers run between checks. Without
            // it, the polled state would never change on this thread.
            while (!done())
            {
                // The test fails if the condition is still false after 5 seconds.
                Assert.That(clock.ElapsedMilliseconds, Is.LessThan(5000), "timed out");
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Spins the message loop for a fixed time. Tests use it before asserting that nothing was
        /// sent or changed.
        /// </summary>
        static void Pump(int milliseconds)
        {
            Stopwatch clock = Stopwatch.StartNew();
            WaitFor(() => clock.ElapsedMilliseconds > milliseconds);
        }

        string[] Reports()
        {
            return File.ReadAllLines(log);
        }

        // Waits until the card has been sent a report that starts with these bytes.
        void Sent(string bytes)
        {
            // The trailing space makes the prefix end on a byte boundary and requires at least one
            // more byte after it, so a report made of exactly these bytes would not match.
            WaitFor(() => Reports().Any(r => r.StartsWith(bytes + " ")));
        }

        void Click(string button)
        {
            Find<Button>(button).PerformClick();
        }

        void Type(string box, string text)
        {
            Find<TextBox>(box).Text = text;
        }

        void Check(string box, bool on)
        {
            Find<CheckBox>(box).Checked = on;
        }

        [Test]
        public void FindsTheCardAtStart()
        {
            Start();
            Assert.That(Find<TextBox>("StatusBox_txtbx").Text, Is.EqualTo("Device Found: AttachedState = TRUE"));
        }

        [Test]
        public void WithoutTheCardNothingIsSent()
        {
            File.Delete(status);
            Start("Not Connected");
            Click("btnStartSend");
            Pump(300);
            // Pump(300) above gives any send time to reach the log before the log is checked.
            Assert.That(Find<TextBox>("StatusBox_txtbx").Text, Does.StartWith("Device Not Detected"));
            Assert.That(Reports(), Is.Empty);
        }

        [Test]
        public void DetachesAndReattachesOnDeviceChange()
        {
            Start();
            File.Delete(status);
            form.DeviceChange(Removal);
            WaitFor(() => Find<Label>("Connected").Text == "Not Connected");
            File.WriteAllText(status, "01 02 9A FE 21 7F");
            form.DeviceChange(Arrival);
            WaitFor(() => Find<Label>("Connected").Text == "Connected");
            Click("btnStartSend");
            // This send only reaches the log if the form reattached on Arrival.
            Sent("00 F0 FF");
        }

        [Test]
        public void ReadsTheCard()
        {
            Start();
            // With status "01 02 9A FE 21 7F", bytes 02 9A appear as ADC 29A. FE shows as OC 254,
            // 21 as 3V 33 and 7F as 15V 127. A first byte of 01 means not pressed.
            WaitFor(() => Find<Label>("label25").Text == "ADC: 29A");
            Assert.That(Find<Label>("label32").Text, Is.EqualTo("OC: 254"));
            Assert.That(Find<Label>("label27").Text, Is.EqualTo("3V: 33"));
            Assert.That(Find<Label>("label26").Text, Is.EqualTo("15V: 127"));
            Assert.That(Find<Label>("PushbuttonState_lbl").Text, Is.EqualTo("Pushbutton State: Not Pressed"));
            // Changing only the first byte to 00 must flip the label to Pressed.
            File.WriteAllText(status, "00 02 9A FE 21 7F");
            WaitFor(() => Find<Label>("PushbuttonState_lbl").Text == "Pushbutton State: Pressed");
        }

        [Test]
        public void LampsFollowTheSwitchByte()
        {
            string[] lamps = { "hi", "lo", "all", "hb1", "hb2", "hb3", "ot" };
            // Reads the lamps in order as R, G or - (neither colour), so FE must give RGGGGGG.
            Func<string> colours = () => string.Concat(lamps.Select(l => Find<Label>(l).BackColor == Color.Red ? "R" : Find<Label>(l).BackColor == Color.Green ? "G" : "-"));
            Start();
            WaitFor(() => colours() == "RGGGGGG");
            File.WriteAllText(status, "01 02 9A C7 21 7F");
            WaitFor(() => colours() == "GGGRRRG");
            File.WriteAllText(status, "01 02 9A 12 21 7F");
            // Byte 12 is waited on through the OC label, and then the lamps are checked to show
            // they kept the pattern that C7 set.
            WaitFor(() => Find<Label>("label32").Text == "OC: 18");
            Pump(300);
            Assert.That(colours(), Is.EqualTo("GGGRRRG"));
        }

        [Test]
        public void TogglesTheLeds()
        {
            Start();
            WaitFor(() => Find<Button>("ToggleLEDs_btn").Enabled);
            Click("ToggleLEDs_btn");
            Sent("00 80");
        }

        [Test]
        public void StartsAndStops()
        {
            Start();
            Click("btnStartSend");
            Sent("00 F0 FF");
            Click("btnStop");
            Sent("00 F0 00");
            File.WriteAllText(log, "");
            Click("btnSendOneShot");
            // One click of the one-shot button sends two reports: the stop (F0 00) first, then the
            // start (F0 FF).
            WaitFor(() => Reports().Length == 2);
            Assert.That(Reports()[0], Does.StartWith("00 F0 00 "));
            Assert.That(Reports()[1], Does.StartWith("00 F0 FF "));
        }

        [Test]
        public void SelectsTheClock()
        {
            Start();
            Find<ComboBox>("cbClockSelect").SelectedIndex = 3;
            // Index 3 is sent as the byte after F2.
            Sent("00 F2 03");
        }

        // With an empty time giving FF
        [Test]
        public void SetsTheBaseTriggers()
        {
            Start();
            Find<ComboBox>("cbPresetSelect").SelectedIndex = 0;
            WaitFor(() => Reports().Length == 1);
            // Preset 0 sends 00 followed by 64 FF bytes.
            Assert.That(Reports()[0], Is.EqualTo("00" + string.Concat(Enumerable.Repeat(" FF", 64))));
            Check("cbTrig2", true);
            Type("t1Trig2", "1");
            Type("t2Trig2", "99");
            Click("button12");
            // Trigger 2's times 1 and 99 go out as 01 and 63 (99 = 0x63) after the 40 command
            // byte.
            Sent("00 40 FF 00 00 FF FF FF FF 00 00 01 63 FF FF 00 00 FF FF FF FF");
            // label1 shows the same bytes without the leading 00 40.
            Assert.That(Find<Label>("label1").Text, Does.StartWith("FF 00 00 FF FF FF FF 00 00 01 63 FF FF"));
        }

        [Test]
        public void RepeatCountGoesInTwoTokens()
        {
            Start();
            Find<ComboBox>("cbPresetSelect").SelectedIndex = 0;
            Find<RadioButton>("rbRepeat").Checked = true;
            Type("repeatValue", "300");
            // 300 = 0x012C, so label1 shows it as two bytes, high byte first.
            Assert.That(Find<Label>("label1").Text, Is.EqualTo("01 2C"));
            Check("cbTrig1", true);
            Type("t1Trig1", "10");
            Type("t1Trig2", "5");
            Click("button12");
            // The repeat count 01 2C goes into the report ahead of the time slots, and the next
            // slot group starts with it again.
            Sent("00 40 FF 01 2C 0A FF FF FF 01 2C FF FF FF FF");
            Type("repeatValue", "70000");
            // 70000 is above 65535 and the box is reset to 65535, giving FF FF.
            Assert.That(Find<TextBox>("repeatValue").Text, Is.EqualTo("65535"));
            Assert.That(Find<Label>("label1").Text, Is.EqualTo("FF FF"));
            Type("repeatValue", "99999999999");
            // A value too large even for a 32-bit integer is also replaced by 65535.
            Assert.That(Find<TextBox>("repeatValue").Text, Is.EqualTo("65535"));
        }

        // After a command that does not parse
        [Test]
        public void SendsCustomCommands()
        {
            Start();
            Find<ComboBox>("cbCustCMDlist").Text = "G1";
            Click("btnSendCMDlist");
            Type("tbCustCMD", "C1 01");
            Click("btnSendCMD");
            // The custom command box still sends after the list box failed to parse G1.
            Sent("00 C1 01");
            Find<ComboBox>("cbCustCMDlist").Text = "71 01";
            Click("btnSendCMDlist");
            Sent("00 71 01");
        }

        [Test]
        public void SetsThePwm()
        {
            Start();
            Type("tbFreq", "0F FF");
            Type("tbDuty", "80");
            Click("btnHVPWM");
            Sent("00 79 0F FF 80");
            Click("btnTempPWM");
            Sent("00 78 0F FF 80");
            Check("cbHVPWM", true);
            // Ticking the HV PWM box sends 71 01 and unticking it sends 71 00. The temperature box
            // uses 70.
            Sent("00 71 01");
            Check("cbHVPWM", false);
            Sent("00 71 00");
            Check("cbTempPWM", true);
            Sent("00 70 01");
        }

        [Test]
        public void ReadsTheAdcChannels()
        {
            Start();
            Click("btnADC");
            Sent("00 A3");
            Type("tbNeg18Gain", "02");
            Type("tbNeg18Chan", "01");
            Click("btnNeg18");
            Sent("00 A0 02 01");
            Type("tbPos18Gain", "03");
            Type("tbPos18Chan", "04");
            Click("btnPos18");
            Sent("00 A1 03 04");
            Type("tbPos916Gain", "05");
            Type("tbPos916Chan", "06");
            Click("btnPos916");
            Sent("00 A2 05 06");
        }

        [Test]
        public void SetsOutputsAndResets()
        {
            Start();
            Check("cbC1", true);
            Sent("00 C0 01");
            Check("cbC1", false);
            Sent("00 C0 00");
            Check("cbC2E1", true);
            Sent("00 C1 01");
            Check("cbE2", true);
            Sent("00 C2 01");
            Click("btnBUTreset");
            Sent("00 60");
            Click("btnReset");
            Sent("00 61");
            // The ground button's report bytes are not checked, only that exactly one more report
            // arrives.
            int before = Reports().Length;
            Click("btnGround");
            WaitFor(() => Reports().Length == before + 1);
        }

        [Test]
        public void SetsTheVoltages()
        {
            Start();
            Type("tbTrigPullvolt", "0C 80");
            Click("btnTrigPullvolt");
            Sent("00 90 0C 80");
            Type("tbBUTStatVolt", "0B 00");
            Click("btnBUTStatVolt");
            Sent("00 91 0B 00");
            Type("tbBUTDIGVolt", "03 30");
            Click("btnBUTDIGVolt");
            Sent("00 92 03 30");
            Type("tbBUTVE", "0A 00");
            Check("cbBUTV", true);
            Sent("00 B0 01 0A 00");
            Check("cbBUTV", false);
            Sent("00 B0 00");
        }

        // First with the box left empty
        [Test]
        public void SetsTheDac()
        {
            Start();
            Click("btnDAC1");
            // With tbDAC empty, the 300 ms pump must end with nothing logged.
            Pump(300);
            Assert.That(Reports(), Is.Empty);
            Type("tbDAC", "0F FF");
            Click("btnDAC1");
            Sent("00 D0 0F FF");
            Click("btnDAC2");
            Sent("00 D1 0F FF");
        }

        [Test]
        public void TurningTheKnobSelectsTheResistance()
        {
            Start();
            Find<KnobControl.KnobControl>("knobControl1").Value = 5;
            // Knob position 5 goes out as E0 01 05.
            Sent("00 E0 01 05");
        }

        [Test]
        public void KnobPositionsFromEightSendFirstByteZero()
        {
            Start();
            Find<KnobControl.KnobControl>("knobControl1").Value = 8;
            // In both cases here the first byte is 00 and the second is the position minus 8: 8
            // gives 00 and 11 gives 03.
            Sent("00 E0 00 00");
            Find<KnobControl.KnobControl>("knobControl1").Value = 11;
            Sent("00 E0 00 03");
        }
    }
}
