/*
 * Reads, adds and removes rows of the Gouwuche table through SqlHelper. ToGouwucheModel turns one
 * DataRow into a GouwucheModel, and ListAll applies it to every row of an unfiltered select. The
 * write methods send parameterized statements and read nothing back.
 */
using System;
using System.Linq;
using Wellanex.Model;
using System.Data;
using System.Data.OleDb;

namespace Wellanex.Dal
{
   public class GouwucheDAL
    {
       /// <summary>
       /// Each column is unboxed with a direct cast, so the stored type must match exactly, and a
       /// NULL in any column throws InvalidCastException.
       /// </summary>
       public GouwucheModel ToGouwucheModel(DataRow row)
       {
           GouwucheModel mod = new GouwucheModel();
           mod.Id = (Int32)row["Id"];
           mod.Riqi = (DateTime)row["Riqi"];
           mod.Shangpinmingcheng = (String)row["Shangpinmingcheng"];
           mod.Danjia = (Decimal)row["Danjia"];
           mod.Shuliang = (Double)row["Shuliang"];
           mod.Danwei = (String)row["Danwei"];
           return mod;
       }
        public GouwucheModel[] ListAll()
         {
             String sql = "select * from Gouwuche";
             DataTable dataTable = SqlHelper.ExecuteDataTable(sql);
             // The array is sized to the row count and filled by index. An empty table gives an
             // empty array, and with no ORDER BY the order is whatever the database returns.
             GouwucheModel[] p = new GouwucheModel[dataTable.Rows.Count];
             for (int i = 0; i < dataTable.Rows.Count; i++)
             {
                 GouwucheModel mod = ToGouwucheModel(dataTable.Rows[i]);
                 p[i] = mod;
             }
             return p;

         }
        public void Insert(GouwucheModel gwc)
        {
            String sql = @"INSERT INTO Gouwuche
                 (Riqi, Shangpinmingcheng, Danjia, Shuliang,Danwei)
        VALUES   (@Riqi, @Shangpinmingcheng,@Danjia, @Shuliang,@Danwei)";
            // OleDb binds parameters by position, not by name, so these must stay in the order of
            // the VALUES list. Id is not supplied.
            SqlHelper.ExecuteNonQuery(sql,
                new OleDbParameter("@Riqi",gwc.Riqi),
                new OleDbParameter("@Shangpinmingcheng",gwc.Shangpinmingcheng),
                new OleDbParameter("@Danjia",gwc.Danjia),
                new OleDbParameter("@Shuliang",gwc.Shuliang),
                new OleDbParameter("@Danwei",gwc.Danwei)
                );


        }
        public void Delete()
        {
            // There is no WHERE clause, so every row in the table is removed.
            SqlHelper.ExecuteNonQuery("Delete from Gouwuche");

        }
        public void DeleteById(int id)
        {
            String sql = "Delete from Gouwuche where Id=@Id";
            SqlHelper.ExecuteNonQuery(sql, new OleDbParameter("@Id", id));

        }
    }
}
