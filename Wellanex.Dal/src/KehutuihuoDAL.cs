/*
 * Maps the kehutuihuo table to KehutuihuoModel objects and back. Every read goes through
 * ToKehutuihuoModel, so its casts decide which stored values can be loaded. The list, single-row
 * and LIKE lookups differ only in their SQL and in how they return the resulting rows. Writes are
 * parameterized statements run by SqlHelper.ExecuteNonQuery, and no result is checked.
 */
using System;
using System.Linq;
using Wellanex.Model;
using System.Data;
using System.Data.OleDb;

namespace Wellanex.Dal
{
   public  class KehutuihuoDAL
    {
        /// <summary>
        /// Direct casts require exact column types. Here shuliang is read as Decimal, unlike the
        /// Double quantities of the other tables. Any NULL, including one in beizhu or
        /// tuihuoyuanyin, throws InvalidCastException.
        /// </summary>
        public KehutuihuoModel ToKehutuihuoModel(DataRow row)
        {
            KehutuihuoModel tuihuo = new KehutuihuoModel();
            tuihuo.Id = (Int32)row["Id"];
            tuihuo.shangpinmingcheng = (String)row["shangpinmingcheng"];
            tuihuo.shuliang = (Decimal)row["shuliang"];
            tuihuo.tuihuoyuanyin = (String)row["tuihuoyuanyin"];
            tuihuo.tuihuoren = (String)row["tuihuoren"];
            tuihuo.beizhu = (String)row["beizhu"];
            return tuihuo;

        }
        public KehutuihuoModel[] ListAll()
        {
            String sql = "select * from kehutuihuo";
            DataTable dataTable = SqlHelper.ExecuteDataTable(sql);
            KehutuihuoModel[] p = new KehutuihuoModel[dataTable.Rows.Count];
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                KehutuihuoModel mod = ToKehutuihuoModel(dataTable.Rows[i]);
                p[i] = mod;
            }
            return p;

        }
         public KehutuihuoModel GetById(int id)
        {
            String sql = "select * from kehutuihuo where Id=@Id";
            DataTable dataTable = SqlHelper.ExecuteDataTable(sql,
                new OleDbParameter("@Id", id));

            // Zero rows give null and exactly one row gives the model. Two or more rows with the
            // same Id fall through to a bare Exception with no message.
            if (dataTable.Rows.Count <= 0)
            {
                return null;
            }
            else if (dataTable.Rows.Count == 1)
            {
                return ToKehutuihuoModel(dataTable.Rows[0]);
            }
            throw new Exception();
        }
         public KehutuihuoModel[] GetByGsm(String thr)
         {
             // Any wildcards must come with thr.
             String sql = "select * from kehutuihuo where tuihuoren like @tuihuoren";
             // Without wildcards in thr, the LIKE acts as an equality test. No matches give an
             // empty array, not null.
             DataTable dataTable = SqlHelper.ExecuteDataTable(sql,
                 new OleDbParameter("@tuihuoren", thr));

             KehutuihuoModel[] dy = new KehutuihuoModel[dataTable.Rows.Count];
             for (int i = 0; i < dataTable.Rows.Count; i++)
             {
                 KehutuihuoModel mod = ToKehutuihuoModel(dataTable.Rows[i]);
                 dy[i] = mod;

             }
             return dy;

         }
         public void Insert(KehutuihuoModel thb)
        {
            String sql = @"INSERT INTO kehutuihuo
                (shangpinmingcheng, shuliang, tuihuoyuanyin, tuihuoren, beizhu)
VALUES   (@shangpinmingcheng, @shuliang, @tuihuoyuanyin, @tuihuoren, @beizhu)";
            // Values bind in order to the VALUES list: name, quantity, reason, person, note.
            SqlHelper.ExecuteNonQuery(sql,
                new OleDbParameter("@shangpinmingcheng", thb.shangpinmingcheng),
                new OleDbParameter("@shuliang", thb.shuliang),
                new OleDbParameter("@tuihuoyuanyin", thb.tuihuoyuanyin),
                new OleDbParameter("@tuihuoren", thb.tuihuoren),
                new OleDbParameter("@beizhu", thb.beizhu)
                );


        }
        public void Update(KehutuihuoModel thb)
        {
            String sql = @"UPDATE  kehutuihuo SET 
             shangpinmingcheng = @shangpinmingcheng, shuliang =@shuliang, 
                tuihuoyuanyin = @tuihuoyuanyin, tuihuoren =@tuihuoren, beizhu = @beizhu
                            WHERE   (Id = @Id)";
            // Parameters follow the SET list and then @Id, matching their order in the text, which
            // positional OleDb binding requires. If no row has thb.Id, nothing changes.
            SqlHelper.ExecuteNonQuery(sql,
                new OleDbParameter("@shangpinmingcheng", thb.shangpinmingcheng),
                new OleDbParameter("@shuliang", thb.shuliang),
                new OleDbParameter("@tuihuoyuanyin", thb.tuihuoyuanyin),
                new OleDbParameter("@tuihuoren", thb.tuihuoren),
                new OleDbParameter("@beizhu", thb.beizhu),
                   new OleDbParameter("@Id", thb.Id));


        }
        public void DeleteById(int id)
        {
            String sql = "Delete from kehutuihuo where Id=@Id";
            SqlHelper.ExecuteNonQuery(sql, new OleDbParameter("@Id", id));

        }
        public void DeleteAll()
        {
            // Removes every return record; unlike DeleteById, there is no filter.
            SqlHelper.ExecuteNonQuery("Delete from kehutuihuo");
        }
    }
}
