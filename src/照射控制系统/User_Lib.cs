/*
 * Validates user text and loads offline time/value files, reporting each problem in a message box.
 * ReadArrayFile supplies the raw lines. Split_text2double cleans one comma-separated line and
 * sends both fields through Check_text2double, which parses with the current culture and enforces
 * a range. SimFileLoading first validates every line and the strictly rising time column, and only
 * then re-parses the lines into X and negated Y lists. Delay_ss busy-waits on the clock.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace 照射控制系统
{
    class User_Lib
    {
        #region 用户自定义
        #region 读取离线文件
        /// <summary>
        /// On a read failure it shows the exception text, returns false, and sets the lines to a
        /// single "null" entry so the out value is never null.
        /// </summary>
        public bool ReadArrayFile(string path, out string[] sData_lines, byte Check_Mode = 0)
        {
            bool Status_Check = true;
            try
            {
                sData_lines = File.ReadAllLines(path);
            }
            catch (Exception b)
            {
                MessageBox.Show(b.Message, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                sData_lines = new string[] { "null" };
                Status_Check = false;
            }
            return Status_Check;
        }
        #endregion
        #region 合法性检查
        #region 文本转 Double:糊涂的用户输入可能性，超范围时，有需要时预设一个极小值返回
        /// <summary>
        /// Reversed limits are swapped first, so 60, 0 acts as 0, 60. With the default limits only
        /// 0 is accepted. On failure the out value falls below the lower limit so callers can tell
        /// it apart from an accepted value: limits 0..60 give -1, and limits 5..10 give 0.
        /// </summary>
        public bool Check_text2double(string sInData, out double dData_out, double dLowlimit = 0, double dToplimit = 0,string sErrTips="")
        {
            bool Status_Check = true;
            if (dLowlimit > dToplimit)                                 //自动调整大小值
            {
                double dData_change = dLowlimit;
                dLowlimit = dToplimit;
                dToplimit = dData_change;
            }
            if (Text_ValidityChecking_double(sInData, out double dData) == false)
            {
                MessageBox.Show("Please check on" + sErrTips + "Character correctness！", "Data legality check",MessageBoxButtons.OK,MessageBoxIcon.Error);
                Status_Check = false;
            }
            else if (dData < dLowlimit || dData > dToplimit)            //分辨率范围检测
            {
                MessageBox.Show("Please check on" + sErrTips + "range，it should in" +
                    Convert.ToString(dLowlimit) + "～" + Convert.ToString(dToplimit), "Data legality check", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Status_Check = false;
            }
            if (Status_Check == true)
            {
                dData_out = dData;
            }
            else
            {
                if (dLowlimit > 0) dData_out = 0;
                else dData_out = dLowlimit - 1;
            }
            return Status_Check;
        }

        public bool Text_ValidityChecking_double(string s, out double dData)
        {
            if (Double.TryParse(s, out dData))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
        #region 文本转int:糊涂的用户输入可能性，超范围时，有需要时预设一个极小值返回
        /// <summary>
        /// Integer counterpart of Check_text2double, with the same limit swapping, message boxes
        /// and failure value rules; for example, limits 1..50 give 0 on failure.
        /// </summary>
        public bool Check_text2int(string sInData, out int iData_out, int iLowlimit = 0, int iToplimit = 0,string sErrTips="")
        {
            bool Status_Check = true;
            if (iLowlimit > iToplimit)        //自动调整大小值
            {
                int iData_change = iLowlimit;
                iLowlimit = iToplimit;
                iToplimit = iData_change;
            }
            if (int.TryParse(sInData, out int iData) == false)
            {
                MessageBox.Show("Please check on " + sErrTips + " Character correctness！", "Data legality check",MessageBoxButtons.OK,MessageBoxIcon.Error);
                Status_Check = false;
            }
            else if (iData < iLowlimit || iData > iToplimit)            //分辨率范围检测
            {
                MessageBox.Show("Please check on" + sErrTips + " range，it should in " +
                    Convert.ToString(iLowlimit) + "～" + Convert.ToString(iToplimit), "Data legality check", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Status_Check = false;
            }
            if (Status_Check == true)
            {
                iData_out = iData;
            }
            else
            {
                if (iLowlimit > 0) iData_out = 0;
                else iData_out = iLowlimit - 1;
            }
            return Status_Check;
        }
        #endregion
        #region 列表转数据
        /// <summary>
        /// Expects exactly two comma-separated fields, the first in 0..60 and the second in 0..75.
        /// On any failure both outputs are -1.
        /// </summary>
        public bool Split_text2double(string sInData, out List<double> sData_lines,string sErrTips="")
        {
            bool Status_Check = true;
            double Area_High_Value = -1;
            double Area_Low_Value = -1;
            List<string> temp_Data_lines = new List<string>(sInData.Split(','));
            if (temp_Data_lines.Count != 2)
            {
                MessageBox.Show(sErrTips + "数据不是2个，请检查是否有正确的分隔符。", "数据合法性检查", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Status_Check = false;
            }
            else
            {
                // Strips everything but digits and dots, so " 12.5s" becomes "12.5" and "-5"
                // becomes "5"; a field left empty fails parsing. The file's decimal dot is then
                // given the culture's separator, which Check_text2double parses with.
                temp_Data_lines[0] = Regex.Replace(temp_Data_lines[0], "[^.\\d]*", "").Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
                temp_Data_lines[1] = Regex.Replace(temp_Data_lines[1], "[^.\\d]*", "").Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
                // The && stops after the first bad field, so a line shows at most one range or
                // format message.
                Status_Check = (Check_text2double(temp_Data_lines[0], out Area_Low_Value, 0, 60, sErrTips)
                    && Check_text2double(temp_Data_lines[1], out Area_High_Value, 0, 75, sErrTips));
            }
            if (Status_Check == true)
            {
                sData_lines = new List<double> { Area_Low_Value, Area_High_Value };
            }
            else
            {
                sData_lines = new List<double> { -1, -1 };
            }
            return Status_Check;
        }
        #endregion
        #region 离线文件转数值(CSV和TXT多列加载)
        /// <summary>
        /// Returns false with single-zero lists and zero bounds if the file can't be read, a line
        /// is malformed, or the time column does not strictly rise.
        /// </summary>
        public bool SimFileLoading(string path,out List<double> X_Data,out List<double> Y_Data, out double Y_Max, out double Y_Min)
        {
            //取CSV和TXT文件中X,Y参数到列表中,可能有多个参数，使用特殊符号分割数据

            bool Status_Check = true;
            string[] ReadSimulation_Data_lines;
            List<double> Tep_Data_lines = new List<double> { -1, -1 };
            // Starting at -1 lets the first time value be 0 while still requiring each later time
            // to be greater than the one before it.
            double Last_time = -1;
            double dY_Max = 75;
            double dY_Min = 0;
            if (ReadArrayFile(path, out ReadSimulation_Data_lines, 0)==true)
            {
                for (int i = 0; i < ReadSimulation_Data_lines.Length; i++)
                {
                    Status_Check = Split_text2double(ReadSimulation_Data_lines[i], out Tep_Data_lines, "第" + (i + 1).ToString() + "行");
                    if (Status_Check == true)
                    {
                        if (Last_time < Tep_Data_lines[0])
                        {
                            Last_time = Tep_Data_lines[0];
                        }
                        else
                        {
                            Status_Check = false;
                            MessageBox.Show("第" + (i + 1).ToString() + "行的时间轴数据未单调增长", "数据合法性检查", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            // Setting i past the end stops the loop at the first bad line, so only
                            // one message is shown.
                            i = ReadSimulation_Data_lines.Length + 1;
                        }
                    }
                    else
                    {
                        i = ReadSimulation_Data_lines.Length + 1;
                    }
                }
            }
            else
            {
                Status_Check = false;
            }
            if (Status_Check == true)
            {
                List<double> TemData_X_lines = new List<double>();
                List<double> TemData_Y_lines = new List<double>();
                // Every line already passed validation, so this second parse succeeds and raises
                // no message boxes.
                for (int i = 0; i < ReadSimulation_Data_lines.Length; i++)
                {
                    Split_text2double(ReadSimulation_Data_lines[i], out Tep_Data_lines, "");
                    TemData_X_lines.Add(Tep_Data_lines[0]);
                    TemData_Y_lines.Add(-Tep_Data_lines[1]);
                    // dY_Max tracks the smallest raw value (starting at the 75 ceiling) and dY_Min
                    // tracks the largest (starting at 0), so after negation Y_Max is the top of
                    // the negated data: raw values 10 and 30 give Y_Max -10 and Y_Min -30. An
                    // empty file gives empty lists, -75 and 0.
                    if (dY_Max > Tep_Data_lines[1]) dY_Max = Tep_Data_lines[1];
                    if (dY_Min < Tep_Data_lines[1]) dY_Min = Tep_Data_lines[1];
                }
                X_Data = TemData_X_lines;
                Y_Data = TemData_Y_lines;
                Y_Max = -dY_Max;
                Y_Min = -dY_Min;
            }
            else
            {
                X_Data = new List<double> { 0 };
                Y_Data = new List<double> { 0 };
                Y_Max = 0;
                Y_Min = 0;
            }
            return Status_Check;
        }
        #endregion
        #endregion
        #region 延时
        /// <summary>
        /// Blocks the calling thread, comparing seconds.milliseconds of the current time with the
        /// starting reading. It returns once the difference exceeds DelayTime or after 65000 polls,
        /// whichever comes first.
        /// </summary>
        public void Delay_ss(double DelayTime)
        {
            double ssStart = Convert.ToDouble(System.DateTime.Now.ToString("ss.fff"), CultureInfo.InvariantCulture);
            for (UInt16 i = 0; i < 65000; i++)
            {
                if (Convert.ToDouble(System.DateTime.Now.ToString("ss.fff"), CultureInfo.InvariantCulture) - ssStart > DelayTime) i = 65500;
            }
        }
        #endregion
        #endregion
    }
}
