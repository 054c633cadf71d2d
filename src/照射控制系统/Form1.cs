using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using 控制软件;
using 控制软件.Properties;

namespace 照射控制系统
{
    public partial class Form1 : Form
    {
        UART uart = new UART();
        ShowData showData = new ShowData();
        TextSave textSave = new TextSave();
        User_Lib user_Lib = new User_Lib();

        public Form1()
        {
            InitializeComponent();
            this.Text = Constants.Soft_Name + " V" + Constants.Soft_Ver;
            comboBox_Package.SelectedIndex = 0;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            uart.SP_ParameterLoad(serialPort1, comboBox_Port);
            textSave.CreateTxt();
            textBox_MaxCurrent1.Text = Settings.Default.MaxCurrent1;
            textBox_MaxCurrent2.Text = Settings.Default.MaxCurrent2;
            textBox_MaxCurrent3.Text = Settings.Default.MaxCurrent3;
            textBox_MaxCurrent4.Text = Settings.Default.MaxCurrent4;
        }

        private void button_Open_Click(object sender, EventArgs e)
        {
            if (serialPort1.IsOpen)
            {
                timer1.Stop();
                serialPort1.Close();
                button_Open.Text = "Open";
            }
            else
            {
                try
                {
                    serialPort1.PortName = comboBox_Port.Text;
                    serialPort1.Open();
                    button_Open.Text = "Close";
                    timer1.Start();     // Mono never raises DataReceived, so received bytes are polled
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void button_Send_Click(object sender, EventArgs e)
        {
            // Items in the order SendData_RePackage, SendData_Re_Package, SendData_XWJRePackage,
            // SendData_RS485_Package, SendData_Package.
            int framing = comboBox_Package.SelectedIndex;
            List<string> texts = new List<string>(textBox_Data.Text.Split(new char[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries));
            while ((framing == 2 || framing == 3) && texts.Count < 2)
            {
                texts.Add("");      // the check of a missing value refuses it
            }
            if (user_Lib.Check_text2int(textBox_ID.Text, out int id, 0, 255, " ID") == false)
            {
                return;
            }
            List<int> values = new List<int>();
            foreach (string text in texts)
            {
                if (user_Lib.Check_text2int(text, out int value, 0, framing == 2 ? 65535 : 255, " data") == false)
                {
                    return;
                }
                values.Add(value);
            }
            List<byte> bytes = values.ConvertAll(v => (byte)v);
            List<byte> frame;
            switch (framing)
            {
                case 0: frame = uart.SendData_RePackage((byte)id, bytes); break;
                case 1: frame = uart.SendData_Re_Package((byte)id, bytes); break;
                case 2: frame = uart.SendData_XWJRePackage((byte)id, (ushort)values[0], (ushort)values[1]); break;
                case 3: frame = uart.SendData_RS485_Package((byte)id, bytes[0], bytes[1]); break;
                default: frame = uart.SendData_Package((byte)id, (ushort)bytes.Count, bytes); break;
            }
            uart.SP_Send_Data(serialPort1, frame);
            showData.Addlist_TxRx(Constants.TxBox, serialPort1, listBox1, frame);
            textSave.Save(listBox1.Items[listBox1.Items.Count - 1].ToString());
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (serialPort1.IsOpen && serialPort1.BytesToRead > 0)
            {
                byte[] buffer = new byte[serialPort1.BytesToRead];
                int count = serialPort1.Read(buffer, 0, buffer.Length);
                showData.Addlist_TxRx(Constants.RxBox, serialPort1, listBox1, new List<byte>(buffer).GetRange(0, count));
            }
        }

        private void button_Clear_Click(object sender, EventArgs e)
        {
            listBox1.Items.Clear();
            textSave.Clear();
        }

        private void button_Random_Click(object sender, EventArgs e)
        {
            if (user_Lib.Check_text2int(textBox_Count.Text, out int count, 1, 65535, " count")
                && user_Lib.Check_text2int(textBox_Bound1.Text, out int bound1, 0, 65535, " bound 1")
                && user_Lib.Check_text2int(textBox_Bound2.Text, out int bound2, 0, 65535, " bound 2"))
            {
                if (textSave.CreateRandom((ushort)count, bound1, bound2))
                {
                    ShowInfo(count + " random numbers between " + bound1 + " and " + bound2 + " written to TxTData.txt");
                }
                else
                {
                    ShowInfo("Writing random numbers to TxTData.txt failed");
                }
            }
        }

        private void button_LoadFile_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                LoadProfile(openFileDialog1.FileName);
            }
        }

        internal void LoadProfile(string path)
        {
            if (user_Lib.SimFileLoading(path, out List<double> X, out List<double> Y, out double Y_Max, out double Y_Min))
            {
                ShowInfo("Offline file " + Path.GetFileName(path) + ": " + X.Count + " points, Y_Max " + Y_Max + ", Y_Min " + Y_Min);
            }
        }

        private void button_SaveCurrent_Click(object sender, EventArgs e)
        {
            if (user_Lib.Check_text2double(textBox_MaxCurrent1.Text, out double current1, 0, 75, " max current 1 ")
                && user_Lib.Check_text2double(textBox_MaxCurrent2.Text, out double current2, 0, 75, " max current 2 ")
                && user_Lib.Check_text2double(textBox_MaxCurrent3.Text, out double current3, 0, 75, " max current 3 ")
                && user_Lib.Check_text2double(textBox_MaxCurrent4.Text, out double current4, 0, 75, " max current 4 "))
            {
                // Mono saves a setting that was only read as empty, so all four are assigned.
                Settings.Default.MaxCurrent1 = current1.ToString();
                Settings.Default.MaxCurrent2 = current2.ToString();
                Settings.Default.MaxCurrent3 = current3.ToString();
                Settings.Default.MaxCurrent4 = current4.ToString();
                Settings.Default.Save();
            }
        }

        private void ShowInfo(string info)
        {
            showData.Addlist_TxRx(Constants.RxBox, serialPort1, listBox1, new List<byte>(), info);
        }
    }
}
