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

        private void button12_Click(object sender, EventArgs e)
        {
            bool checkIt = true;


            //repeat trigger
            string t1HexTrig1_repeat;
            string t2HexTrig1_repeat;
            string t3HexTrig1_repeat;
            string t4HexTrig1_repeat;

            string t1HexTrig2_repeat;
            string t2HexTrig2_repeat;
            string t3HexTrig2_repeat;
            string t4HexTrig2_repeat;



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
                    else if (cbTrig1.Checked == checkIt)
                    {

                        hex1 = "00 00 " + t1HexTrig1 + " " + t2HexTrig1 + " " + t3HexTrig1 + " " + t4HexTrig1;
                    }

                    //TRIGGER 2
                    if (cbTrig2.Checked == false)
                    {
                        hex2 = "00 00 FF FF FF FF";
                    }

                   else if (cbTrig2.Checked == checkIt)
                    {
                        hex2 = "00 00 " + t1HexTrig2 + " " + t2HexTrig2 + " " + t3HexTrig2 + " " + t4HexTrig2;

                    }

                    //TRIGGER 3
                    if (cbTrig3.Checked == false)
                    {
                        hex3 = "00 00 FF FF FF FF";
                    }

                    else if (cbTrig3.Checked == checkIt)
                    {
                        hex3 = "00 00 " + t1HexTrig3 + " " + t2HexTrig3 + " " + t3HexTrig3 + " " + t4HexTrig3;

                    }

                    //TRIGGER 4
                    if (cbTrig4.Checked == false)
                    {
                        hex4 = "00 00 FF FF FF FF";

                    }
                  else if (cbTrig4.Checked == checkIt)
                    {
                        hex4 = "00 00 " + t1HexTrig4 + " " + t2HexTrig4 + " " + t3HexTrig4 + " " + t4HexTrig4;

                    }

                    //TRIGGER 5
                    if (cbTrig5.Checked == false)
                    {
                        hex5 = "00 00 FF FF FF FF";

                    }
                  else if (cbTrig5.Checked == checkIt)
                    {
                        hex5 = "00 00 " + t1HexTrig5 + " " + t2HexTrig5 + " " + t3HexTrig5 + " " + t4HexTrig5;

                    }

                    //TRIGGER 6
                    if (cbTrig6.Checked == false)
                    {
                        hex6 = "00 00 FF FF FF FF";

                    }
                  else if (cbTrig6.Checked == checkIt)
                    {
                        hex6 = "00 00 " + t1HexTrig6 + " " + t2HexTrig6 + " " + t3HexTrig6 + " " + t4HexTrig6;

                    }

                    //TRIGGER 7
                    if (cbTrig7.Checked == false)
                    {
                        hex7 = "00 00 FF FF FF FF";

                    }
                   else if (cbTrig7.Checked == checkIt)
                    {
                        hex7 = "00 00 " + t1HexTrig7 + " " + t2HexTrig7 + " " + t3HexTrig7 + " " + t4HexTrig7;

                    }

                    //TRIGGER 8
                    if (cbTrig8.Checked == false)
                    {
                        hex8 = "00 00 FF FF FF FF";

                    }
                   else if (cbTrig8.Checked == checkIt)
                    {
                        hex8 = "00 00 " + t1HexTrig8 + " " + t2HexTrig8 + " " + t3HexTrig8 + " " + t4HexTrig8;

                    }

                    //repeat trigger
                    if (rbRepeat.Checked == true)
                    {
                        t1HexTrig1_repeat = repeatHex + " " + t1HexTrig1 + " " + t2HexTrig1 + " " + t3HexTrig1 + " " + t4HexTrig1;
                        t2HexTrig1_repeat = repeatHex + " " + t1HexTrig2 + " " + t2HexTrig2 + " " + t3HexTrig2 + " " + t4HexTrig2;
                        t3HexTrig1_repeat = repeatHex + " " + t1HexTrig3 + " " + t2HexTrig3 + " " + t3HexTrig3 + " " + t4HexTrig3;
                        t4HexTrig1_repeat = repeatHex + " " + t1HexTrig4 + " " + t2HexTrig4 + " " + t3HexTrig4 + " " + t4HexTrig4;
                        t1HexTrig2_repeat = repeatHex + " " + t1HexTrig5 + " " + t2HexTrig5 + " " + t3HexTrig5 + " " + t4HexTrig5;
                        t2HexTrig2_repeat = repeatHex + " " + t1HexTrig6 + " " + t2HexTrig6 + " " + t3HexTrig6 + " " + t4HexTrig6;
                        t3HexTrig2_repeat = repeatHex + " " + t1HexTrig7 + " " + t2HexTrig7 + " " + t3HexTrig7 + " " + t4HexTrig7;
                        t4HexTrig2_repeat = repeatHex + " " + t1HexTrig8 + " " + t2HexTrig8 + " " + t3HexTrig8 + " " + t4HexTrig8;


                        setTrigs("FF", t1HexTrig1_repeat, t2HexTrig1_repeat, t3HexTrig1_repeat, t4HexTrig1_repeat, t1HexTrig2_repeat, t2HexTrig2_repeat, t3HexTrig2_repeat, t4HexTrig2_repeat);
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
                    string runTestHex = "FF";

                    setTrigs(runTestHex, st1hex1, hex2, hex3, st1hex4,hex5, hex6, hex7, hex8);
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
    }
}
