/*
 * Formats serial traffic as hex text lines in a WinForms ListBox, numbering sent and received
 * frames with separate counters kept on the instance. Addlist_TxRx builds the line or lines for
 * one frame, prefixing sent frames with the port name, and then scrolls the list to its newest
 * item. The list is capped by removing its first item once per call when the count has reached
 * ListView_Max. The byte list passed in is returned unchanged.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;

namespace 控制软件
{
    class ShowData
    {
        const ushort ListView_Max = 1200;

        /// <summary>
        /// Frame counters keep their values between calls, so each new ShowData instance starts
        /// numbering again.
        /// </summary>
        ushort Tx_sum;
        ushort Rx_sum;

        public List<byte> Addlist_TxRx(bool TxRx, SerialPort serialPort, ListBox ls, List<byte> Data, string ShowInfo = "")
        {
            string strTime = System.DateTime.Now.TimeOfDay.ToString();
            // TimeOfDay.ToString gives seven fractional digits when the fraction is nonzero;
            // cutting at 12 keeps milliseconds, e.g. "14:03:27.1234567" becomes "14:03:27.123".
            if (strTime.Length > 12)
            {
                strTime = strTime.Substring(0, 12);
            }
            // 发送数据，显示在列表中
            if (TxRx == true)
            {
                Tx_sum++;
                // The counter runs 1 to 999, and the next increment wraps it to 0, shown as "000"
                // by the D3 format.
                if (Tx_sum > 999)
                {
                    Tx_sum = 0;
                }
                if (ls.Items.Count >= ListView_Max)
                {
                    ls.Items.RemoveAt(0);
                }

                string ShowIndex1 = serialPort.PortName + " send data " + (Tx_sum).ToString("D3") + "--" + strTime + ":";
                for (ushort i = 0; i < Data.Count; i++)
                {
                    ShowIndex1 += " " + Data[i].ToString("X2");
                    // Long frames are split: at i = 1000 the line holding bytes 0 to 1000 is
                    // added, and later bytes go on continuation lines.
                    if(i !=0 && i%1000==0)
                    {
                        ls.Items.Add(ShowIndex1);
                        ShowIndex1 = "Continuation of the previous text:";
                    }
                }

                ls.Items.Add(ShowIndex1);   // 显示到列表
                // Scrolls and selects the last item so the newest line stays in view.
                ls.TopIndex = ls.Items.Count - 1;
                ls.SelectedIndex = ls.Items.Count - 1;
            }

            // 接收数据，显示在列表中
            else
            {
                // Lines with ShowInfo neither advance the receive counter nor get the number and
                // time prefix.
                if (ShowInfo == "")
                {
                    Rx_sum++;
                }
                if (Rx_sum > 999)
                {
                    Rx_sum = 0;
                }
                if (ls.Items.Count >= ListView_Max)
                {
                    ls.Items.RemoveAt(0);
                }
                string ShowIndex1 = "";
                if (ShowInfo == "")
                {
                    ShowIndex1 = (Rx_sum).ToString("D3") + "--" + strTime + ":";
                }
                for (ushort i = 0; i < Data.Count; i++)
                {
                    ShowIndex1 += " " + Data[i].ToString("X2");
                    if (i != 0 && i % 1000 == 0)
                    {
                        ls.Items.Add(ShowIndex1);
                        ShowIndex1 = "Continuation of the previous text:";
                    }
                }
                // ShowInfo is joined to the last line built, so a split frame carries it on its
                // final continuation line.
                ls.Items.Add(ShowInfo + ShowIndex1);   // 显示到列表
                ls.TopIndex = ls.Items.Count - 1;
                ls.SelectedIndex = ls.Items.Count - 1;
            }
            return Data;
        }
    }
}
