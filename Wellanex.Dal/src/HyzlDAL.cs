/*
 * Manages member records in the Hyzl table as HyzlModel objects, using the same read, map and
 * write pattern as the other data classes. Hysccz also totals a member's stored-value amounts.
 * SqlHelper, shared by these classes, opens a new connection from the ConnStr setting for each
 * call, runs one command and closes the connection again. FromDbValue and ToDbValue translate
 * between null and DBNull in both directions, and GetMD5 returns a lowercase hex MD5 digest.
 */
using System;
using Wellanex.Model;
using System.Data.OleDb;
using System.Data;

namespace Wellanex.Dal
{
    public class HyzlDAL
    {
        /// <summary>
        /// Sums Hycz over every row whose Hykh equals kh. A card with no rows returns 0. For
        /// example, rows holding 100 and 50.5 return 150.5.
        /// </summary>
        public double Hysccz(string kh)
        {
            double jiner = 0;
            string sql = "select * from Hyzl where Hykh=@Hykh";
            DataTable table = SqlHelper.ExecuteDataTable(sql, new OleDbParameter("@Hykh", kh));
            for (int i = 0; i < table.Rows.Count; i++)
            {
                // The value is turned into text and parsed back with the current culture, the same
                // culture ToString used to write it. A NULL Hycz gives "" and counts as 0.
                string str1 = table.Rows[i]["Hycz"].ToString();
                double d1 = str1 == "" ? 0 : Convert.ToDouble(str1);
                jiner += d1;
            }
            return jiner;
        }

        /// <summary>
        /// Maps one Hyzl row by column name. The casts unbox, so each column must come back as
        /// exactly that type: Hycz as decimal, Bkjf as int, Zhekou as double. A NULL in an optional
        /// column becomes null through FromDbValue.
        /// </summary>
        public HyzlModel ToHyModel(DataRow row)
        {
            HyzlModel hy = new HyzlModel();
            // ID, Hykh, Xm, Dizhi, Dianhua and Jibie are cast directly, so a NULL in any of them
            // throws InvalidCastException.
            hy.ID =(int)row["ID"];
            hy.Hykh = (string)row["Hykh"];
      
            hy.Xm = (string)row["Xm"];
            hy.Dizhi = (string)row["Dizhi"];
           
            hy.Dianhua = (string)row["Dianhua"];
            // Shengri must come back as a DateTime, and a NULL birthday becomes null.
            hy.Shengri = (DateTime?)SqlHelper.FromDbValue(row["Shengri"]);
            hy.Jibie = (string)row["Jibie"];
            hy.Hycz = (decimal?)SqlHelper.FromDbValue(row["Hycz"]);
            hy.Bkjf = (int?)SqlHelper.FromDbValue(row["Bkjf"]);
            hy.Zhekou = (double?)SqlHelper.FromDbValue(row["Zhekou"]);
            hy.Beizhu = (string)SqlHelper.FromDbValue(row["Beizhu"]);
          
            return hy;
        }

        /// <summary>
        /// 返回全部的会员资料
        /// </summary>
        public HyzlModel[] ListAll()
        {
            DataTable table = SqlHelper.ExecuteDataTable("select * from Hyzl");
            HyzlModel[] list = new HyzlModel[table.Rows.Count];
            for (int i = 0; i < table.Rows.Count; i++)
            {
                HyzlModel hy = ToHyModel(table.Rows[i]);
                list[i] = hy;
            }
            return list;
        }

        /// <summary>
        /// 按照编号得到会员资料
        /// </summary>
        public HyzlModel GetById(int id)
        {
            string sql = "select * from Hyzl where ID=@Id";
            DataTable table =
                SqlHelper.ExecuteDataTable(sql, new OleDbParameter("@Id", id));
            // Same outcomes as the other ID lookups: null for none, the model for one, an
            // exception for duplicates.
            if (table.Rows.Count <= 0)
            {
                return null;
            }
            else if (table.Rows.Count == 1)
            {
                return ToHyModel(table.Rows[0]);
            }
            else
            {
                throw new Exception();
            }
        }
        public HyzlModel GetByKh(string kh)
        {
            // The parameter name differs from the column name, which does not matter because OLE
            // DB binds by position.
            string sql = "select * from Hyzl where Hykh=@kh";
            DataTable table =
                SqlHelper.ExecuteDataTable(sql, new OleDbParameter("@kh", kh));
            if (table.Rows.Count <= 0)
            {
                return null;
            }
            else if (table.Rows.Count == 1)
            {
                return ToHyModel(table.Rows[0]);
            }
            else
            {
                // More than one member row with the same card number ends here.
                throw new Exception();
            }
        }

        public HyzlModel[] GetByGsm(string gsm)
        {
            // The search text fills both placeholders, so one value matches either the card number
            // or the name. Any wildcards must come from the caller.
            string sql = "select * from Hyzl where Hykh like @Hykh or Xm like @Xm";
            DataTable table =
                SqlHelper.ExecuteDataTable(sql, new OleDbParameter("@Hykh", gsm), new OleDbParameter("@Xm", gsm));
             HyzlModel[] list = new HyzlModel[table.Rows.Count];
             for (int i = 0; i < table.Rows.Count; i++)
             {
                 HyzlModel hy = ToHyModel(table.Rows[i]);
                 list[i] = hy;
             }
             return list;
         
        }

        /// <summary>
        /// 插入新的会员资料
        /// </summary>
        public void Insert(HyzlModel hy)
        {
            // The parameter order below must match this column list, because binding is
            // positional.
            string sql = @"INSERT INTO Hyzl
                (Hykh, Xm, Dizhi, Dianhua, Shengri,Jibie,Hycz,Bkjf,Zhekou,Beizhu)
        VALUES (@Hykh, @Xm, @Dizhi, @Dianhua, @Shengri,@Jibie,@Hycz,@Bkjf,@Zhekou,@Beizhu)";
            SqlHelper.ExecuteNonQuery(sql,
                 new OleDbParameter("@Hykh", hy.Hykh),
                 new OleDbParameter("@Xm", hy.Xm),
                 new OleDbParameter("@Dizhi", hy.Dizhi),
                 new OleDbParameter("@Dianhua", hy.Dianhua),
                 new OleDbParameter("@Shengri", SqlHelper.ToDbValue(hy.Shengri)),
                 new OleDbParameter("@Jibie", hy.Jibie),
                 new OleDbParameter("@Hycz", SqlHelper.ToDbValue(hy.Hycz)),
                 new OleDbParameter("@Bkjf", SqlHelper.ToDbValue(hy.Bkjf)),
                 new OleDbParameter("@Zhekou", SqlHelper.ToDbValue(hy.Zhekou)),
                 new OleDbParameter("@Beizhu", SqlHelper.ToDbValue(hy.Beizhu)));
        }

        /// <summary>
        /// 更新原有会员资料
        /// </summary>
        public void Update(HyzlModel hy)
        {
            string sql = @"UPDATE  Hyzl SET 
            Hykh=@Hykh, Xm=@Xm, Dizhi=@Dizhi, Dianhua=@Dianhua, Shengri=@Shengri,Jibie=@Jibie,Hycz=@Hycz,Bkjf=@Bkjf,Zhekou=@Zhekou,Beizhu=@Beizhu
                            WHERE   (ID = @ID)";
            // @ID comes last, matching its position in the WHERE clause. A missing ID updates
            // nothing without error.
            SqlHelper.ExecuteNonQuery(sql,
                 new OleDbParameter("@Hykh", hy.Hykh),
                 new OleDbParameter("@Xm", hy.Xm),
                 new OleDbParameter("@Dizhi", hy.Dizhi),
                 new OleDbParameter("@Dianhua", hy.Dianhua),
                 new OleDbParameter("@Shengri", SqlHelper.ToDbValue(hy.Shengri)),
                 new OleDbParameter("@Jibie", hy.Jibie),
                 new OleDbParameter("@Hycz", SqlHelper.ToDbValue(hy.Hycz)),
                 new OleDbParameter("@Bkjf", SqlHelper.ToDbValue(hy.Bkjf)),
                 new OleDbParameter("@Zhekou", SqlHelper.ToDbValue(hy.Zhekou)),
                 new OleDbParameter("@Beizhu", SqlHelper.ToDbValue(hy.Beizhu)),
                 new OleDbParameter("@ID", hy.ID));
        }

        /// <summary>
        /// 按照编号删除会员资料
        /// </summary>
        /// <param name="id"></param>
        public void DeleteById(int id)
        {
            string sql = @"Delete from Hyzl where ID=@Id";
            // Whether a row was removed is not reported to the caller.
            SqlHelper.ExecuteNonQuery(sql, new OleDbParameter("@Id", id));

        }

        /// <summary>
        /// 删除所有会员资料
        /// </summary>
        public void DeleteAll()
        {
            string sql = @"Delete from Hyzl";
            SqlHelper.ExecuteNonQuery(sql);

        }
    }

    /// <summary>
    /// Holds the database helpers used by every data class in this assembly.
    /// </summary>
    internal static class SqlHelper
    {
        //获取配置文件中的数据库连接字符串
        public readonly static string connstr = 
            System.Configuration.ConfigurationManager.ConnectionStrings["ConnStr"].ConnectionString;
        /// <summary>
        /// 执行无返回值的SQL语句(Insert\Update\Delete)
        /// </summary>
        public static int ExecuteNonQuery(string sql, params OleDbParameter[] parameters)
        {
            // Each call gets its own connection, and using closes it even when the command throws.
            using (OleDbConnection conn = new OleDbConnection(connstr))
            {
                conn.Open();
                using (OleDbCommand command = conn.CreateCommand())
                {
                    command.CommandText = sql;
                    // Each OleDbParameter instance can belong to only one parameter collection,
                    // which is why callers build new ones for every call. An empty params array
                    // adds nothing.
                    command.Parameters.AddRange(parameters);
                    //执行Insert\Update\Delete命令
                    int rows = command.ExecuteNonQuery();
                    return rows;
                }
            }
        }
        /// <summary>
        /// 执行返回单一数据的SQL语句（Select）
        /// </summary>
        public static object ExecuteScalar(string sql, params OleDbParameter[] parameters)
        {
            using (OleDbConnection conn = new OleDbConnection(connstr))
            {
                conn.Open();
                using (OleDbCommand command = conn.CreateCommand())
                {
                    command.CommandText = sql;
                    command.Parameters.AddRange(parameters);
                    //执行Select命令，结果只取首行首列
                    object result = command.ExecuteScalar();
                    return result;
                }
            }
        }
        /// <summary>
        /// 执行返回DataTable的SQL语句(Select)
        /// </summary>
        public static DataTable ExecuteDataTable(string sql, params OleDbParameter[] parameters)
        {
            using (OleDbConnection conn = new OleDbConnection(connstr))
            {
                conn.Open();
                using (OleDbCommand command = conn.CreateCommand())
                {
                    command.CommandText = sql;
                    command.Parameters.AddRange(parameters);

                    DataSet ds = new DataSet();
                    // Fill copies the results into memory, so the returned table remains usable
                    // after the connection closes.
                    OleDbDataAdapter adper = new OleDbDataAdapter(command);
                    adper.Fill(ds);//执行sql

                    // Only the first result set is returned. A statement that returns no result
                    // set leaves Tables empty, and this index throws.
                    return ds.Tables[0];
                }
            }
        }
        /// <summary>
        /// 将数据库中的值转换为程序中的值
        /// </summary>
        public static object FromDbValue(object value)
        {
            // DBNull.Value is a single shared instance, so the reference comparison is enough.
            if (value == DBNull.Value)
            {
                return null;
            }

            return value;
        }
        /// <summary>
        /// 将程序中的值转换为数据库支持的值
        /// </summary>
        public static object ToDbValue(object value)
        {
            // A nullable value with no value boxes to null, so for example an empty int? is sent
            // as DBNull.
            if (value == null)
            {
                return DBNull.Value;
            }
            return value;
        }

       
        /// <summary>
        /// Hashes the UTF-8 bytes of the input with MD5. Each of the 16 hash bytes is written as
        /// two hex digits, giving a 32-character lowercase string.
        /// </summary>
        public static string GetMD5(string sDataIn)
        {
            //包含一个或多个用于 MD5 消息验证的提供程序
          System.Security.Cryptography.MD5CryptoServiceProvider oMd5 =
            new System.Security.Cryptography.MD5CryptoServiceProvider();
          //将字符串转换为utf的字节数组
             byte bytValue;
             byte[] bytHash;
          byte[] bytBuffer = System.Text.Encoding.UTF8.GetBytes(sDataIn);
         //计算字节数组的哈希值
          bytHash = oMd5.ComputeHash(bytBuffer);
          // Releases the provider's resources once the hash is computed.
          oMd5.Clear();
          string sTemp = "";
          for (int i = 0; i < bytHash.Length; i++)
          {
             //返回System.Byte 值的十六进制字符串表示形式。
              bytValue = bytHash[i];
              // Hex formatting with "X" drops leading zeros, so the padding keeps two digits per
              // byte. For example, byte 0x0A gives "A", then "0A", and finally "0a" after ToLower.
              sTemp += bytValue.ToString("X").PadLeft(2, '0');
          }
          return sTemp.ToLower();
       }
    }
}
