/*
 * Keeps one text file, TxTData.txt, whose path is built from the current directory when the class
 * is first used and shared by all methods. CreateTxt makes the file if it is missing, and Clear
 * deletes and recreates it only when it exists; both return false when an exception occurs. Save
 * appends one line in the system default encoding and lets exceptions propagate. CreateRandom
 * rebuilds the file with comma-separated random integers.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace 控制软件
{
    class TextSave
    {
        /// <summary>
        /// The directory is read once, so later changes of the current directory do not move the
        /// file.
        /// </summary>
        private static string workPath = Directory.GetCurrentDirectory();     // 当前项目的目录
        private static string textPath = System.IO.Path.Combine(workPath, "TxTData.txt");

        /// <summary>
        /// 创建txt文件，若不存在
        /// </summary>
        public bool CreateTxt()
        {
            try
            {
                if (System.IO.File.Exists(textPath) == false)
                {
                    System.IO.File.Create(textPath).Close();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 将发送的数据保存至txt文件
        /// </summary>
        public void Save(string str)
        {
            // The finally block closes the writer even when WriteLine throws, releasing the file
            // before the exception leaves Save.
            StreamWriter sw = null;
            try
            {
                sw = new StreamWriter(textPath, true, System.Text.Encoding.Default);
                sw.WriteLine(str);
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                    sw = null;
                }
            }
        }

        /// <summary>
        /// 删除并重新创建txt文件
        /// </summary>
        public bool Clear()
        {
            try
            {
                if (System.IO.File.Exists(textPath))
                {
                    System.IO.File.Delete(textPath);        // 删除
                    System.IO.File.Create(textPath).Close();     // 新建
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool CreateRandom(ushort length, int num1, int num2)
        {
            // Random.Next throws when its lower bound exceeds the upper one, so the bounds are put
            // in order first.
            if(num1 > num2)     // 交换
            {
                int tmp = num1;
                num1 = num2;
                num2 = tmp;
            }
            try
            {
                // 删除并重建
                if (System.IO.File.Exists(textPath))
                {
                    System.IO.File.Delete(textPath);        // 删除
                    System.IO.File.Create(textPath).Close();     // 新建
                }
                else
                {
                    System.IO.File.Create(textPath).Close();     // 新建
                }

                int number;
                // Append mode does not matter here because the file has just been recreated empty.
                StreamWriter sw = new StreamWriter(textPath, true, System.Text.Encoding.Default);
                Random ro = new Random();
                for (int i = 1; i <= length; i++)
                {
                    // The upper bound is exclusive: (1, 5) yields 1 to 4, and equal bounds always
                    // return num1.
                    number = ro.Next(num1, num2);

                    // Ten numbers per line, each followed by a comma; a length of 25 gives two
                    // full lines and a final line of five with no line break, and 0 leaves the
                    // file empty.
                    if (i % 10 > 0)
                    {
                        sw.Write(number.ToString() + ",");
                    }
                    else
                    {
                        sw.WriteLine(number.ToString() + ",");
                    }

                }
                sw.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
