/*
 * Handles the serial link: it finds the available COM ports, applies default settings to a
 * SerialPort, writes bytes, and builds outgoing frames in several formats. The frame builders only
 * return byte lists. A caller passes the result to SP_Send_Data, which writes it unchanged. The
 * EA/ED framed formats insert an escape byte before reserved values and end with a one-byte
 * additive checksum, while the other builders use fixed header bytes and no escaping.
 * SendData_RePackage numbers its frames from one counter that is shared by every UART instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

/// <summary>
/// Every field sits at offset 0, so all of them hold the same array reference: an array stored
/// through byte_Array can be read and written as 16-bit or wider elements without copying.
/// </summary>
[StructLayout(LayoutKind.Explicit)]
public struct TypeConversion_union
{
    [FieldOffset(0)]
    public byte [] byte_Array;
    [FieldOffset(0)]
    public Int16 [] Int16_Array;
    [FieldOffset(0)]
    public UInt16 [] Uint16_Array;
    [FieldOffset(0)]
    public Int32 [] Int32_Array;
    [FieldOffset(0)]
    public UInt32 [] Uint32_Array;
    [FieldOffset(0)]
    public double [] DoubleData;
}

namespace 照射控制系统
{
    class UART
    {
        public static byte PackageNum_TX = 0;
        public byte PackageNum_RX = 0;
        public static int SP_PortTotal = 0;
        public static string[] SP_PortNameArray;



        public readonly UInt16 Circular_Buffer_Size = 256;   //循环缓存区大小

        /// <summary>
        /// Frame sequence number for SendData_RePackage; it is static, so all instances share one
        /// running count that starts at 1 for the first frame.
        /// </summary>
        static byte Uart_PN = 0;
        /// <summary>
        /// These three values are escaped with Escape_Symbol wherever they occur inside a frame.
        /// </summary>
        public byte Start_Symbol = 0xEA;
        public byte End_Symbol = 0xED;
        public byte Escape_Symbol = 0xEB;


        /// <summary>
        /// Rebuilds SP_PortNameArray from the system's port list and leaves SP_PortTotal equal to
        /// its length; it enumerates the ports twice, once to size the array and once to fill it.
        /// </summary>
        public void SerialPortDetection()   //显示端口号
        {
            SP_PortTotal = 0;
            foreach (string str1 in System.IO.Ports.SerialPort.GetPortNames())
            {
                SP_PortTotal++;
            }
            SP_PortNameArray = new string[SP_PortTotal];
            SP_PortTotal = 0;
            foreach (string str2 in System.IO.Ports.SerialPort.GetPortNames())
            {
                SP_PortNameArray[SP_PortTotal++] = str2;
            }
        }

        /// <summary>
        /// Refreshes the port list, selects the first port, and sets 115200 baud, 8 data bits, 1
        /// stop bit and no parity; when no port exists, indexing element 0 throws, the catch shows
        /// the warning, and the remaining settings stay unchanged.
        /// </summary>
        public void serialPortDefault(SerialPort serialPort) 
        {
            try
            {
                SerialPortDetection();
                serialPort.PortName = SP_PortNameArray[0];   //设置端口
                serialPort.BaudRate = 115200;                //设置波特率
                serialPort.DataBits = 8;                     //设置数据位
                serialPort.StopBits = StopBits.One;          //设置停止位
                serialPort.Parity = Parity.None;             //设置校验位
            }
            catch (Exception)
            {
                MessageBox.Show("Please check the serial port board connection！", "warning");
            }
        }

        /// <summary>
        /// serialPortDefault must run first because it refreshes SP_PortNameArray and SP_PortTotal,
        /// which the loop below reads; with no ports the box stays empty.
        /// </summary>
        public void SP_ParameterLoad(SerialPort serialPort, ComboBox comboBox_Port)
        {
            serialPortDefault(serialPort);
            comboBox_Port.Items.Clear();
            for (short i = 0; i < SP_PortTotal; i++)     //加载可用的COM端口到ComboBox上
            {
                comboBox_Port.Items.Add(SP_PortNameArray[i]);
            }
            comboBox_Port.Text = serialPort.PortName;  //当前显示的COM口
        }  

        /// <summary>
        /// Adds every byte except the last with byte wraparound, so {1, 2, 0xFF, x} gives 0x102
        /// truncated to 0x02; an empty array returns 0.
        /// </summary>
        private byte NumSum(byte[] Data)
        {
            byte sum_data=0;
            for (int i = 0; i < Data.Length -1 ; i++)  //最后一个为CS和，前面的依次求和
            {
                sum_data += Data[i];
            }
            return sum_data;
        }


        /// <summary>
        /// Writes the list exactly as given; if the write throws, the error box is shown and the
        /// same list is still returned.
        /// </summary>
        public List<byte> SP_Send_Data(SerialPort serialPort, List<byte> Data)
        {
            try
            {
                serialPort.Write(Data.ToArray(), 0, Data.Count);   //无crc的数据
            }
            catch
            {
                MessageBox.Show("Serial port failure, please close the software, check and restart", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return Data;                                                      //返回加了包头和包尾，并转义后的数据
        }


        /// <summary>
        /// Builds EA, sequence number, ID, data, checksum, ED, with EB placed before any of those
        /// bytes that equals EA, ED or EB. The checksum adds the unescaped sequence number, ID and
        /// data bytes modulo 256; escape bytes are not counted. Example: sequence 1, ID 0x10, data
        /// {0xEA} gives checksum 0xFB and the frame EA 01 10 EB EA FB ED.
        /// </summary>
        public List<byte> SendData_RePackage(byte ID, List<byte> Data)
        {
            List<byte> Tep_Data = new List<byte>();
            if (Uart_PN == 0xff) Uart_PN = 0;
            else Uart_PN += 1;
            Tep_Data.Add(Start_Symbol);                    //起始符
            if (Uart_PN == Start_Symbol || Uart_PN == End_Symbol || Uart_PN == Escape_Symbol) Tep_Data.Add(Escape_Symbol);  //通话符
            Tep_Data.Add(Uart_PN);                         //包序号

            if (ID == Start_Symbol || ID == End_Symbol || ID == Escape_Symbol) Tep_Data.Add(Escape_Symbol);  //通话符
            Tep_Data.Add(ID);                              //控制ID

            byte Cs_data = (byte)(Uart_PN + ID);           //CS 校验从包序号开始
        
            for (int i = 0; i < Data.Count; i++)
            {
                if (Data[i] == Start_Symbol || Data[i] == End_Symbol || Data[i] == Escape_Symbol) Tep_Data.Add(Escape_Symbol);  //通话符
                Tep_Data.Add(Data[i]);
                Cs_data += Data[i];
            }
            if (Cs_data == Start_Symbol || Cs_data == End_Symbol || Cs_data == Escape_Symbol) Tep_Data.Add(Escape_Symbol);  //通话符
            Tep_Data.Add(Cs_data);

            
            Tep_Data.Add(End_Symbol);                              //包尾

            return Tep_Data;
        }

        /// <summary>
        /// Same framing and escaping as SendData_RePackage but with no sequence number, so the
        /// checksum starts from the ID alone.
        /// </summary>
        public List<byte> SendData_Re_Package(byte ID, List<byte> Data)
        {
            List<byte> Tep_Data = new List<byte>();
            Tep_Data.Add(Start_Symbol);           //起始符
            if (ID == Start_Symbol || ID == End_Symbol || ID == Escape_Symbol) Tep_Data.Add(Escape_Symbol);  //转义符
            Tep_Data.Add(ID);
            byte Cs_data = ID;
            for (int i = 0; i < Data.Count; i++)
            {
                if (Data[i] == Start_Symbol || Data[i] == End_Symbol || Data[i] == Escape_Symbol) Tep_Data.Add(Escape_Symbol);  //转义符
                Tep_Data.Add(Data[i]);
                Cs_data += Data[i];
            }

            if (Cs_data == Start_Symbol || Cs_data == End_Symbol || Cs_data == Escape_Symbol) Tep_Data.Add(Escape_Symbol);  //转义符
            Tep_Data.Add(Cs_data);        //校验和
            Tep_Data.Add(End_Symbol);     //包尾

            return Tep_Data;
        }

        /// <summary>
        /// On a little-endian host byte_Array[0] is the low byte of Data_1, so this ordering emits
        /// each value high byte first: Data_1 = 0x1234 yields 0x12, 0x34, after the header EE EE
        /// ID.
        /// </summary>
        public List<byte> SendData_XWJRePackage(byte ID, UInt16 Data_1, UInt16 Data_2)
        {
            TypeConversion_union TypeConversion_Data = new TypeConversion_union();
            TypeConversion_Data.byte_Array = new byte[8];
            List<byte> Tep_Data = new List<byte>(new byte[] { 0xEE, 0xEE, ID });
            TypeConversion_Data.Uint16_Array[0] = Data_1;
            TypeConversion_Data.Uint16_Array[1] = Data_2;

            Tep_Data.Add(TypeConversion_Data.byte_Array[1]);
            Tep_Data.Add(TypeConversion_Data.byte_Array[0]);
            Tep_Data.Add(TypeConversion_Data.byte_Array[3]);
            Tep_Data.Add(TypeConversion_Data.byte_Array[2]);
            return Tep_Data;
        }

        /// <summary>
        /// Five unescaped bytes: AA, ID, Data1, Data2 and their sum modulo 256; ID 1 with data 2
        /// and 3 gives checksum 0xB0.
        /// </summary>
        public List<byte> SendData_RS485_Package(byte ID, byte Data1,byte Data2)
        {
            List<byte> Tep_Data = new List<byte>(new byte[] { 0xAA, ID, Data1, Data2});
            byte Cs_data = (byte)(0xAA + ID + Data1 + Data2);
            Tep_Data.Add(Cs_data);        //校验和
            return Tep_Data;
        }

        /// <summary>
        /// Header AA BB, ID, the caller's Length written big-endian as given (not taken from
        /// data.Count), the data, then a 16-bit sum of the data bytes only, also big-endian; data
        /// {0xFF, 0x02} ends with 01 01.
        /// </summary>
        public List<byte> SendData_Package(byte ID, UInt16 Length, List<byte> data)
        {
            List<byte> Send_Data = new List<byte>();
            UInt16 Crc_data = 0;
            Send_Data.Add(0xAA);
            Send_Data.Add(0xBB);
            Send_Data.Add(ID);
            //两字节长度
            Send_Data.Add((byte)(Length >> 8));
            Send_Data.Add((byte)Length);
            Send_Data.AddRange(data);

            for (int i = 0; i < data.Count; i++)
            {
                Crc_data += data[i];
            }
            Send_Data.Add((byte)(Crc_data >> 8));
            Send_Data.Add((byte)Crc_data);
            return Send_Data;
        }
    }
}
