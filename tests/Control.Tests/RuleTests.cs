using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using Xunit;
using 控制软件;
using 照射控制系统;

namespace Control.Tests
{
    public class UartFrameTests
    {
        readonly UART uart = new UART();

        [Fact]
        public void RePackage_WrapsTheSequenceAndEscapesItWithoutCountingEscapes()
        {
            // The sequence number is shared, so step it to 0xFF (not escaped) first.
            List<byte> frame;
            do frame = uart.SendData_RePackage(0x10, new List<byte>()); while (frame[1] != 0xFF);
            Assert.Equal(new byte[] { 0xEA, 0x00, 0x10, 0x10, 0xED }, uart.SendData_RePackage(0x10, new List<byte>()));
            Assert.Equal(new byte[] { 0xEA, 0x01, 0x10, 0xEB, 0xEA, 0xFB, 0xED }, uart.SendData_RePackage(0x10, new List<byte> { 0xEA }));
            do frame = uart.SendData_RePackage(0x10, new List<byte>()); while (frame[1] != 0xEB);
            Assert.Equal(new byte[] { 0xEA, 0xEB, 0xEA, 0x10, 0xFA, 0xED }, frame);
        }

        [Fact]
        public void Re_Package_EscapesIdDataAndChecksum()
        {
            Assert.Equal(new byte[] { 0xEA, 0xEB, 0xED, 0xEB, 0xEB, 0x12, 0xEB, 0xEA, 0xED },
                uart.SendData_Re_Package(0xED, new List<byte> { 0xEB, 0x12 }));
        }

        [Fact]
        public void XWJRePackage_SendsBothValuesHighByteFirst()
        {
            Assert.Equal(new byte[] { 0xEE, 0xEE, 0x05, 0x12, 0x34, 0xAB, 0xCD }, uart.SendData_XWJRePackage(0x05, 0x1234, 0xABCD));
        }

        [Fact]
        public void RS485_Package_SumsHeaderIdAndData()
        {
            Assert.Equal(new byte[] { 0xAA, 0x01, 0x02, 0x03, 0xB0 }, uart.SendData_RS485_Package(1, 2, 3));
        }

        [Fact]
        public void Package_SixteenBitSumWraps()
        {
            List<byte> data = new List<byte>(new byte[258]).ConvertAll(b => (byte)0xFF);
            List<byte> frame = uart.SendData_Package(0x07, 258, data);
            Assert.Equal(new byte[] { 0xAA, 0xBB, 0x07, 0x01, 0x02 }, frame.GetRange(0, 5));
            Assert.Equal(new byte[] { 0x00, 0xFE }, frame.GetRange(263, 2));
        }
    }

    public class ShowDataTests
    {
        readonly ShowData showData = new ShowData();
        readonly SerialPort port = new SerialPort("/dev/ttyUSB0");
        readonly ListBox list = new ListBox();

        [Fact]
        public void NumbersSendAndReceiveApart_InfoLinesTakeNoNumber()
        {
            showData.Addlist_TxRx(Constants.TxBox, port, list, new List<byte> { 0x01, 0xAB });
            showData.Addlist_TxRx(Constants.RxBox, port, list, new List<byte>(), "note");
            showData.Addlist_TxRx(Constants.RxBox, port, list, new List<byte> { 0x02 });
            showData.Addlist_TxRx(Constants.TxBox, port, list, new List<byte> { 0x03 });
            Assert.Matches(@"^/dev/ttyUSB0 send data 001--\d\d:\d\d:\d\d\.\d{3}: 01 AB$", (string)list.Items[0]);
            Assert.Equal("note", list.Items[1]);
            Assert.Matches(@"^001--[\d:.]{12}: 02$", (string)list.Items[2]);
            Assert.Contains(" send data 002--", (string)list.Items[3]);
        }

        [Fact]
        public void KeepsAtMost1200Lines_AndWrapsTheNumberAfter999()
        {
            for (int i = 0; i < 1201; i++)
            {
                showData.Addlist_TxRx(Constants.TxBox, port, list, new List<byte> { (byte)i });
            }
            Assert.Equal(1200, list.Items.Count);
            Assert.Contains(" send data 002--", (string)list.Items[0]);
            Assert.Contains(" send data 999--", (string)list.Items[997]);
            Assert.Contains(" send data 000--", (string)list.Items[998]);
        }
    }

    public class TextSaveTests
    {
        static readonly string TxtPath = Path.Combine(Directory.GetCurrentDirectory(), "TxTData.txt");
        readonly TextSave textSave = new TextSave();

        [Fact]
        public void SaveAppends_ClearEmpties_AndClearOfNoFileCreatesNone()
        {
            File.Delete(TxtPath);
            Assert.True(textSave.Clear());
            Assert.False(File.Exists(TxtPath));
            textSave.CreateTxt();
            textSave.Save("one");
            textSave.Save("two");
            Assert.Equal(new[] { "one", "two" }, File.ReadAllLines(TxtPath));
            Assert.True(textSave.Clear());
            Assert.Equal(0, new FileInfo(TxtPath).Length);
        }
    }

    public class UserLibTests
    {
        readonly User_Lib user_Lib = new User_Lib();

        [Fact]
        public void SimFileLoading_NegatesValues()
        {
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, new[] { "0,10", "1.5,40", "3,20" });
            Assert.True(user_Lib.SimFileLoading(path, out List<double> x, out List<double> y, out double yMax, out double yMin));
            File.Delete(path);
            Assert.Equal(new[] { 0, 1.5, 3 }, x);
            Assert.Equal(new double[] { -10, -40, -20 }, y);
            Assert.Equal(-10, yMax);
            Assert.Equal(-40, yMin);
        }

        [Theory]
        [InlineData("0,10\n0,20")]     // time not rising
        [InlineData("0,10\n1;20")]     // no comma
        [InlineData("61,10")]          // time out of range
        [InlineData("0,76")]           // value out of range
        public void SimFileLoading_RefusesABadFileWithOneMessage(string text)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, text);
            bool loaded = true;
            List<double> x = null;
            Assert.Single(Boxes.Close(() => loaded = user_Lib.SimFileLoading(path, out x, out _, out _, out _)));
            File.Delete(path);
            Assert.False(loaded);
            Assert.Equal(new double[] { 0 }, x);
        }

        [Theory]
        [InlineData("5", 10, 1, true, 5)]       // limits swapped
        [InlineData("11", 1, 10, false, 0)]     // above; low limit positive gives 0
        [InlineData("x", 0, 60, false, -1)]     // not a number; else low limit - 1
        public void Check_text2int_RangeSwapAndFailureValue(string text, int low, int top, bool passes, int value)
        {
            int result = 99;
            bool passed = true;
            Assert.Equal(passes ? 0 : 1, Boxes.Close(() => passed = user_Lib.Check_text2int(text, out result, low, top)).Count);
            Assert.Equal(passes, passed);
            Assert.Equal(value, result);
        }

        [Theory]
        [InlineData("7.5", 75, 0, true, 7.5)]
        [InlineData("60.5", 0, 60, false, -1)]
        [InlineData("0.5", 1, 60, false, 0)]
        [InlineData("x", -5, 5, false, -6)]
        public void Check_text2double_RangeSwapAndFailureValue(string text, double low, double top, bool passes, double value)
        {
            double result = 99;
            bool passed = true;
            Assert.Equal(passes ? 0 : 1, Boxes.Close(() => passed = user_Lib.Check_text2double(text, out result, low, top)).Count);
            Assert.Equal(passes, passed);
            Assert.Equal(value, result);
        }
    }
}
