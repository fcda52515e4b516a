/*
 * Reads and writes text settings in table shezhi by key. Writing is an update only, so a key with
 * no row stays unset.
 */
using System;
using System.Data.OleDb;

namespace Wellanex.Dal
{
    /// <summary>
    /// 软件设置，表 shezhi：每个键（Jian）一行，值（Zhi）为文本。
    /// </summary>
    public class SetDal
    {
        /// <summary>
        /// 读取设置值；值为空时返回 ""
        /// </summary>
        public string GetValue(string key)
        {
            // When no row matches, the result is null, and Convert.ToString turns that into "".
            object value = SqlHelper.ExecuteScalar("select Zhi from shezhi where Jian=@Jian",
                new OleDbParameter("@Jian", key));
            return Convert.ToString(value);
        }

        /// <summary>
        /// 保存设置值
        /// </summary>
        public void SetValue(string key, string value)
        {
            // OLE DB binds parameters by position, so they must be passed in the order @Zhi, then
            // @Jian.
            SqlHelper.ExecuteNonQuery("update shezhi set Zhi=@Zhi where Jian=@Jian",
                new OleDbParameter("@Zhi", value),
                new OleDbParameter("@Jian", key));
        }
    }
}
