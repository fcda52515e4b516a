/*
 * Computes per-card totals from the Hyxf table, one for each of four columns. Each public method
 * runs its own parameterized select through SqlHelper.ExecuteDataTable, walks the returned rows
 * and adds one column's value into a double accumulator. The methods share no state and need no
 * call order, so getting all four totals for one card costs four separate queries over the same
 * rows.
 */
using Wellanex.Dal;
using System.Data.OleDb;
using System.Data;
using Wellanex.Model;
using System;
namespace Wellanex.Dal
{
    /// <summary>
    /// Totals per member card over the Hyxf rows whose Kahao matches; a card with no rows gives 0,
    /// and a NULL value counts as 0.
    /// </summary>
    public class GetHyData
    {
        /// <summary>
        /// Sums ChzYe. Example: rows holding 10, NULL and 5.5 give 10 + 0 + 5.5 = 15.5.
        /// </summary>
        public double Hycz(string kh)
        {
            double Czye = 0;
            String sql = "select * from Hyxf where Kahao=@Kahao";
            DataTable dataTable = SqlHelper.ExecuteDataTable(sql,
                   new OleDbParameter("@Kahao", kh));
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                string CzyeS = dataTable.Rows[i]["ChzYe"].ToString();
                double Czyevalue = CzyeS == "" ? 0 : Convert.ToDouble(CzyeS);
                Czye = Czye + Czyevalue;
            }
            return Czye;

        }
        /// <summary>
        /// Same loop as Hycz, but it sums Czkxf.
        /// </summary>
        public double Hyczxf(string kh)
        {
            double Czxf = 0;
            String sql = "select * from Hyxf where Kahao=@Kahao";
            DataTable dataTable = SqlHelper.ExecuteDataTable(sql,
                   new OleDbParameter("@Kahao", kh));
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                string CzyeS = dataTable.Rows[i]["Czkxf"].ToString();
                double Czyevalue = CzyeS == "" ? 0 : Convert.ToDouble(CzyeS);
                Czxf = Czxf + Czyevalue;
            }
            return Czxf;

        }
        /// <summary>
        /// Same loop, summing Hdjf.
        /// </summary>
        public double Hyjfzj(string kh)
        {
            double Hdjf = 0;
            String sql = "select * from Hyxf where Kahao=@Kahao";
            DataTable dataTable = SqlHelper.ExecuteDataTable(sql,
                   new OleDbParameter("@Kahao", kh));
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                string CzyeS = dataTable.Rows[i]["Hdjf"].ToString();
                double Czyevalue = CzyeS == "" ? 0 : Convert.ToDouble(CzyeS);
                Hdjf = Hdjf + Czyevalue;
            }
            return Hdjf;

        }
        /// <summary>
        /// Same loop, summing Jfxf.
        /// </summary>
        public double Hyjfxf(string kh)
        {
            double djfxf = 0;
            String sql = "select * from Hyxf where Kahao=@Kahao";
            DataTable dataTable = SqlHelper.ExecuteDataTable(sql,
                   new OleDbParameter("@Kahao", kh));
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                string CzyeS = dataTable.Rows[i]["Jfxf"].ToString();
                double Czyevalue = CzyeS == "" ? 0 : Convert.ToDouble(CzyeS);
                djfxf = djfxf + Czyevalue;
            }
            return djfxf;

        }
    }
}
