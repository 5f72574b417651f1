using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace USB_to_PC_Test_Card
{
    public partial class Index
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new GroupBox();
            this.StatusBox_txtbx = new TextBox();
            this.Connected = new Label();
            this.PushbuttonState_lbl = new Label();
            this.ToggleLEDs_btn = new Button();
            this.label25 = new Label();
            this.label32 = new Label();
            this.label27 = new Label();
            this.label26 = new Label();
            this.hi = new Label();
            this.lo = new Label();
            this.all = new Label();
            this.hb1 = new Label();
            this.hb2 = new Label();
            this.hb3 = new Label();
            this.ot = new Label();
            this.groupBox2 = new GroupBox();
            this.btnStartSend = new Button();
            this.btnStop = new Button();
            this.btnSendOneShot = new Button();
            this.cbClockSelect = new ComboBox();
            this.groupBox3 = new GroupBox();
            this.knobControl1 = new KnobControl.KnobControl();
            this.groupBox4 = new GroupBox();
            this.cbPresetSelect = new ComboBox();
            this.button12 = new Button();
            this.cbTrig1 = new CheckBox();
            this.t1Trig1 = new TextBox();
            this.t2Trig1 = new TextBox();
            this.t3Trig1 = new TextBox();
            this.t4Trig1 = new TextBox();
            this.cbTrig2 = new CheckBox();
            this.t1Trig2 = new TextBox();
            this.t2Trig2 = new TextBox();
            this.t3Trig2 = new TextBox();
            this.t4Trig2 = new TextBox();
            this.cbTrig3 = new CheckBox();
            this.t1Trig3 = new TextBox();
            this.t2Trig3 = new TextBox();
            this.t3Trig3 = new TextBox();
            this.t4Trig3 = new TextBox();
            this.cbTrig4 = new CheckBox();
            this.t1Trig4 = new TextBox();
            this.t2Trig4 = new TextBox();
            this.t3Trig4 = new TextBox();
            this.t4Trig4 = new TextBox();
            this.cbTrig5 = new CheckBox();
            this.t1Trig5 = new TextBox();
            this.t2Trig5 = new TextBox();
            this.t3Trig5 = new TextBox();
            this.t4Trig5 = new TextBox();
            this.cbTrig6 = new CheckBox();
            this.t1Trig6 = new TextBox();
            this.t2Trig6 = new TextBox();
            this.t3Trig6 = new TextBox();
            this.t4Trig6 = new TextBox();
            this.cbTrig7 = new CheckBox();
            this.t1Trig7 = new TextBox();
            this.t2Trig7 = new TextBox();
            this.t3Trig7 = new TextBox();
            this.t4Trig7 = new TextBox();
            this.cbTrig8 = new CheckBox();
            this.t1Trig8 = new TextBox();
            this.t2Trig8 = new TextBox();
            this.t3Trig8 = new TextBox();
            this.t4Trig8 = new TextBox();
            this.gbOptions = new GroupBox();
            this.rbContinuous = new RadioButton();
            this.rbRepeat = new RadioButton();
            this.rbOneShot = new RadioButton();
            this.repeatValue = new TextBox();
            this.label1 = new Label();
            this.groupBox5 = new GroupBox();
            this.tbCustCMD = new TextBox();
            this.btnSendCMD = new Button();
            this.cbCustCMDlist = new ComboBox();
            this.btnSendCMDlist = new Button();
            this.groupBox6 = new GroupBox();
            this.tbFreq = new TextBox();
            this.tbDuty = new TextBox();
            this.btnHVPWM = new Button();
            this.btnTempPWM = new Button();
            this.cbHVPWM = new CheckBox();
            this.cbTempPWM = new CheckBox();
            this.groupBox7 = new GroupBox();
            this.tbNeg18Gain = new TextBox();
            this.tbNeg18Chan = new TextBox();
            this.btnNeg18 = new Button();
            this.tbPos18Gain = new TextBox();
            this.tbPos18Chan = new TextBox();
            this.btnPos18 = new Button();
            this.tbPos916Gain = new TextBox();
            this.tbPos916Chan = new TextBox();
            this.btnPos916 = new Button();
            this.btnADC = new Button();
            this.groupBox8 = new GroupBox();
            this.cbC1 = new CheckBox();
            this.cbC2E1 = new CheckBox();
            this.cbE2 = new CheckBox();
            this.btnGround = new Button();
            this.btnBUTreset = new Button();
            this.btnReset = new Button();
            this.groupBox9 = new GroupBox();
            this.tbTrigPullvolt = new TextBox();
            this.btnTrigPullvolt = new Button();
            this.tbBUTStatVolt = new TextBox();
            this.btnBUTStatVolt = new Button();
            this.tbBUTDIGVolt = new TextBox();
            this.btnBUTDIGVolt = new Button();
            this.tbBUTVE = new TextBox();
            this.cbBUTV = new CheckBox();
            this.groupBox10 = new GroupBox();
            this.tbDAC = new TextBox();
            this.btnDAC1 = new Button();
            this.btnDAC2 = new Button();
            this.FormUpdateTimer = new System.Windows.Forms.Timer(this.components);
            this.inbuffUPDATE = new System.Windows.Forms.Timer(this.components);
            this.ReadWriteThread = new System.ComponentModel.BackgroundWorker();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.gbOptions.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.SuspendLayout();
            // groupBox1
            this.groupBox1.Controls.Add(this.StatusBox_txtbx);
            this.groupBox1.Controls.Add(this.Connected);
            this.groupBox1.Controls.Add(this.PushbuttonState_lbl);
            this.groupBox1.Controls.Add(this.ToggleLEDs_btn);
            this.groupBox1.Controls.Add(this.label25);
            this.groupBox1.Controls.Add(this.label32);
            this.groupBox1.Controls.Add(this.label27);
            this.groupBox1.Controls.Add(this.label26);
            this.groupBox1.Controls.Add(this.hi);
            this.groupBox1.Controls.Add(this.lo);
            this.groupBox1.Controls.Add(this.all);
            this.groupBox1.Controls.Add(this.hb1);
            this.groupBox1.Controls.Add(this.hb2);
            this.groupBox1.Controls.Add(this.hb3);
            this.groupBox1.Controls.Add(this.ot);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(460, 130);
            this.groupBox1.Text = "Card";
            this.StatusBox_txtbx.Location = new System.Drawing.Point(10, 20);
            this.StatusBox_txtbx.Name = "StatusBox_txtbx";
            this.StatusBox_txtbx.Size = new System.Drawing.Size(440, 20);
            this.StatusBox_txtbx.ReadOnly = true;
            this.Connected.Location = new System.Drawing.Point(10, 50);
            this.Connected.Name = "Connected";
            this.Connected.Size = new System.Drawing.Size(110, 20);
            this.Connected.Text = "Not Connected";
            this.PushbuttonState_lbl.Location = new System.Drawing.Point(125, 50);
            this.PushbuttonState_lbl.Name = "PushbuttonState_lbl";
            this.PushbuttonState_lbl.Size = new System.Drawing.Size(215, 20);
            this.PushbuttonState_lbl.Text = "Pushbutton State: Unknown";
            this.ToggleLEDs_btn.Location = new System.Drawing.Point(350, 45);
            this.ToggleLEDs_btn.Name = "ToggleLEDs_btn";
            this.ToggleLEDs_btn.Size = new System.Drawing.Size(100, 25);
            this.ToggleLEDs_btn.Text = "Toggle LEDs";
            this.ToggleLEDs_btn.Click += new System.EventHandler(this.ToggleLEDs_btn_Click);
            this.label25.Location = new System.Drawing.Point(10, 78);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(105, 20);
            this.label25.Text = "ADC:";
            this.label32.Location = new System.Drawing.Point(120, 78);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(105, 20);
            this.label32.Text = "OC:";
            this.label27.Location = new System.Drawing.Point(230, 78);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(105, 20);
            this.label27.Text = "3V:";
            this.label26.Location = new System.Drawing.Point(340, 78);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(105, 20);
            this.label26.Text = "15V:";
            this.hi.Location = new System.Drawing.Point(10, 102);
            this.hi.Name = "hi";
            this.hi.Size = new System.Drawing.Size(58, 20);
            this.hi.Text = "HI";
            this.hi.BorderStyle = BorderStyle.FixedSingle;
            this.hi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lo.Location = new System.Drawing.Point(73, 102);
            this.lo.Name = "lo";
            this.lo.Size = new System.Drawing.Size(58, 20);
            this.lo.Text = "LO";
            this.lo.BorderStyle = BorderStyle.FixedSingle;
            this.lo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.all.Location = new System.Drawing.Point(136, 102);
            this.all.Name = "all";
            this.all.Size = new System.Drawing.Size(58, 20);
            this.all.Text = "ALL";
            this.all.BorderStyle = BorderStyle.FixedSingle;
            this.all.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.hb1.Location = new System.Drawing.Point(199, 102);
            this.hb1.Name = "hb1";
            this.hb1.Size = new System.Drawing.Size(58, 20);
            this.hb1.Text = "HB1";
            this.hb1.BorderStyle = BorderStyle.FixedSingle;
            this.hb1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.hb2.Location = new System.Drawing.Point(262, 102);
            this.hb2.Name = "hb2";
            this.hb2.Size = new System.Drawing.Size(58, 20);
            this.hb2.Text = "HB2";
            this.hb2.BorderStyle = BorderStyle.FixedSingle;
            this.hb2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.hb3.Location = new System.Drawing.Point(325, 102);
            this.hb3.Name = "hb3";
            this.hb3.Size = new System.Drawing.Size(58, 20);
            this.hb3.Text = "HB3";
            this.hb3.BorderStyle = BorderStyle.FixedSingle;
            this.hb3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ot.Location = new System.Drawing.Point(388, 102);
            this.ot.Name = "ot";
            this.ot.Size = new System.Drawing.Size(58, 20);
            this.ot.Text = "OT";
            this.ot.BorderStyle = BorderStyle.FixedSingle;
            this.ot.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // groupBox2
            this.groupBox2.Controls.Add(this.btnStartSend);
            this.groupBox2.Controls.Add(this.btnStop);
            this.groupBox2.Controls.Add(this.btnSendOneShot);
            this.groupBox2.Controls.Add(this.cbClockSelect);
            this.groupBox2.Location = new System.Drawing.Point(480, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(230, 130);
            this.groupBox2.Text = "Run and clock";
            this.btnStartSend.Location = new System.Drawing.Point(10, 20);
            this.btnStartSend.Name = "btnStartSend";
            this.btnStartSend.Size = new System.Drawing.Size(100, 25);
            this.btnStartSend.Text = "Start";
            this.btnStartSend.Click += new System.EventHandler(this.btnStartSend_Click);
            this.btnStop.Location = new System.Drawing.Point(120, 20);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(100, 25);
            this.btnStop.Text = "Stop";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            this.btnSendOneShot.Location = new System.Drawing.Point(10, 52);
            this.btnSendOneShot.Name = "btnSendOneShot";
            this.btnSendOneShot.Size = new System.Drawing.Size(100, 25);
            this.btnSendOneShot.Text = "One Shot";
            this.btnSendOneShot.Click += new System.EventHandler(this.btnSendOneShot_Click);
            this.cbClockSelect.Location = new System.Drawing.Point(10, 92);
            this.cbClockSelect.Name = "cbClockSelect";
            this.cbClockSelect.Size = new System.Drawing.Size(210, 21);
            this.cbClockSelect.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbClockSelect.Items.AddRange(new object[] {
            "Clock 0",
            "Clock 1",
            "Clock 2",
            "Clock 3",
            "Clock 4"});
            this.cbClockSelect.SelectedIndexChanged += new System.EventHandler(this.cbClockSelect_SelectedIndexChanged);
            // groupBox3
            this.groupBox3.Controls.Add(this.knobControl1);
            this.groupBox3.Location = new System.Drawing.Point(718, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(250, 130);
            this.groupBox3.Text = "Temperature resistance";
            this.knobControl1.Location = new System.Drawing.Point(10, 20);
            this.knobControl1.Name = "knobControl1";
            this.knobControl1.Size = new System.Drawing.Size(230, 45);
            this.knobControl1.Maximum = 11;
            this.knobControl1.ValueChanged += new System.EventHandler(this.knobControl1_ValueChanged);
            // groupBox4
            this.groupBox4.Controls.Add(this.cbPresetSelect);
            this.groupBox4.Controls.Add(this.button12);
            this.groupBox4.Controls.Add(this.cbTrig1);
            this.groupBox4.Controls.Add(this.t1Trig1);
            this.groupBox4.Controls.Add(this.t2Trig1);
            this.groupBox4.Controls.Add(this.t3Trig1);
            this.groupBox4.Controls.Add(this.t4Trig1);
            this.groupBox4.Controls.Add(this.cbTrig2);
            this.groupBox4.Controls.Add(this.t1Trig2);
            this.groupBox4.Controls.Add(this.t2Trig2);
            this.groupBox4.Controls.Add(this.t3Trig2);
            this.groupBox4.Controls.Add(this.t4Trig2);
            this.groupBox4.Controls.Add(this.cbTrig3);
            this.groupBox4.Controls.Add(this.t1Trig3);
            this.groupBox4.Controls.Add(this.t2Trig3);
            this.groupBox4.Controls.Add(this.t3Trig3);
            this.groupBox4.Controls.Add(this.t4Trig3);
            this.groupBox4.Controls.Add(this.cbTrig4);
            this.groupBox4.Controls.Add(this.t1Trig4);
            this.groupBox4.Controls.Add(this.t2Trig4);
            this.groupBox4.Controls.Add(this.t3Trig4);
            this.groupBox4.Controls.Add(this.t4Trig4);
            this.groupBox4.Controls.Add(this.cbTrig5);
            this.groupBox4.Controls.Add(this.t1Trig5);
            this.groupBox4.Controls.Add(this.t2Trig5);
            this.groupBox4.Controls.Add(this.t3Trig5);
            this.groupBox4.Controls.Add(this.t4Trig5);
            this.groupBox4.Controls.Add(this.cbTrig6);
            this.groupBox4.Controls.Add(this.t1Trig6);
            this.groupBox4.Controls.Add(this.t2Trig6);
            this.groupBox4.Controls.Add(this.t3Trig6);
            this.groupBox4.Controls.Add(this.t4Trig6);
            this.groupBox4.Controls.Add(this.cbTrig7);
            this.groupBox4.Controls.Add(this.t1Trig7);
            this.groupBox4.Controls.Add(this.t2Trig7);
            this.groupBox4.Controls.Add(this.t3Trig7);
            this.groupBox4.Controls.Add(this.t4Trig7);
            this.groupBox4.Controls.Add(this.cbTrig8);
            this.groupBox4.Controls.Add(this.t1Trig8);
            this.groupBox4.Controls.Add(this.t2Trig8);
            this.groupBox4.Controls.Add(this.t3Trig8);
            this.groupBox4.Controls.Add(this.t4Trig8);
            this.groupBox4.Controls.Add(this.gbOptions);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Location = new System.Drawing.Point(12, 150);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(956, 290);
            this.groupBox4.Text = "Triggers (times in decimal)";
            this.cbPresetSelect.Location = new System.Drawing.Point(10, 20);
            this.cbPresetSelect.Name = "cbPresetSelect";
            this.cbPresetSelect.Size = new System.Drawing.Size(150, 21);
            this.cbPresetSelect.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPresetSelect.Items.AddRange(new object[] {
            "Base",
            "Test 1",
            "Test 2",
            "Test 3",
            "Test 4",
            "Test 5",
            "Test 6",
            "Test 7",
            "Test 8",
            "Test 9",
            "Test 10",
            "Test 11",
            "Test 12",
            "Test 13",
            "Test 14"});
            this.cbPresetSelect.SelectedIndexChanged += new System.EventHandler(this.cbPresetSelect_SelectedIndexChanged);
            this.button12.Location = new System.Drawing.Point(170, 19);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(75, 23);
            this.button12.Text = "Set";
            this.button12.Click += new System.EventHandler(this.button12_Click);
            this.cbTrig1.Location = new System.Drawing.Point(10, 52);
            this.cbTrig1.Name = "cbTrig1";
            this.cbTrig1.Size = new System.Drawing.Size(90, 20);
            this.cbTrig1.Text = "Trigger 1";
            this.t1Trig1.Location = new System.Drawing.Point(105, 52);
            this.t1Trig1.Name = "t1Trig1";
            this.t1Trig1.Size = new System.Drawing.Size(50, 20);
            this.t1Trig1.KeyPress += new KeyPressEventHandler(this.keypressValue);
            this.t2Trig1.Location = new System.Drawing.Point(165, 52);
            this.t2Trig1.Name = "t2Trig1";
            this.t2Trig1.Size = new System.Drawing.Size(50, 20);
            this.t2Trig1.KeyPress += new KeyPressEventHandler(this.keypressValue);
            this.t3Trig1.Location = new System.Drawing.Point(225, 52);
            this.t3Trig1.Name = "t3Trig1";
            this.t3Trig1.Size = new System.Drawing.Size(50, 20);
            this.t3Trig1.KeyPress += new KeyPressEventHandler(this.keypressValue);
            this.t4Trig1.Location = new System.Drawing.Point(285, 52);
            this.t4Trig1.Name = "t4Trig1";
            this.t4Trig1.Size = new System.Drawing.Size(50, 20);
            this.t4Trig1.KeyPress += new KeyPressEventHandler(this.keypressValue);
            this.cbTrig2.Location = new System.Drawing.Point(10, 77);
            this.cbTrig2.Name = "cbTrig2";
            this.cbTrig2.Size = new System.Drawing.Size(90, 20);
            this.cbTrig2.Text = "Trigger 2";
            this.t1Trig2.Location = new System.Drawing.Point(105, 77);
            this.t1Trig2.Name = "t1Trig2";
            this.t1Trig2.Size = new System.Drawing.Size(50, 20);
            this.t1Trig2.KeyPress += new KeyPressEventHandler(this.keypressValue);
            this.t2Trig2.Location = new System.Drawing.Point(165, 77);
            this.t2Trig2.Name = "t2Trig2";
            this.t2Trig2.Size = new System.Drawing.Size(50, 20);
            this.t2Trig2.KeyPress += new KeyPressEventHandler(this.keypressValue);
            this.t3Trig2.Location = new System.Drawing.Point(225, 77);
            this.t3Trig2.Name = "t3Trig2";
            this.t3Trig2.Size = new System.Drawing.Size(50, 20);
            this.t3Trig2.KeyPress += new KeyPressEventHandler(this.keypressValue);
            this.t4Trig2.Location = new System.Drawing.Point(285, 77);
            this.t4Trig2.Name = "t4Trig2";
            this.t4Trig2.Size = new System.Drawing.Size(50, 20);
            this.t4Trig2.KeyPress += new KeyPressEventHandler(this.keypressValue);
            this.cbTrig3.Location = new System.Drawing.Point(10, 102);
            this.cbTrig3.Name = "cbTrig3";
            this.cbTrig3.Size = new System.Drawing.Size(90, 20);
            this.cbTrig3.Text = "Trigger 3";
            this.t1Trig3.Location = new System.Drawing.Point(105, 102);
            this.t1Trig3.Name = "t1Trig3";
            this.t1Trig3.Size = new System.Drawing.Size(50, 20);
            this.t1Trig3.KeyPress += new KeyPressEventHandler(this.keypressValue);
            this.t2Trig3.Location = new System.Drawing.Point(165, 102);
            this.t2Trig3.Name = "t2Trig3";
            this.t2Trig3.Size = new System.Drawing.Size(50, 20);
            this.t2Trig3.KeyPress += new KeyPressEventHandler(this.keypressValue);
            this.t3Trig3.Location = new System.Drawing.Point(225, 102);
            this.t3Trig3.Name = "t3Trig3";
            this.t3Trig3.Size = new System.Drawing.Size(50, 20);
            this.t3Trig3.KeyPress += new KeyPressEventHandler(this.keypressValue);
            this.t4Trig3.Location = new System.Drawing.Point(285, 102);
            this.t4Trig3.Name = "t4Trig3";
            this.t4Trig3.Size = new System.Drawing.Size(50, 20);
            this.t4Trig3.KeyPress += new KeyPressEventHandler(this.keypressValue);
            this.cbTrig4.Location = new System.Drawing.Point(10, 127);
            this.cbTrig4.Name = "cbTrig4";
            this.cbTrig4.Size = new System.Drawing.Size(90, 20);
            this.cbTrig4.Text = "Trigger 4";
            this.t1Trig4.Location = new System.Drawing.Point(105, 127);
            this.t1Trig4.Name = "t1Trig4";
            this.t1Trig4.Size = new System.Drawing.Size(50, 20);
            this.t1Trig4.KeyPress += new KeyPressEventHandler(this.keypressValue);
            this.t2Trig4.Location = new System.Drawing.Point(165, 127);
            this.t2Trig4.Name = "t2Trig4";
            this.t2Trig4.Size = new System.Drawing.Size(50, 20);
            this.t2Trig4.KeyPress += new KeyPressEventHandler(this.keypressValue);
            this.t3Trig4.Location = new System.Drawing.Point(225, 127);
            this.t3Trig4.Name = "t3Trig4";
            this.t3Trig4.Size = new System.Drawing.Size(50, 20);
            this.t3Trig4.KeyPress += new KeyPressEventHandler(this.keypressValue);
            this.t4Trig4.Location = new System.Drawing.Point(285, 127);
            this.t4Trig4.Name = "t4Trig4";
            this.t4Trig4.Size = new System.Drawing.Size(50, 20);
            this.t4Trig4.KeyPress += new KeyPressEventHandler(this.keypressValue);
            this.cbTrig5.Location = new System.Drawing.Point(10, 152);
            this.cbTrig5.Name = "cbTrig5";
            this.cbTrig5.Size = new System.Drawing.Size(90, 20);
            this.cbTrig5.Text = "Trigger 5";
            this.t1Trig5.Location = new System.Drawing.Point(105, 152);
            this.t1Trig5.Name = "t1Trig5";
            this.t1Trig5.Size = new System.Drawing.Size(50, 20);
            this.t1Trig5.KeyPress += new KeyPressEventHandler(this.keypressValue);
            this.t2Trig5.Location = new System.Drawing.Point(165, 152);
            this.t2Trig5.Name = "t2Trig5";
            this.t2Trig5.Size = new System.Drawing.Size(50, 20);
            this.t2Trig5.KeyPress += new KeyPressEventHandler(this.keypressValue);
            this.t3Trig5.Location = new System.Drawing.Point(225, 152);
            this.t3Trig5.Name = "t3Trig5";
            this.t3Trig5.Size = new System.Drawing.Size(50, 20);
            this.t3Trig5.KeyPress += new KeyPressEventHandler(this.keypressValue);
            this.t4Trig5.Location = new System.Drawing.Point(285, 152);
            this.t4Trig5.Name = "t4Trig5";
            this.t4Trig5.Size = new System.Drawing.Size(50, 20);
            this.t4Trig5.KeyPress += new KeyPressEventHandler(this.keypressValue);
            this.cbTrig6.Location = new System.Drawing.Point(10, 177);
            this.cbTrig6.Name = "cbTrig6";
            this.cbTrig6.Size = new System.Drawing.Size(90, 20);
            this.cbTrig6.Text = "Trigger 6";
            this.t1Trig6.Location = new System.Drawing.Point(105, 177);
            this.t1Trig6.Name = "t1Trig6";
            this.t1Trig6.Size = new System.Drawing.Size(50, 20);
            this.t1Trig6.KeyPress += new KeyPressEventHandler(this.keypressValue);
            this.t2Trig6.Location = new System.Drawing.Point(165, 177);
            this.t2Trig6.Name = "t2Trig6";
            this.t2Trig6.Size = new System.Drawing.Size(50, 20);
            this.t2Trig6.KeyPress += new KeyPressEventHandler(this.keypressValue);
            this.t3Trig6.Location = new System.Drawing.Point(225, 177);
            this.t3Trig6.Name = "t3Trig6";
            this.t3Trig6.Size = new System.Drawing.Size(50, 20);
            this.t3Trig6.KeyPress += new KeyPressEventHandler(this.keypressValue);
            this.t4Trig6.Location = new System.Drawing.Point(285, 177);
            this.t4Trig6.Name = "t4Trig6";
            this.t4Trig6.Size = new System.Drawing.Size(50, 20);
            this.t4Trig6.KeyPress += new KeyPressEventHandler(this.keypressValue);
            this.cbTrig7.Location = new System.Drawing.Point(10, 202);
            this.cbTrig7.Name = "cbTrig7";
            this.cbTrig7.Size = new System.Drawing.Size(90, 20);
            this.cbTrig7.Text = "Trigger 7";
            this.t1Trig7.Location = new System.Drawing.Point(105, 202);
            this.t1Trig7.Name = "t1Trig7";
            this.t1Trig7.Size = new System.Drawing.Size(50, 20);
            this.t1Trig7.KeyPress += new KeyPressEventHandler(this.keypressValue);
            this.t2Trig7.Location = new System.Drawing.Point(165, 202);
            this.t2Trig7.Name = "t2Trig7";
            this.t2Trig7.Size = new System.Drawing.Size(50, 20);
            this.t2Trig7.KeyPress += new KeyPressEventHandler(this.keypressValue);
            this.t3Trig7.Location = new System.Drawing.Point(225, 202);
            this.t3Trig7.Name = "t3Trig7";
            this.t3Trig7.Size = new System.Drawing.Size(50, 20);
            this.t3Trig7.KeyPress += new KeyPressEventHandler(this.keypressValue);
            this.t4Trig7.Location = new System.Drawing.Point(285, 202);
            this.t4Trig7.Name = "t4Trig7";
            this.t4Trig7.Size = new System.Drawing.Size(50, 20);
            this.t4Trig7.KeyPress += new KeyPressEventHandler(this.keypressValue);
            this.cbTrig8.Location = new System.Drawing.Point(10, 227);
            this.cbTrig8.Name = "cbTrig8";
            this.cbTrig8.Size = new System.Drawing.Size(90, 20);
            this.cbTrig8.Text = "Trigger 8";
            this.t1Trig8.Location = new System.Drawing.Point(105, 227);
            this.t1Trig8.Name = "t1Trig8";
            this.t1Trig8.Size = new System.Drawing.Size(50, 20);
            this.t1Trig8.KeyPress += new KeyPressEventHandler(this.keypressValue);
            this.t2Trig8.Location = new System.Drawing.Point(165, 227);
            this.t2Trig8.Name = "t2Trig8";
            this.t2Trig8.Size = new System.Drawing.Size(50, 20);
            this.t2Trig8.KeyPress += new KeyPressEventHandler(this.keypressValue);
            this.t3Trig8.Location = new System.Drawing.Point(225, 227);
            this.t3Trig8.Name = "t3Trig8";
            this.t3Trig8.Size = new System.Drawing.Size(50, 20);
            this.t3Trig8.KeyPress += new KeyPressEventHandler(this.keypressValue);
            this.t4Trig8.Location = new System.Drawing.Point(285, 227);
            this.t4Trig8.Name = "t4Trig8";
            this.t4Trig8.Size = new System.Drawing.Size(50, 20);
            this.t4Trig8.KeyPress += new KeyPressEventHandler(this.keypressValue);
            // gbOptions
            this.gbOptions.Controls.Add(this.rbContinuous);
            this.gbOptions.Controls.Add(this.rbRepeat);
            this.gbOptions.Controls.Add(this.rbOneShot);
            this.gbOptions.Controls.Add(this.repeatValue);
            this.gbOptions.Location = new System.Drawing.Point(400, 47);
            this.gbOptions.Name = "gbOptions";
            this.gbOptions.Size = new System.Drawing.Size(220, 100);
            this.gbOptions.Text = "Options";
            this.gbOptions.Enter += new System.EventHandler(this.gbOptions_Enter);
            this.rbContinuous.Location = new System.Drawing.Point(10, 20);
            this.rbContinuous.Name = "rbContinuous";
            this.rbContinuous.Size = new System.Drawing.Size(100, 20);
            this.rbContinuous.Text = "Continuous";
            this.rbContinuous.Checked = true;
            this.rbRepeat.Location = new System.Drawing.Point(10, 45);
            this.rbRepeat.Name = "rbRepeat";
            this.rbRepeat.Size = new System.Drawing.Size(100, 20);
            this.rbRepeat.Text = "Repeat";
            this.rbRepeat.CheckedChanged += new System.EventHandler(this.radioButton27_CheckedChanged);
            this.rbOneShot.Location = new System.Drawing.Point(10, 70);
            this.rbOneShot.Name = "rbOneShot";
            this.rbOneShot.Size = new System.Drawing.Size(100, 20);
            this.rbOneShot.Text = "One Shot";
            this.repeatValue.Location = new System.Drawing.Point(115, 45);
            this.repeatValue.Name = "repeatValue";
            this.repeatValue.Size = new System.Drawing.Size(95, 20);
            this.repeatValue.Enabled = false;
            this.repeatValue.TextChanged += new System.EventHandler(this.repeatValue_TextChanged);
            this.repeatValue.KeyPress += new KeyPressEventHandler(this.repeatValue_KeyPress);
            this.label1.Location = new System.Drawing.Point(10, 258);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(936, 20);
            this.label1.Text = "";
            // groupBox5
            this.groupBox5.Controls.Add(this.tbCustCMD);
            this.groupBox5.Controls.Add(this.btnSendCMD);
            this.groupBox5.Controls.Add(this.cbCustCMDlist);
            this.groupBox5.Controls.Add(this.btnSendCMDlist);
            this.groupBox5.Location = new System.Drawing.Point(12, 448);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(310, 110);
            this.groupBox5.Text = "Custom command (hex)";
            this.tbCustCMD.Location = new System.Drawing.Point(10, 22);
            this.tbCustCMD.Name = "tbCustCMD";
            this.tbCustCMD.Size = new System.Drawing.Size(190, 20);
            this.btnSendCMD.Location = new System.Drawing.Point(210, 20);
            this.btnSendCMD.Name = "btnSendCMD";
            this.btnSendCMD.Size = new System.Drawing.Size(90, 25);
            this.btnSendCMD.Text = "Send";
            this.btnSendCMD.Click += new System.EventHandler(this.btnSendCMD_Click);
            this.cbCustCMDlist.Location = new System.Drawing.Point(10, 54);
            this.cbCustCMDlist.Name = "cbCustCMDlist";
            this.cbCustCMDlist.Size = new System.Drawing.Size(190, 21);
            this.cbCustCMDlist.Items.AddRange(new object[] {
            "F0 FF",
            "F0 00",
            "60",
            "61",
            "A3",
            "70 01",
            "70 00",
            "71 01",
            "71 00",
            "B0 00",
            "C0 01",
            "C0 00",
            "C1 01",
            "C1 00",
            "C2 01",
            "C2 00"});
            this.btnSendCMDlist.Location = new System.Drawing.Point(210, 52);
            this.btnSendCMDlist.Name = "btnSendCMDlist";
            this.btnSendCMDlist.Size = new System.Drawing.Size(90, 25);
            this.btnSendCMDlist.Text = "Send";
            this.btnSendCMDlist.Click += new System.EventHandler(this.btnSendCMDlist_Click);
            // groupBox6
            this.groupBox6.Controls.Add(this.tbFreq);
            this.groupBox6.Controls.Add(this.tbDuty);
            this.groupBox6.Controls.Add(this.btnHVPWM);
            this.groupBox6.Controls.Add(this.btnTempPWM);
            this.groupBox6.Controls.Add(this.cbHVPWM);
            this.groupBox6.Controls.Add(this.cbTempPWM);
            this.groupBox6.Location = new System.Drawing.Point(330, 448);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(310, 110);
            this.groupBox6.Text = "PWM: frequency, duty (hex)";
            this.tbFreq.Location = new System.Drawing.Point(10, 22);
            this.tbFreq.Name = "tbFreq";
            this.tbFreq.Size = new System.Drawing.Size(85, 20);
            this.tbDuty.Location = new System.Drawing.Point(100, 22);
            this.tbDuty.Name = "tbDuty";
            this.tbDuty.Size = new System.Drawing.Size(85, 20);
            this.btnHVPWM.Location = new System.Drawing.Point(195, 20);
            this.btnHVPWM.Name = "btnHVPWM";
            this.btnHVPWM.Size = new System.Drawing.Size(105, 25);
            this.btnHVPWM.Text = "Set HV PWM";
            this.btnHVPWM.Click += new System.EventHandler(this.btnHVPWM_Click);
            this.btnTempPWM.Location = new System.Drawing.Point(195, 52);
            this.btnTempPWM.Name = "btnTempPWM";
            this.btnTempPWM.Size = new System.Drawing.Size(105, 25);
            this.btnTempPWM.Text = "Set Temp PWM";
            this.btnTempPWM.Click += new System.EventHandler(this.btnTempPWM_Click);
            this.cbHVPWM.Location = new System.Drawing.Point(10, 54);
            this.cbHVPWM.Name = "cbHVPWM";
            this.cbHVPWM.Size = new System.Drawing.Size(175, 20);
            this.cbHVPWM.Text = "HV PWM on";
            this.cbHVPWM.CheckedChanged += new System.EventHandler(this.cbHVPWM_CheckedChanged);
            this.cbTempPWM.Location = new System.Drawing.Point(10, 80);
            this.cbTempPWM.Name = "cbTempPWM";
            this.cbTempPWM.Size = new System.Drawing.Size(175, 20);
            this.cbTempPWM.Text = "Temp PWM on";
            this.cbTempPWM.CheckedChanged += new System.EventHandler(this.cbTempPWM_CheckedChanged);
            // groupBox7
            this.groupBox7.Controls.Add(this.tbNeg18Gain);
            this.groupBox7.Controls.Add(this.tbNeg18Chan);
            this.groupBox7.Controls.Add(this.btnNeg18);
            this.groupBox7.Controls.Add(this.tbPos18Gain);
            this.groupBox7.Controls.Add(this.tbPos18Chan);
            this.groupBox7.Controls.Add(this.btnPos18);
            this.groupBox7.Controls.Add(this.tbPos916Gain);
            this.groupBox7.Controls.Add(this.tbPos916Chan);
            this.groupBox7.Controls.Add(this.btnPos916);
            this.groupBox7.Controls.Add(this.btnADC);
            this.groupBox7.Location = new System.Drawing.Point(648, 448);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(320, 110);
            this.groupBox7.Text = "ADC: gain, channel (hex)";
            this.tbNeg18Gain.Location = new System.Drawing.Point(10, 22);
            this.tbNeg18Gain.Name = "tbNeg18Gain";
            this.tbNeg18Gain.Size = new System.Drawing.Size(45, 20);
            this.tbNeg18Chan.Location = new System.Drawing.Point(60, 22);
            this.tbNeg18Chan.Name = "tbNeg18Chan";
            this.tbNeg18Chan.Size = new System.Drawing.Size(45, 20);
            this.btnNeg18.Location = new System.Drawing.Point(110, 20);
            this.btnNeg18.Name = "btnNeg18";
            this.btnNeg18.Size = new System.Drawing.Size(90, 25);
            this.btnNeg18.Text = "A0: -18";
            this.btnNeg18.Click += new System.EventHandler(this.btnNeg18_Click);
            this.tbPos18Gain.Location = new System.Drawing.Point(10, 50);
            this.tbPos18Gain.Name = "tbPos18Gain";
            this.tbPos18Gain.Size = new System.Drawing.Size(45, 20);
            this.tbPos18Chan.Location = new System.Drawing.Point(60, 50);
            this.tbPos18Chan.Name = "tbPos18Chan";
            this.tbPos18Chan.Size = new System.Drawing.Size(45, 20);
            this.btnPos18.Location = new System.Drawing.Point(110, 48);
            this.btnPos18.Name = "btnPos18";
            this.btnPos18.Size = new System.Drawing.Size(90, 25);
            this.btnPos18.Text = "A1: +18";
            this.btnPos18.Click += new System.EventHandler(this.btnPos18_Click);
            this.tbPos916Gain.Location = new System.Drawing.Point(10, 78);
            this.tbPos916Gain.Name = "tbPos916Gain";
            this.tbPos916Gain.Size = new System.Drawing.Size(45, 20);
            this.tbPos916Chan.Location = new System.Drawing.Point(60, 78);
            this.tbPos916Chan.Name = "tbPos916Chan";
            this.tbPos916Chan.Size = new System.Drawing.Size(45, 20);
            this.btnPos916.Location = new System.Drawing.Point(110, 76);
            this.btnPos916.Name = "btnPos916";
            this.btnPos916.Size = new System.Drawing.Size(90, 25);
            this.btnPos916.Text = "A2: +9/16";
            this.btnPos916.Click += new System.EventHandler(this.btnPos916_Click);
            this.btnADC.Location = new System.Drawing.Point(215, 20);
            this.btnADC.Name = "btnADC";
            this.btnADC.Size = new System.Drawing.Size(95, 25);
            this.btnADC.Text = "A3: read";
            this.btnADC.Click += new System.EventHandler(this.btnADC_Click);
            // groupBox8
            this.groupBox8.Controls.Add(this.cbC1);
            this.groupBox8.Controls.Add(this.cbC2E1);
            this.groupBox8.Controls.Add(this.cbE2);
            this.groupBox8.Controls.Add(this.btnGround);
            this.groupBox8.Controls.Add(this.btnBUTreset);
            this.groupBox8.Controls.Add(this.btnReset);
            this.groupBox8.Location = new System.Drawing.Point(12, 566);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(310, 90);
            this.groupBox8.Text = "Outputs and resets";
            this.cbC1.Location = new System.Drawing.Point(10, 22);
            this.cbC1.Name = "cbC1";
            this.cbC1.Size = new System.Drawing.Size(70, 20);
            this.cbC1.Text = "C1";
            this.cbC1.CheckedChanged += new System.EventHandler(this.cbC1_CheckedChanged);
            this.cbC2E1.Location = new System.Drawing.Point(85, 22);
            this.cbC2E1.Name = "cbC2E1";
            this.cbC2E1.Size = new System.Drawing.Size(70, 20);
            this.cbC2E1.Text = "C2/E1";
            this.cbC2E1.CheckedChanged += new System.EventHandler(this.cbC2E1_CheckedChanged);
            this.cbE2.Location = new System.Drawing.Point(160, 22);
            this.cbE2.Name = "cbE2";
            this.cbE2.Size = new System.Drawing.Size(70, 20);
            this.cbE2.Text = "E2";
            this.cbE2.CheckedChanged += new System.EventHandler(this.cbE2_CheckedChanged);
            this.btnGround.Location = new System.Drawing.Point(10, 52);
            this.btnGround.Name = "btnGround";
            this.btnGround.Size = new System.Drawing.Size(90, 25);
            this.btnGround.Text = "Ground";
            this.btnGround.Click += new System.EventHandler(this.btnGround_Click);
            this.btnBUTreset.Location = new System.Drawing.Point(105, 52);
            this.btnBUTreset.Name = "btnBUTreset";
            this.btnBUTreset.Size = new System.Drawing.Size(90, 25);
            this.btnBUTreset.Text = "BUT reset";
            this.btnBUTreset.Click += new System.EventHandler(this.btnBUTreset_Click);
            this.btnReset.Location = new System.Drawing.Point(200, 52);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(90, 25);
            this.btnReset.Text = "Reset";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // groupBox9
            this.groupBox9.Controls.Add(this.tbTrigPullvolt);
            this.groupBox9.Controls.Add(this.btnTrigPullvolt);
            this.groupBox9.Controls.Add(this.tbBUTStatVolt);
            this.groupBox9.Controls.Add(this.btnBUTStatVolt);
            this.groupBox9.Controls.Add(this.tbBUTDIGVolt);
            this.groupBox9.Controls.Add(this.btnBUTDIGVolt);
            this.groupBox9.Controls.Add(this.tbBUTVE);
            this.groupBox9.Controls.Add(this.cbBUTV);
            this.groupBox9.Location = new System.Drawing.Point(330, 566);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(310, 135);
            this.groupBox9.Text = "Voltages (hex)";
            this.tbTrigPullvolt.Location = new System.Drawing.Point(10, 22);
            this.tbTrigPullvolt.Name = "tbTrigPullvolt";
            this.tbTrigPullvolt.Size = new System.Drawing.Size(120, 20);
            this.btnTrigPullvolt.Location = new System.Drawing.Point(140, 20);
            this.btnTrigPullvolt.Name = "btnTrigPullvolt";
            this.btnTrigPullvolt.Size = new System.Drawing.Size(160, 25);
            this.btnTrigPullvolt.Text = "90: trigger pull-up";
            this.btnTrigPullvolt.Click += new System.EventHandler(this.btnTrigPullvolt_Click);
            this.tbBUTStatVolt.Location = new System.Drawing.Point(10, 50);
            this.tbBUTStatVolt.Name = "tbBUTStatVolt";
            this.tbBUTStatVolt.Size = new System.Drawing.Size(120, 20);
            this.btnBUTStatVolt.Location = new System.Drawing.Point(140, 48);
            this.btnBUTStatVolt.Name = "btnBUTStatVolt";
            this.btnBUTStatVolt.Size = new System.Drawing.Size(160, 25);
            this.btnBUTStatVolt.Text = "91: BUT static";
            this.btnBUTStatVolt.Click += new System.EventHandler(this.btnBUTStatVolt_Click);
            this.tbBUTDIGVolt.Location = new System.Drawing.Point(10, 78);
            this.tbBUTDIGVolt.Name = "tbBUTDIGVolt";
            this.tbBUTDIGVolt.Size = new System.Drawing.Size(120, 20);
            this.btnBUTDIGVolt.Location = new System.Drawing.Point(140, 76);
            this.btnBUTDIGVolt.Name = "btnBUTDIGVolt";
            this.btnBUTDIGVolt.Size = new System.Drawing.Size(160, 25);
            this.btnBUTDIGVolt.Text = "92: BUT digital";
            this.btnBUTDIGVolt.Click += new System.EventHandler(this.btnBUTDIGVolt_Click);
            this.tbBUTVE.Location = new System.Drawing.Point(10, 106);
            this.tbBUTVE.Name = "tbBUTVE";
            this.tbBUTVE.Size = new System.Drawing.Size(120, 20);
            this.cbBUTV.Location = new System.Drawing.Point(140, 106);
            this.cbBUTV.Name = "cbBUTV";
            this.cbBUTV.Size = new System.Drawing.Size(160, 20);
            this.cbBUTV.Text = "B0: BUT voltage on";
            this.cbBUTV.CheckedChanged += new System.EventHandler(this.cbBUTV_CheckedChanged);
            // groupBox10
            this.groupBox10.Controls.Add(this.tbDAC);
            this.groupBox10.Controls.Add(this.btnDAC1);
            this.groupBox10.Controls.Add(this.btnDAC2);
            this.groupBox10.Location = new System.Drawing.Point(648, 566);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(320, 60);
            this.groupBox10.Text = "DAC (hex)";
            this.tbDAC.Location = new System.Drawing.Point(10, 22);
            this.tbDAC.Name = "tbDAC";
            this.tbDAC.Size = new System.Drawing.Size(100, 20);
            this.btnDAC1.Location = new System.Drawing.Point(120, 20);
            this.btnDAC1.Name = "btnDAC1";
            this.btnDAC1.Size = new System.Drawing.Size(90, 25);
            this.btnDAC1.Text = "D0: DAC 1";
            this.btnDAC1.Click += new System.EventHandler(this.btnDAC1_Click);
            this.btnDAC2.Location = new System.Drawing.Point(215, 20);
            this.btnDAC2.Name = "btnDAC2";
            this.btnDAC2.Size = new System.Drawing.Size(90, 25);
            this.btnDAC2.Text = "D1: DAC 2";
            this.btnDAC2.Click += new System.EventHandler(this.btnDAC2_Click);
            // 
            // FormUpdateTimer
            // 
            this.FormUpdateTimer.Interval = 100;
            this.FormUpdateTimer.Tick += new System.EventHandler(this.FormUpdateTimer_Tick);
            // 
            // inbuffUPDATE
            // 
            this.inbuffUPDATE.Interval = 100;
            this.inbuffUPDATE.Tick += new System.EventHandler(this.inbuffUPDATE_Tick);
            // 
            // ReadWriteThread
            // 
            this.ReadWriteThread.DoWork += new System.ComponentModel.DoWorkEventHandler(this.ReadWriteThread_DoWork);
            // 
            // Index
            // 
            this.ClientSize = new System.Drawing.Size(980, 712);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.groupBox10);
            this.Name = "Index";
            this.Text = "USB to PC Test Card";
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.gbOptions.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private TextBox StatusBox_txtbx;
        private Label Connected;
        private Label PushbuttonState_lbl;
        private Button ToggleLEDs_btn;
        private Label label25;
        private Label label32;
        private Label label27;
        private Label label26;
        private Label hi;
        private Label lo;
        private Label all;
        private Label hb1;
        private Label hb2;
        private Label hb3;
        private Label ot;
        private GroupBox groupBox2;
        private Button btnStartSend;
        private Button btnStop;
        private Button btnSendOneShot;
        private ComboBox cbClockSelect;
        private GroupBox groupBox3;
        private KnobControl.KnobControl knobControl1;
        private GroupBox groupBox4;
        private ComboBox cbPresetSelect;
        private Button button12;
        private CheckBox cbTrig1;
        private TextBox t1Trig1;
        private TextBox t2Trig1;
        private TextBox t3Trig1;
        private TextBox t4Trig1;
        private CheckBox cbTrig2;
        private TextBox t1Trig2;
        private TextBox t2Trig2;
        private TextBox t3Trig2;
        private TextBox t4Trig2;
        private CheckBox cbTrig3;
        private TextBox t1Trig3;
        private TextBox t2Trig3;
        private TextBox t3Trig3;
        private TextBox t4Trig3;
        private CheckBox cbTrig4;
        private TextBox t1Trig4;
        private TextBox t2Trig4;
        private TextBox t3Trig4;
        private TextBox t4Trig4;
        private CheckBox cbTrig5;
        private TextBox t1Trig5;
        private TextBox t2Trig5;
        private TextBox t3Trig5;
        private TextBox t4Trig5;
        private CheckBox cbTrig6;
        private TextBox t1Trig6;
        private TextBox t2Trig6;
        private TextBox t3Trig6;
        private TextBox t4Trig6;
        private CheckBox cbTrig7;
        private TextBox t1Trig7;
        private TextBox t2Trig7;
        private TextBox t3Trig7;
        private TextBox t4Trig7;
        private CheckBox cbTrig8;
        private TextBox t1Trig8;
        private TextBox t2Trig8;
        private TextBox t3Trig8;
        private TextBox t4Trig8;
        private GroupBox gbOptions;
        private RadioButton rbContinuous;
        private RadioButton rbRepeat;
        private RadioButton rbOneShot;
        private TextBox repeatValue;
        private Label label1;
        private GroupBox groupBox5;
        private TextBox tbCustCMD;
        private Button btnSendCMD;
        private ComboBox cbCustCMDlist;
        private Button btnSendCMDlist;
        private GroupBox groupBox6;
        private TextBox tbFreq;
        private TextBox tbDuty;
        private Button btnHVPWM;
        private Button btnTempPWM;
        private CheckBox cbHVPWM;
        private CheckBox cbTempPWM;
        private GroupBox groupBox7;
        private TextBox tbNeg18Gain;
        private TextBox tbNeg18Chan;
        private Button btnNeg18;
        private TextBox tbPos18Gain;
        private TextBox tbPos18Chan;
        private Button btnPos18;
        private TextBox tbPos916Gain;
        private TextBox tbPos916Chan;
        private Button btnPos916;
        private Button btnADC;
        private GroupBox groupBox8;
        private CheckBox cbC1;
        private CheckBox cbC2E1;
        private CheckBox cbE2;
        private Button btnGround;
        private Button btnBUTreset;
        private Button btnReset;
        private GroupBox groupBox9;
        private TextBox tbTrigPullvolt;
        private Button btnTrigPullvolt;
        private TextBox tbBUTStatVolt;
        private Button btnBUTStatVolt;
        private TextBox tbBUTDIGVolt;
        private Button btnBUTDIGVolt;
        private TextBox tbBUTVE;
        private CheckBox cbBUTV;
        private GroupBox groupBox10;
        private TextBox tbDAC;
        private Button btnDAC1;
        private Button btnDAC2;
        private System.Windows.Forms.Timer FormUpdateTimer;
        private System.Windows.Forms.Timer inbuffUPDATE;
        private System.ComponentModel.BackgroundWorker ReadWriteThread;

        private void button12_Click(object sender, EventArgs e)
        {


            //repeat trigger
            string hex1_repeat;
            string hex2_repeat;
            string hex3_repeat;
            string hex4_repeat;

            string hex5_repeat;
            string hex6_repeat;
            string hex7_repeat;
            string hex8_repeat;



            string hex1 = "00 00 FF FF FF FF";
            string hex2 = "00 00 FF FF FF FF";
            string hex3 = "00 00 FF FF FF FF";
            string hex4 = "00 00 FF FF FF FF";
            string hex5 = "00 00 FF FF FF FF";
            string hex6 = "00 00 FF FF FF FF";
            string hex7 = "00 00 FF FF FF FF";
            string hex8 = "00 00 FF FF FF FF";

            string st1hex1, st1hex2, st1hex3, st1hex4, st1hex5, st1hex6, st1hex7, st1hex8;



            switch (cbPresetSelect.SelectedIndex)
            {
                //base
                case 0:
                    startConvert();

                    //TRIGGER 1
                    if (cbTrig1.Checked == false)
                    {
                        hex1 = "00 00 FF FF FF FF";
                    }
                    else if (cbTrig1.Checked == true)
                    {

                        hex1 = "00 00 " + t1HexTrig1 + " " + t2HexTrig1 + " " + t3HexTrig1 + " " + t4HexTrig1;
                    }

                    //TRIGGER 2
                    if (cbTrig2.Checked == false)
                    {
                        hex2 = "00 00 FF FF FF FF";
                    }

                   else if (cbTrig2.Checked == true)
                    {
                        hex2 = "00 00 " + t1HexTrig2 + " " + t2HexTrig2 + " " + t3HexTrig2 + " " + t4HexTrig2;

                    }

                    //TRIGGER 3
                    if (cbTrig3.Checked == false)
                    {
                        hex3 = "00 00 FF FF FF FF";
                    }

                    else if (cbTrig3.Checked == true)
                    {
                        hex3 = "00 00 " + t1HexTrig3 + " " + t2HexTrig3 + " " + t3HexTrig3 + " " + t4HexTrig3;

                    }

                    //TRIGGER 4
                    if (cbTrig4.Checked == false)
                    {
                        hex4 = "00 00 FF FF FF FF";

                    }
                  else if (cbTrig4.Checked == true)
                    {
                        hex4 = "00 00 " + t1HexTrig4 + " " + t2HexTrig4 + " " + t3HexTrig4 + " " + t4HexTrig4;

                    }

                    //TRIGGER 5
                    if (cbTrig5.Checked == false)
                    {
                        hex5 = "00 00 FF FF FF FF";

                    }
                  else if (cbTrig5.Checked == true)
                    {
                        hex5 = "00 00 " + t1HexTrig5 + " " + t2HexTrig5 + " " + t3HexTrig5 + " " + t4HexTrig5;

                    }

                    //TRIGGER 6
                    if (cbTrig6.Checked == false)
                    {
                        hex6 = "00 00 FF FF FF FF";

                    }
                  else if (cbTrig6.Checked == true)
                    {
                        hex6 = "00 00 " + t1HexTrig6 + " " + t2HexTrig6 + " " + t3HexTrig6 + " " + t4HexTrig6;

                    }

                    //TRIGGER 7
                    if (cbTrig7.Checked == false)
                    {
                        hex7 = "00 00 FF FF FF FF";

                    }
                   else if (cbTrig7.Checked == true)
                    {
                        hex7 = "00 00 " + t1HexTrig7 + " " + t2HexTrig7 + " " + t3HexTrig7 + " " + t4HexTrig7;

                    }

                    //TRIGGER 8
                    if (cbTrig8.Checked == false)
                    {
                        hex8 = "00 00 FF FF FF FF";

                    }
                   else if (cbTrig8.Checked == true)
                    {
                        hex8 = "00 00 " + t1HexTrig8 + " " + t2HexTrig8 + " " + t3HexTrig8 + " " + t4HexTrig8;

                    }

                    //repeat trigger
                    if (rbRepeat.Checked == true)
                    {
                        // hexN.Substring(5) is " " and trigger N's four times, FF for a trigger left unchecked
                        hex1_repeat = repeatHex + hex1.Substring(5);
                        hex2_repeat = repeatHex + hex2.Substring(5);
                        hex3_repeat = repeatHex + hex3.Substring(5);
                        hex4_repeat = repeatHex + hex4.Substring(5);
                        hex5_repeat = repeatHex + hex5.Substring(5);
                        hex6_repeat = repeatHex + hex6.Substring(5);
                        hex7_repeat = repeatHex + hex7.Substring(5);
                        hex8_repeat = repeatHex + hex8.Substring(5);


                        setTrigs("FF", hex1_repeat, hex2_repeat, hex3_repeat, hex4_repeat, hex5_repeat, hex6_repeat, hex7_repeat, hex8_repeat);
                    }
                    else if (rbContinuous.Checked == true)
                    {
                        setTrigs("FF", hex1, hex2, hex3, hex4, hex5, hex6, hex7, hex8);
                    }
                    else if (rbOneShot.Checked == true)
                    {
                        setTrigs("00", hex1, hex2, hex3, hex4, hex5, hex6, hex7, hex8);
                    }

                    


                    label1.Text = triggerCMD;
                    break;
                case 1:

                    st1hex1 = "00 00 01 63 FF FF";
                    st1hex4 = "00 00 66 C7 FF FF";

                    setTrigs("FF", st1hex1, hex2, hex3, st1hex4,hex5, hex6, hex7, hex8);
                break;
                //test 2
                case 2:
                    st1hex1 = "00 00 01 63 FF FF";
                    st1hex2 = "00 00 63 01 FF FF";
                    st1hex3 = "00 00 C7 66 FF FF";
                    st1hex4 = "00 00 66 C7 FF FF";
                    setTrigs("FF", st1hex1, st1hex2, st1hex3, st1hex4, hex5, hex6, hex7, hex8);
                    break;
                //Test 3
                case 3:
                    //TEST# 3
                    st1hex1 = "00 00 01 63 FF FF";
                    st1hex2 = "00 00 66 C7 FF FF";
                    st1hex3 = "00 00 49 A5 FF FF";
                    st1hex4 = "00 00 A8 41 FF FF";
                    st1hex5 = "00 00 23 84 FF FF";
                    st1hex6 = "00 00 87 20 FF FF";
                    setTrigs("FF", st1hex1, st1hex2, st1hex3, st1hex4, st1hex5, st1hex6, hex7, hex8);
                    break;
                //test 4
                case 4:
                    st1hex1 = "00 00 02 66 FF FF";
                    st1hex4 = "00 00 63 05 FF FF";
                    setTrigs("FF", st1hex1, hex2, hex3, st1hex4, hex5, hex6, hex7, hex8);
                    break;
                //test 5
                case 5:
                    st1hex1 = "00 00 02 66 FF FF";
                    st1hex2 = "00 00 66 02 FF FF";
                    st1hex3 = "00 00 05 63 FF FF";
                    st1hex4 = "00 00 63 05 FF FF";

                    setTrigs("FF", st1hex1, st1hex2, st1hex3, st1hex4, hex5, hex6, hex7, hex8);
                    break;
                //test 6
                case 6:
                    st1hex1 = "00 00 37 70 FF FF";
                    st1hex2 = "00 00 01 32 75 B3";
                    st1hex6 = "00 00 43 7C FF FF";
                    st1hex7 = "00 00 01 3E 81 B3";
                    setTrigs("00", st1hex1, st1hex2, hex3, hex4, st1hex6, st1hex7, hex7, hex8);
                    break;
                //Test 7
                case 7:

                    st1hex1 = "00 00 01 06 65 6C";
                    st1hex2 = "00 00 32 37 98 A0";
                    st1hex6 = "00 00 32 37 98 A0";
                    st1hex7 = "00 00 01 06 65 6C";
                    setTrigs("00", st1hex1, st1hex2, hex3, hex4, st1hex6, st1hex7, hex7, hex8);
                    break;
                //test 8
                case 8:
                    st1hex1 = "00 00 02 63 FF FF";
                    st1hex2 = "00 00 C7 66 FF FF";
                    st1hex3 = "00 00 66 C7 FF FF";
                    st1hex4 = "00 00 63 02 FF FF";
                    st1hex5 = "00 00 66 C7 FF FF";
                    st1hex6 = "00 00 63 02 FF FF";
                    setTrigs("00", st1hex1, st1hex2, st1hex3, st1hex4, st1hex5, st1hex6, hex7, hex8);
                    break;
                //test 9
                case 9:

                    st1hex1 = "00 00 02 63 FF FF";
                    st1hex2 = "00 00 C7 66 FF FF";
                    st1hex3 = "00 00 66 C7 FF FF";
                    st1hex4 = "00 00 63 02 FF FF";
                    st1hex5 = "00 00 66 C7 FF FF";
                    st1hex6 = "00 00 63 02 FF FF";

                    setTrigs("FF", st1hex1, st1hex2, st1hex3, st1hex4, st1hex5, st1hex6, hex7, hex8);
                    break;
                //test 10
                case 10:
                    st1hex1 = "FF FF 01 42 FF FF";
                    st1hex2 = "FF FF 65 A6 FF FF";
                    st1hex3 = "FF FF 86 C7 FF FF";
                    st1hex4 = "FF FF 22 63 FF FF";
                    st1hex5 = "FF FF 44 84 FF FF";
                    st1hex6 = "FF FF 01 20 A8 C7";
                    setTrigs("FF", st1hex1, st1hex2, st1hex3, st1hex4, st1hex5, st1hex6, hex7, hex8);
                    break;
                //test 11
                case 11:
                    st1hex1 = "00 00 01 FF FF 63";
                    st1hex2 = "00 00 66 FF FF C7";
                    st1hex3 = "00 00 01 FF FF 63";
                    st1hex4 = "00 00 66 FF FF C7";
                    st1hex5 = "00 00 01 FF FF 63";
                    st1hex6 = "00 00 66 FF FF C7";



                    setTrigs("00", st1hex1, st1hex2, st1hex3, st1hex4, st1hex5, st1hex6, hex7, hex8);
                    break;
                //test 12
                case 12:
                    st1hex1 = "00 00 01 63 FF FF";
                    st1hex2 = "00 00 66 C7 FF FF";
                    st1hex3 = "00 00 FF 01 FF FF";
                    st1hex4 = "00 00 FF 01 FF FF";
                    st1hex5 = "00 00 FF 01 FF FF";
                    st1hex6 = "00 00 FF 01 FF FF";
                    st1hex7 = "00 00 FF 01 FF FF";
                    st1hex8 = "00 00 FF 01 FF FF";

                    setTrigs("FF", st1hex1, st1hex2, st1hex3, st1hex4, st1hex5, st1hex6, st1hex7, st1hex8);
                    break;
                //test 13
                case 13:
                    st1hex1 = "00 00 FF 01 FF FF";
                    st1hex2 = "00 00 FF 01 FF FF";
                    st1hex3 = "00 00 49 A5 FF FF";
                    st1hex4 = "00 00 A8 41 FF FF";
                    st1hex5 = "00 00 23 84 FF FF";
                    st1hex6 = "00 00 87 20 FF FF";

                    setTrigs("FF", st1hex1, st1hex2, st1hex3, st1hex4, st1hex5, st1hex6, hex7, hex8);
                    break;
                //test 14
                case 14:
                    st1hex1 = "00 00 01 63 FF FF";
                    st1hex2 = "00 00 01 FF FF FF";

                    setTrigs("FF", st1hex1, hex2, hex3, st1hex2, hex5, hex6, hex7, hex8);
                    break;

            }

        }

        private void repeatValue_TextChanged(object sender, EventArgs e)
        {
            try
            {
                //check if value is under max repeat
                if (int.Parse((sender as TextBox).Text) < 65535)
                {

                }
                else
                //if not then set to max repeat
                {
                    repeatValue.Text = "65535";
                }


                repeatHex = Int32.Parse(repeatValue.Text).ToString("X");

                if (repeatHex.Length == 3)
                {
                    repeatHex = repeatHex.PadLeft(repeatHex.Length + 1, '0');
                }
                else if (repeatHex.Length == 2)
                {
                    repeatHex = repeatHex.PadLeft(repeatHex.Length + 2, '0');
                }
                else if (repeatHex.Length == 1)
                {
                    repeatHex = repeatHex.PadLeft(repeatHex.Length + 3, '0');
                }

                int val = Int16.Parse(repeatHex, System.Globalization.NumberStyles.HexNumber);
                repeatHex = string.Join(" ", BitConverter.GetBytes(val).Select(x => x.ToString("X").PadLeft(2, '0')).Reverse().ToArray());


                repeatHex = repeatHex.Substring(6);
                label1.Text = repeatHex;
            }
            catch (FormatException)
            {

            }
            //too long to parse, so over max repeat too
            catch (OverflowException)
            {
                repeatValue.Text = "65535";
            }
        }

        private void repeatValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            keypressValue(sender, e);
        }

        private void radioButton27_CheckedChanged(object sender, EventArgs e)
        {
            if (rbRepeat.Checked == true)
            {
                repeatValue.Enabled = true;
            }
            else
            {
                repeatValue.Enabled = false;
            }
        }

        private void cbClockSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbClockSelect.SelectedIndex == 0)
            {
                clockByte = "00";
            }
            else if (cbClockSelect.SelectedIndex == 1)
            {
                clockByte = "01";
            }
            else if (cbClockSelect.SelectedIndex == 2)
            {
                clockByte = "02";
            }
            else if (cbClockSelect.SelectedIndex == 3)
            {
                clockByte = "03";
            }
            else if (cbClockSelect.SelectedIndex == 4)
            {
                clockByte = "04";
            }

            clockSelect = true;

        }

        private void btnStartSend_Click(object sender, EventArgs e)
        {

            runByte = "FF";
            run = true;

        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            runByte = "00";
            run = true;
        }

        private void btnSendOneShot_Click(object sender, EventArgs e)
        {
            runByte = "00";
            run = true;
            Application.DoEvents();
            Thread.Sleep(100);

            runByte = "FF";
            run = true;

            Application.DoEvents();
            Thread.Sleep(100);

        }

        private void gbOptions_Enter(object sender, EventArgs e)
        {

        }

        private void inbuffUPDATE_Tick(object sender, EventArgs e)
        {
            label25.Text = "ADC: " + inbuf1;
            label32.Text = "OC: " + inbuf2;
            label27.Text = "3V: " + inbuf3;
            label26.Text = "15V: " + inbuf4;
        }


        private void helpToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void button4_Click(object sender, EventArgs e)
        {

        }

        //Joins the mode byte and the eight 6-byte triggers into the 40 command and asks the worker to send it.
        private void setTrigs(string mode, string trig1, string trig2, string trig3, string trig4, string trig5, string trig6, string trig7, string trig8)
        {
            triggerCMD = mode + " " + trig1 + " " + trig2 + " " + trig3 + " " + trig4 + " " + trig5 + " " + trig6 + " " + trig7 + " " + trig8;
            setTriggers = true;
        }

        //Turns each decimal trigger time box into a two-digit hex token; an empty box gives FF.
        private void startConvert()
        {
            t1HexTrig1 = timeHex(t1Trig1); t2HexTrig1 = timeHex(t2Trig1); t3HexTrig1 = timeHex(t3Trig1); t4HexTrig1 = timeHex(t4Trig1);
            t1HexTrig2 = timeHex(t1Trig2); t2HexTrig2 = timeHex(t2Trig2); t3HexTrig2 = timeHex(t3Trig2); t4HexTrig2 = timeHex(t4Trig2);
            t1HexTrig3 = timeHex(t1Trig3); t2HexTrig3 = timeHex(t2Trig3); t3HexTrig3 = timeHex(t3Trig3); t4HexTrig3 = timeHex(t4Trig3);
            t1HexTrig4 = timeHex(t1Trig4); t2HexTrig4 = timeHex(t2Trig4); t3HexTrig4 = timeHex(t3Trig4); t4HexTrig4 = timeHex(t4Trig4);
            t1HexTrig5 = timeHex(t1Trig5); t2HexTrig5 = timeHex(t2Trig5); t3HexTrig5 = timeHex(t3Trig5); t4HexTrig5 = timeHex(t4Trig5);
            t1HexTrig6 = timeHex(t1Trig6); t2HexTrig6 = timeHex(t2Trig6); t3HexTrig6 = timeHex(t3Trig6); t4HexTrig6 = timeHex(t4Trig6);
            t1HexTrig7 = timeHex(t1Trig7); t2HexTrig7 = timeHex(t2Trig7); t3HexTrig7 = timeHex(t3Trig7); t4HexTrig7 = timeHex(t4Trig7);
            t1HexTrig8 = timeHex(t1Trig8); t2HexTrig8 = timeHex(t2Trig8); t3HexTrig8 = timeHex(t3Trig8); t4HexTrig8 = timeHex(t4Trig8);
        }

        private string timeHex(TextBox box)
        {
            if (box.Text == "")
            {
                return "FF";
            }
            return int.Parse(box.Text).ToString("X2");
        }

        //Lets only digits and control keys such as backspace into a decimal box.
        private void keypressValue(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void ToggleLEDs_btn_Click(object sender, EventArgs e)
        {
            ToggleLEDsPending = true;
        }

        private void cbPresetSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            presetSelect = true;
        }

        private void knobControl1_ValueChanged(object sender, EventArgs e)
        {
            TempResSel = true;
        }

        private void btnSendCMD_Click(object sender, EventArgs e)
        {
            custCMD = tbCustCMD.Text;
            sendCMD = true;
        }

        private void btnSendCMDlist_Click(object sender, EventArgs e)
        {
            custCMDlistStr = cbCustCMDlist.Text;
            custCMDlist = true;
        }

        private void btnHVPWM_Click(object sender, EventArgs e)
        {
            FreqDutyCMD = tbFreq.Text + " " + tbDuty.Text;
            HVVPWM = true;
        }

        private void btnTempPWM_Click(object sender, EventArgs e)
        {
            FreqDutyCMD = tbFreq.Text + " " + tbDuty.Text;
            TempPWM = true;
        }

        private void cbHVPWM_CheckedChanged(object sender, EventArgs e)
        {
            if (cbHVPWM.Checked == true)
            {
                HVPWME = true;
            }
            else
            {
                HVPWMD = true;
            }
        }

        private void cbTempPWM_CheckedChanged(object sender, EventArgs e)
        {
            if (cbTempPWM.Checked == true)
            {
                TempPWME = true;
            }
            else
            {
                TempPWMD = true;
            }
        }

        private void btnADC_Click(object sender, EventArgs e)
        {
            ADCC = true;
        }

        private void btnNeg18_Click(object sender, EventArgs e)
        {
            Neg18Gain = tbNeg18Gain.Text;
            Neg18Chan = tbNeg18Chan.Text;
            Neg18 = true;
        }

        private void btnPos18_Click(object sender, EventArgs e)
        {
            Pos18Gain = tbPos18Gain.Text;
            Pos18Chan = tbPos18Chan.Text;
            Pos18 = true;
        }

        private void btnPos916_Click(object sender, EventArgs e)
        {
            Pos916Gain = tbPos916Gain.Text;
            Pos916Chan = tbPos916Chan.Text;
            Pos916 = true;
        }

        private void cbC1_CheckedChanged(object sender, EventArgs e)
        {
            if (cbC1.Checked == true)
            {
                C1on = true;
            }
            else
            {
                C1off = true;
            }
        }

        private void cbC2E1_CheckedChanged(object sender, EventArgs e)
        {
            if (cbC2E1.Checked == true)
            {
                C2E1on = true;
            }
            else
            {
                C2E1off = true;
            }
        }

        private void cbE2_CheckedChanged(object sender, EventArgs e)
        {
            if (cbE2.Checked == true)
            {
                E2on = true;
            }
            else
            {
                E2off = true;
            }
        }

        private void btnGround_Click(object sender, EventArgs e)
        {
            GroundE = true;
        }

        private void btnBUTreset_Click(object sender, EventArgs e)
        {
            BUTreset = true;
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            Reset = true;
        }

        private void btnTrigPullvolt_Click(object sender, EventArgs e)
        {
            TrigPullvolt = tbTrigPullvolt.Text;
            TPUV = true;
        }

        private void btnBUTStatVolt_Click(object sender, EventArgs e)
        {
            BUTStatVolt = tbBUTStatVolt.Text;
            BUTSPV = true;
        }

        private void btnBUTDIGVolt_Click(object sender, EventArgs e)
        {
            BUTDIGVolt = tbBUTDIGVolt.Text;
            BUTINPV = true;
        }

        private void cbBUTV_CheckedChanged(object sender, EventArgs e)
        {
            if (cbBUTV.Checked == true)
            {
                BUTVESvoltage = tbBUTVE.Text;
                BUTVE = true;
            }
            else
            {
                BUTVD = true;
            }
        }

        private void btnDAC1_Click(object sender, EventArgs e)
        {
            DAChex = tbDAC.Text;
            DACVolSet1 = true;
        }

        private void btnDAC2_Click(object sender, EventArgs e)
        {
            DAChex = tbDAC.Text;
            DACVolSet2 = true;
        }
    }
}
