/*
 * Helpers shared by the windows: a required-field check that marks empty text boxes red, and an
 * MD5 wrapper that hands off to SqlHelper.
 */
using System.Windows.Controls;
using System.Windows.Media;
using Wellanex.Dal;

namespace JalvaFen
{
    /// <summary>
    /// 各窗口共用的方法
    /// </summary>
    public static class CommonHelper
    {
        /// <summary>
        /// 空文本框（Text 为 ""）显示红框，并把 isNotEmpty 置为 false；已填的恢复原来的边框。空格也算已填。
        /// </summary>
        public static void CheckTextboxNotEmpty(ref bool isNotEmpty, params TextBox[] textBoxes)
        {
            // Every box is checked with no early exit, so all empty ones turn red at once.
            // isNotEmpty is only ever cleared, so callers must start it at true.
            foreach (TextBox tb in textBoxes)
            {
                if (tb.Text == "")
                {
                    tb.BorderBrush = Brushes.Red;
                    isNotEmpty = false;
                }
                else
                {
                    tb.ClearValue(Control.BorderBrushProperty);
                }
            }
        }

        /// <summary>
        /// 字符串的 MD5（32 位小写十六进制）
        /// </summary>
        public static string GetMD5(string sDataIn)
        {
            // This is the same function the DAL uses for stored passwords, so hashes made here
            // match the stored ones.
            return SqlHelper.GetMD5(sDataIn);
        }
    }
}
