/*
 * Appends a line to debug.txt in the temp folder, creating the file on first use; only appended
 * lines carry a date and time prefix.
 */
using System;
using System.IO;

namespace GetAmazonOrder
{
    class DebugWriter
    {
        #region private 定数
        private const bool DEBUG_OUT = true;      //デバッグフラグ
        #endregion

        /// <summary>
        /// デバッグ用テキストファイル作成関数
        /// </summary>
        /// <param name="debugString">テキストファイル書き込み文字列</param>
        public static void WriteLine(string debugString)
        {
            string filePath = Path.GetTempPath() + @"\debug.txt";

            if (File.Exists(filePath))
            {
                using (StreamWriter writer = File.AppendText(filePath))
                {
                    writer.WriteLine(DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() + " " + debugString);
                }
            }
            else
            {
                // The first line written has no timestamp.
                using (StreamWriter writer = File.CreateText(filePath))
                {
                    writer.WriteLine(debugString);
                }
            }
        }
    }
}
