/*
 * Reads and writes income records in the shouru table as ShouruModel objects, through SqlHelper.
 * It follows the same pattern as the other data classes: rows are mapped by ToShouruModel, writes
 * bind parameters in placeholder order, and GetById returns null for none, the model for one, and
 * throws on duplicates. ListDateAll also filters records by a date range given as text.
 */
using System;
using Wellanex.Model;
using System.Data.OleDb;
using System.Data;

namespace Wellanex.Dal
{
    public class ShouruDAL
    {
        public ShouruModel ToShouruModel(DataRow row)
        {
            ShouruModel sr = new ShouruModel();
            // All four columns are cast directly, so none may be NULL, and Jine must come back as
            // a double rather than a decimal.
            sr.Id = (int)row["Id"];
            sr.Rq = (DateTime)row["Rq"];
            sr.Xm = (string)row["Xm"];
            sr.Jine = (double)row["Jine"];
            return sr;
        }

        /// <summary>
        /// 返回全部的收入记录
        /// </summary>
        public ShouruModel[] ListAll()
        {
            DataTable table = SqlHelper.ExecuteDataTable("select * from shouru");
            // No rows gives an empty array.
            ShouruModel[] list = new ShouruModel[table.Rows.Count];
            for (int i = 0; i < table.Rows.Count; i++)
            {
                ShouruModel sr = ToShouruModel(table.Rows[i]);
                list[i] = sr;
            }
            return list;
        }

        /// <summary>
        /// 按照编号得到收入记录
        /// </summary>
        public ShouruModel GetById(int id)
        {
            string sql = "select * from shouru where Id=@Id";
            DataTable table =
                SqlHelper.ExecuteDataTable(sql, new OleDbParameter("@Id", id));
            if (table.Rows.Count <= 0)
            {
                // No row with that Id returns null instead of throwing.
                return null;
            }
            else if (table.Rows.Count == 1)
            {
                return ToShouruModel(table.Rows[0]);
            }
            else
            {
                throw new Exception();
            }
        }

        /// <summary>
        /// 插入新的收入记录
        /// </summary>
        public void Insert(ShouruModel sr)
        {
            string sql = @"INSERT INTO shouru
                (Rq, Xm, Jine)
                VALUES   (@Rq, @Xm, @Jine)";
            // Parameter order follows the VALUES list, because OLE DB binds by position.
            SqlHelper.ExecuteNonQuery(sql,
                 new OleDbParameter("@Rq",  sr.Rq),
                 new OleDbParameter("@Xm",  sr.Xm),
                  new OleDbParameter("@Jine", sr.Jine));
        }

        /// <summary>
        /// 更新原有收入记录
        /// </summary>
        public void Update(ShouruModel sr)
        {
            string sql = @"UPDATE  shouru SET 
             Rq = @Rq, Xm =@Xm, 
                Jine = @Jine
                 WHERE   (Id = @Id)";
            SqlHelper.ExecuteNonQuery(sql,
                 new OleDbParameter("@Rq",  sr.Rq),
                 new OleDbParameter("@Xm",  sr.Xm),
                  new OleDbParameter("@Jine", sr.Jine),
                  new OleDbParameter("@Id", sr.Id));
        }

        /// <summary>
        /// 按照编号删除收入记录
        /// </summary>
        /// <param name="id"></param>
        public void DeleteById(int id)
        {
            string sql = @"Delete from shouru where Id=@Id";
            SqlHelper.ExecuteNonQuery(sql, new OleDbParameter("@Id", id));

        }

        /// <summary>
        /// 删除所有收入记录
        /// </summary>
        public void DeleteAll()
        {
            string sql = @"Delete from shouru";
            // Every income record is removed.
            SqlHelper.ExecuteNonQuery(sql);

        }


        public ShouruModel[] ListDateAll(string d1, string d2)
        {
            // Both bounds are parsed with the current culture, and text that does not parse throws
            // FormatException before any query runs. BETWEEN includes both ends. A day given
            // without a time parses to midnight, so a row stamped later that same day falls
            // outside the range when d2 is that day.
            DataTable table = SqlHelper.ExecuteDataTable("select * from shouru where Rq Between @d1 And @d2",
                new OleDbParameter("@d1", Convert.ToDateTime(d1)),
                new OleDbParameter("@d2", Convert.ToDateTime(d2)));
            // No matching rows gives an empty array.
            ShouruModel[] list = new ShouruModel[table.Rows.Count];
            for (int i = 0; i < table.Rows.Count; i++)
            {
                ShouruModel sr = ToShouruModel(table.Rows[i]);
                list[i] = sr;
            }
            return list;
        }
    }


   


}
