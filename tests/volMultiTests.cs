using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SoundLevelF.Tests
{
    // Drives the form as the program joins it, under stubs/run: the levels go to the Core Audio
    // stand-in's file, the frames are read at the stand-in Arduino's end of /dev/ttyUSB0.
    public class volMultiTests : IDisposable
    {
        private volMulti form = new volMulti();
        private readonly SerialPort arduino = new SerialPort(Environment.GetEnvironmentVariable("SOUNDLEVEL_ARDUINO"), 19200);

        public volMultiTests()
        {
            File.WriteAllText(Environment.GetEnvironmentVariable("SOUNDLEVEL_LEVELS"), "0.5 0.25");
            form.Show();
            arduino.Open();
            arduino.DiscardInBuffer();
        }

        public void Dispose()
        {
            // The form's timer outlives it, so sending is stopped first.
            Find<Button>("StopBTN").PerformClick();
            form.Dispose();
            arduino.Close();
        }

        private T Find<T>(string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        private object Field(string name)
        {
            return typeof(volMulti).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private void Type(string name, string text)
        {
            MaskedTextBox box = Find<MaskedTextBox>(name);
            box.Text = text;
            typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyEventArgs(Keys.None) });
        }

        private void Connect()
        {
            Find<ListBox>("COMportList").SelectedItem = "/dev/ttyUSB0";
            Find<Button>("COMportSelect").PerformClick();
        }

        // Runs the form's timer for the given time and returns the frames that arrived.
        private string[] Run(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(1);
            }
            Thread.Sleep(200);
            // Mono's ReadExisting waits for data when none has come.
            string frames = arduino.BytesToRead == 0 ? "" : arduino.ReadExisting();
            return frames.Split(new[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
        }

        // Does what is given, closes the error box that it shows and returns the box's caption.
        private string ExpectingError(Action action)
        {
            string caption = null;
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 100 };
            closer.Tick += (sender, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open != form);
                if (box != null)
                {
                    caption = box.Text;
                    box.Close();
                }
            };
            closer.Start();
            action();
            closer.Dispose();
            return caption;
        }

        private static void Link(string target, string name)
        {
            Process.Start("ln", "-s " + target + " " + name).WaitForExit();
        }

        [Fact]
        public void StartListsThePortsAndHidesTheMainPanel()
        {
            Assert.Equal(SerialPort.GetPortNames(), Find<ListBox>("COMportList").Items.Cast<string>());
            Assert.False(Find<Panel>("MainPanel").Visible);
        }

        [Fact]
        public void SelectOpensThePortPickedInTheList()
        {
            // A port that appears after the list was filled must not shift the selection.
            Link("/dev/ttyUSB0", "/dev/ttyUSB1");
            try
            {
                Connect();
            }
            finally
            {
                File.Delete("/dev/ttyUSB1");
            }
            SerialPort port = (SerialPort)Field("port");
            Assert.Equal("/dev/ttyUSB0", port.PortName);
            Assert.True(port.IsOpen);
            Assert.Equal(19200, port.BaudRate);
            Assert.False(Find<Panel>("COMportPanel").Visible);
            Assert.True(Find<Panel>("MainPanel").Visible);
        }

        [Fact]
        public void SelectWithNoPortOrOneThatWontOpenShowsAnError()
        {
            Assert.NotNull(ExpectingError(Find<Button>("COMportSelect").PerformClick));

            // A port that goes away after the list was filled won't open.
            Link("/dev/ttyUSB0", "/dev/ttyUSB9");
            form.Dispose();
            form = new volMulti();
            File.Delete("/dev/ttyUSB9");
            form.Show();
            Find<ListBox>("COMportList").SelectedItem = "/dev/ttyUSB9";
            Assert.NotNull(ExpectingError(Find<Button>("COMportSelect").PerformClick));
            Assert.False(Find<Panel>("MainPanel").Visible);
        }

        [Fact]
        public void StartSendsFramesAndDrawsTheBarsUntilStop()
        {
            Connect();
            Find<Button>("StartBTN").PerformClick();
            Assert.Equal(new[] { "50:25" }, Run(300).Distinct());
            Assert.Equal(new RectangleF(13, 147, 40, 16), Field("mRectangle1"));
            Assert.Equal(new RectangleF(153, 147, 20, 16), Field("mRectangle2"));

            Find<Button>("StopBTN").PerformClick();
            Assert.Empty(Run(300));

            // A device that goes away while sending stops it, with an error box.
            Find<Button>("StartBTN").PerformClick();
            ((SerialPort)Field("port")).BaseStream.Close();
            Assert.NotNull(ExpectingError(() => Run(300)));
            Assert.True(Find<Button>("StartBTN").Enabled);
        }

        [Fact]
        public void MultiplierScalesTheLevelsAndZeroFallsBackToOne()
        {
            Connect();
            Type("VolMutliInput", "2");
            Find<Button>("StartBTN").PerformClick();
            Assert.Equal(new[] { "100:50" }, Run(300).Distinct());

            // 0, and a lone sign that the mask lets through, fall back to 1.
            foreach (string text in new[] { "0", "+" })
            {
                Type("VolMutliInput", "2");
                Type("VolMutliInput", text);
                Assert.Equal(new[] { "50:25" }, Run(300).Distinct());
            }
        }

        [Fact]
        public void SendRateSetsTheIntervalBetweenFramesAndEmptyIsOneMillisecond()
        {
            Connect();
            Find<Button>("StartBTN").PerformClick();
            int every15 = Run(1000).Length;

            Type("SendRate", "150");
            Assert.True(Run(1000).Length * 3 < every15);

            // Mono's timer never ticks faster than 15 ms, so 1 ms is read off the timer. 0 gives it too.
            foreach (string text in new[] { "", "0" })
            {
                Type("SendRate", "150");
                Type("SendRate", text);
                Assert.Equal(1, ((System.Windows.Forms.Timer)Field("timer")).Interval);
            }
        }
    }
}
