/*
 * Data access for the caozuoyuan table. Every method sends one parameterized statement through
 * SqlHelper. OLE DB binds parameters by position, not by name, so the OleDbParameter order must
 * match the order of the placeholders in the SQL. Passwords go through SqlHelper.GetMD5 both when
 * written and when checked at login.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Wellanex.Model;

namespace Wellanex.Dal
{
    /// <summary>
    /// 操作员，表 caozuoyuan。密码以 SqlHelper.GetMD5 保存，登录时比较 MD5。
    /// </summary>
    public class CaozuoyuanDAL
    {
        /// <summary>
        /// Casts each column directly, so a DBNull in Id, Yonghuming or Mima throws
        /// InvalidCastException. Mima receives the stored hash, not plain text.
        /// </summary>
        public CaozuoyuanModel ToCaozuoyuanModel(DataRow row)
        {
            CaozuoyuanModel czy = new CaozuoyuanModel();
            czy.Id = (int)row["Id"];
            czy.Yonghuming = (string)row["Yonghuming"];
            czy.Mima = (string)row["Mima"];
            return czy;
        }

        #region public bool Denglu(string yonghuming, string mima)

        /// <summary>
        /// 用户名和密码都对上时返回 true
        /// </summary>
        public bool Denglu(string yonghuming, string mima)
        {
            // Both columns must match in one row. The typed password is hashed first, so it is
            // compared hash to hash.
            DataTable dt = SqlHelper.ExecuteDataTable("select * from caozuoyuan where Yonghuming=@Yonghuming and Mima=@Mima",
                new OleDbParameter("@Yonghuming", yonghuming),
                new OleDbParameter("@Mima", SqlHelper.GetMD5(mima)));
            return dt.Rows.Count > 0;
        }

        #endregion

        #region public CaozuoyuanModel[] ListAll()

        /// <summary>
        /// Builds one model per returned row, in the order the query returns them. An empty table
        /// gives an empty array.
        /// </summary>
        public CaozuoyuanModel[] ListAll()
        {
            DataTable dt = SqlHelper.ExecuteDataTable("select * from caozuoyuan");
            CaozuoyuanModel[] czys = new CaozuoyuanModel[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                czys[i] = ToCaozuoyuanModel(dt.Rows[i]);
            }
            return czys;
        }

        #endregion

        #region public CaozuoyuanModel GetById(int id)

        public CaozuoyuanModel GetById(int id)
        {
            DataTable dt = SqlHelper.ExecuteDataTable("select * from caozuoyuan where Id=@Id", new OleDbParameter("@Id", id));
            // Zero rows returns null. Exactly one row is mapped. More than one row throws, because
            // Id is expected to be unique.
            if (dt.Rows.Count <= 0)
            {
                return null;
            }
            else if (dt.Rows.Count == 1)
            {
                return ToCaozuoyuanModel(dt.Rows[0]);
            }
            else
            {
                throw new Exception();
            }
        }

        #endregion

        #region public void Insert(CaozuoyuanModel czy)

        /// <summary>
        /// 添加操作员，czy.Mima 为密码原文
        /// </summary>
        public void Insert(CaozuoyuanModel czy)
        {
            // Id is not supplied here; only the user name and the hash of the plain password are
            // written.
            SqlHelper.ExecuteNonQuery("INSERT INTO caozuoyuan (Yonghuming, Mima) VALUES (@Yonghuming, @Mima)",
                new OleDbParameter("@Yonghuming", czy.Yonghuming),
                new OleDbParameter("@Mima", SqlHelper.GetMD5(czy.Mima)));
        }

        #endregion

        #region public void Update(CaozuoyuanModel czy)

        /// <summary>
        /// 修改操作员，czy.Mima 为新密码的原文
        /// </summary>
        public void Update(CaozuoyuanModel czy)
        {
            // Mima is hashed again here, so it must hold plain text; passing the hash read by
            // GetById would store a hash of that hash. Parameter order follows the SET list and
            // then the WHERE clause.
            SqlHelper.ExecuteNonQuery("UPDATE caozuoyuan SET Yonghuming=@Yonghuming, Mima=@Mima WHERE (Id = @Id)",
                new OleDbParameter("@Yonghuming", czy.Yonghuming),
                new OleDbParameter("@Mima", SqlHelper.GetMD5(czy.Mima)),
                new OleDbParameter("@Id", czy.Id));
        }

        #endregion

        #region public void DeleteById(int id)

        public void DeleteById(int id)
        {
            // Deletes by Id only, and the affected row count is not checked.
            SqlHelper.ExecuteNonQuery("Delete from caozuoyuan where Id=@Id", new OleDbParameter("@Id", id));
        }

        #endregion
    }
}
