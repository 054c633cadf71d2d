using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using 照射控制系统;

// The tests share TxTData.txt, the settings and the serial port.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Control.Tests
{
    static class Boxes
    {
        /// <summary>
        /// Runs the action, closing each message box it shows; gives back the boxes' captions.
        /// </summary>
        public static List<string> Close(Action action)
        {
            List<string> captions = new List<string>();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 })
            {
                timer.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms[Application.OpenForms.Count - 1];
                    captions.Add(box.Text);
                    box.Close();
                };
                timer.Start();
                action();
            }
            return captions;
        }
    }

    /// <summary>
    /// The jobs as a user does them in the main window; the port is the stand-in device's
    /// loopback (stubs/device.sh).
    /// </summary>
    public class FormTests : IDisposable
    {
        static readonly string TxtPath = Path.Combine(Directory.GetCurrentDirectory(), "TxTData.txt");
        readonly Form1 form = new Form1();

        public FormTests()
        {
            form.Show();
        }

        public void Dispose()
        {
            if (form.serialPort1.IsOpen) form.button_Open.PerformClick();
            form.Dispose();
        }

        [Fact]
        public void Start_TitlesTheWindowAndSetsUpThePort()
        {
            Assert.Equal("1064nm_LDR-100_Control V1.15", form.Text);
            Assert.Contains("/dev/ttyUSB0", form.comboBox_Port.Items.Cast<string>());
            Assert.Equal(115200, form.serialPort1.BaudRate);
            Assert.Equal(8, form.serialPort1.DataBits);
            Assert.Equal(StopBits.One, form.serialPort1.StopBits);
            Assert.Equal(Parity.None, form.serialPort1.Parity);
        }

        [Fact]
        public void OpenThenClose_TogglesThePort()
        {
            form.comboBox_Port.Text = "/dev/ttyUSB0";
            form.button_Open.PerformClick();
            Assert.True(form.serialPort1.IsOpen);
            Assert.Equal("Close", form.button_Open.Text);
            form.button_Open.PerformClick();
            Assert.False(form.serialPort1.IsOpen);
            Assert.Equal("Open", form.button_Open.Text);
        }

        [Fact]
        public void Open_OfAMissingPort_ShowsTheErrorAndStaysClosed()
        {
            form.comboBox_Port.Text = "/dev/ttyUSB7";
            Assert.Equal(new[] { "Error message" }, Boxes.Close(form.button_Open.PerformClick));
            Assert.False(form.serialPort1.IsOpen);
            Assert.Equal("Open", form.button_Open.Text);
        }

        [Fact]
        public void Send_ShowsLogsAndReceivesTheEcho_ThenClearEmptiesBoth()
        {
            form.comboBox_Port.Text = "/dev/ttyUSB0";
            form.button_Open.PerformClick();
            form.comboBox_Package.SelectedIndex = 4;    // SendData_Package
            form.textBox_ID.Text = "7";
            form.textBox_Data.Text = "255, 2";
            form.button_Send.PerformClick();
            for (int i = 0; i < 100 && form.listBox1.Items.Count < 2; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            string sent = (string)form.listBox1.Items[0];
            Assert.StartsWith("/dev/ttyUSB0 send data ", sent);
            Assert.EndsWith(": AA BB 07 00 02 FF 02 01 01", sent);
            Assert.Matches(@"^\d{3}--[\d:.]+: AA BB 07 00 02 FF 02 01 01$", (string)form.listBox1.Items[1]);
            Assert.EndsWith(sent + Environment.NewLine, File.ReadAllText(TxtPath, System.Text.Encoding.Default));

            form.button_Clear.PerformClick();
            Assert.Empty(form.listBox1.Items);
            Assert.Equal(0, new FileInfo(TxtPath).Length);
        }

        [Theory]
        [InlineData(0, "abc", "1")]
        [InlineData(0, "1", "300")]
        [InlineData(2, "1", "1 65536")]
        [InlineData(3, "1", "5")]
        public void Send_OfABadValue_ShowsTheCheckAndSendsNothing(int framing, string id, string data)
        {
            form.comboBox_Package.SelectedIndex = framing;
            form.textBox_ID.Text = id;
            form.textBox_Data.Text = data;
            Assert.Equal(new[] { "Data legality check" }, Boxes.Close(form.button_Send.PerformClick));
            Assert.Empty(form.listBox1.Items);
        }

        [Fact]
        public void RandomData_WritesTheCountInRangeTenALine()
        {
            form.textBox_Count.Text = "25";
            form.textBox_Bound1.Text = "10";
            form.textBox_Bound2.Text = "1";
            form.button_Random.PerformClick();
            string[] lines = File.ReadAllLines(TxtPath);
            Assert.Equal(new[] { 10, 10, 5 }, lines.Select(l => l.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Length));
            Assert.All(string.Concat(lines).TrimEnd(',').Split(','), n => Assert.InRange(int.Parse(n), 1, 9));
            Assert.Equal("25 random numbers between 10 and 1 written to TxTData.txt", form.listBox1.Items[0]);

            form.textBox_Count.Text = "0";
            Assert.Equal(new[] { "Data legality check" }, Boxes.Close(form.button_Random.PerformClick));
            Assert.Equal(lines, File.ReadAllLines(TxtPath));
            Assert.Single(form.listBox1.Items);
        }

        [Fact]
        public void LoadProfile_ShowsPointsAndExtremes_OrTheLoadersMessage()
        {
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, new[] { "0,10", "1.5,40", "3,20" });
            form.LoadProfile(path);
            Assert.Equal("Offline file " + Path.GetFileName(path) + ": 3 points, Y_Max -10, Y_Min -40", form.listBox1.Items[0]);

            File.WriteAllLines(path, new[] { "2,10", "1,40" });
            Assert.Equal(new[] { "数据合法性检查" }, Boxes.Close(() => form.LoadProfile(path)));
            Assert.Single(form.listBox1.Items);
            File.Delete(path);
        }

        [Fact]
        public void MaxCurrents_AreSavedAndShownInTheNextWindow_AndOutOfRangeIsRefused()
        {
            控制软件.Properties.Settings.Default.Reset();
            string[] typed = { "5", "6.5", "7", "8" };
            TextBox[] boxes = { form.textBox_MaxCurrent1, form.textBox_MaxCurrent2, form.textBox_MaxCurrent3, form.textBox_MaxCurrent4 };
            for (int i = 0; i < 4; i++) boxes[i].Text = typed[i];
            form.button_SaveCurrent.PerformClick();

            boxes[3].Text = "80";
            Assert.Equal(new[] { "Data legality check" }, Boxes.Close(form.button_SaveCurrent.PerformClick));

            控制软件.Properties.Settings.Default.Reload();
            using (Form1 next = new Form1())
            {
                next.Show();
                Assert.Equal(typed, new[] { next.textBox_MaxCurrent1.Text, next.textBox_MaxCurrent2.Text, next.textBox_MaxCurrent3.Text, next.textBox_MaxCurrent4.Text });
            }
        }
    }
}
