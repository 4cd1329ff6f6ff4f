using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using NAudio.CoreAudioApi;

namespace SoundLevelF
{
    public partial class volMulti : Form
    {
        private SerialPort port;

        private RectangleF mRectangle1;
        private RectangleF mRectangle2;

        private Timer timer;


        private MMDeviceEnumerator devEnum;
        private MMDevice defaultDevice;



        private bool send = false;
        private int multiplier = 1;

        public volMulti()
        {
            InitializeComponent();
            SetItems();
        }


        private void SetItems()
        {
            devEnum = new MMDeviceEnumerator();
            defaultDevice = devEnum.GetDefaultAudioEndpoint(DataFlow.Render, Role.Multimedia);

            MainPanel.Hide();
            SendRate.Text = "15";
            VolMutliInput.Text = multiplier.ToString();
            timer = new Timer();
            // This matches the default shown in SendRate.
            timer.Interval = 15;
            timer.Tick += new EventHandler(OnTimedEvent);
            timer.Enabled = true;
            if (SerialPort.GetPortNames().Length == 0)
            {
                MessageBox.Show("No COM ports avaliable", "COM port error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                COMportList.Items.AddRange(SerialPort.GetPortNames());
            }
        }


        private bool SetPort()
        {
            if (COMportList.SelectedIndex == -1)
            {
                MessageBox.Show("No COM port selected", "Com port error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // The device on the other end must use the same 19200 baud rate. The selected item
            // names the port, whatever ports have come or gone since the list was filled.
            port = new SerialPort(COMportList.SelectedItem.ToString(), 19200);
            try
            {
                port.Open();
            }
            catch
            {
                MessageBox.Show("Selected COM port is already in use", "COM port error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        
        }

        private void COMportSelect_Click(object sender, EventArgs e)
        {
            if (SetPort())
            {
                COMportPanel.Hide();
                MainPanel.Show();
            }
            
        }

        private void SendRate_KeyUp(object sender, KeyEventArgs e)
        {
            if (SendRate.Text == "")
            {
                // An empty field runs the timer at 1 ms.
                timer.Interval = 1;
            }
            else
            {
                // The mask prompt character is a space, so padding spaces are stripped before
                // parsing. The timer takes no interval below 1 ms, so 0 runs it at 1 ms too.
                timer.Interval = Math.Max(1, int.Parse(SendRate.Text.Replace(" ", "")));
            }
        }

        private void StartBTN_Click(object sender, EventArgs e)
        {
            StopBTN.Enabled = true;
            StartBTN.Enabled = false;
            send = true;
        }

        private void StopBTN_Click(object sender, EventArgs e)
        {
            StartBTN.Enabled = true;
            StopBTN.Enabled = false;
            send = false;
        }

        private Int16 VolToInt(float vol)
        {
            vol = vol * 100;
            return Convert.ToInt16(vol);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            using (Brush brush = new SolidBrush(Color.LimeGreen))
            {
                e.Graphics.FillRectangle(brush, mRectangle1);
                e.Graphics.FillRectangle(brush, mRectangle2);
            }
        }
        private void OnTimedEvent(object myObject, EventArgs myEventArgs)
        {

            // The timer runs from startup, but nothing is measured, sent or drawn until Start sets
            // this flag.
            if (send)
            {
                // Peak values run from 0 to 1, so a multiplier of 1 gives 0 to 100. Larger
                // multipliers can push the value past 100.
                Single speakerLeft = defaultDevice.AudioMeterInformation.PeakValues[0] * (multiplier*100);
                // A one-channel device gives its only level to the right bar as well.
                Single speakerRight = defaultDevice.AudioMeterInformation.PeakValues[Math.Min(1, defaultDevice.AudioMeterInformation.PeakValues.Count - 1)] * (multiplier*100);
                // The bar is 80 pixels wide at level 100 and grows rightward from x=13.
                mRectangle1 = new RectangleF(13, 147, 80 * (speakerLeft / 100), 16);
                // The right bar is anchored at x=173 and grows leftward. A level of 50 gives a
                // width of 40 starting at x=133.
                mRectangle2 = new RectangleF(173 - 80 * (speakerRight / 100), 147, 80 * (speakerRight / 100), 16);
                // Each frame is "left:right." with both values rounded to Int16. For example,
                // peaks of 0.5 with multiplier 2 give "100:100.".
                String Vol = Convert.ToInt16(speakerLeft) + ":" + Convert.ToInt16(speakerRight) + ".";
                try
                {
                    port.Write(Vol);
                }
                catch
                {
                    // The device has gone, so sending stops as Stop would stop it.
                    StopBTN_Click(this, EventArgs.Empty);
                    MessageBox.Show("Selected COM port is no longer available", "COM port error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // This repaints so OnPaint draws the rectangles just computed.
                this.Invalidate();
            }
        }

        private void VolMutliInput_KeyUp(object sender, KeyEventArgs e)
        {
            // The mask allows one digit, space or sign. Empty, 0 or no digit falls back to 1, so a
            // zero multiplier is never used.
            if (VolMutliInput.Text == "" || VolMutliInput.Text == "0")
            {
                multiplier = 1;
            }
            else
            {
                multiplier = int.TryParse(VolMutliInput.Text, out int digit) ? digit : 1;
            }
        }  
    }
}
