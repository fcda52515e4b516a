using System;
using System.Data;
using System.Data.OleDb;
using Wellanex.Model;

namespace Wellanex.Dal
{
/// <summary>
/// 统计中心
/// </summary>
    public class TongjiDAL
    {
        //商品进价总额统计
        #region public double Spjjzetj()

        public double Spjjzetj()
        {
            double jine = 0;

            DataTable dt = SqlHelper.ExecuteDataTable("select * from shangpinxinxi");
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                // Example: rows with Shangpinjinjia 2.5 and Shangpinshuliang 4, and with 10 and 1,
                // give 10 + 10 = 20.
                string shangpinjinjia =dt.Rows[i]["Shangpinjinjia"].ToString();
                //得到商品进价
                string shuliang = dt.Rows[i]["Shangpinshuliang"].ToString();
                //得到商品数量

                double zonge = Convert.ToDouble(shangpinjinjia) * Convert.ToDouble(shuliang);

                jine += zonge;

            }
            return jine;
        }
        #endregion

        //商品销售总额统计
        #region public double Spsjzetj()

        public double Spsjzetj()
        {
            double jine = 0;

            DataTable dt = SqlHelper.ExecuteDataTable("select * from shangpinxinxi");
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                string shangpinshoujia = dt.Rows[i]["Shangpinshoujia"].ToString();
                //得到商品售价
                string shuliang = dt.Rows[i]["Shangpinshuliang"].ToString();
                //得到商品数量

                double zonge = Convert.ToDouble(shangpinshoujia) * Convert.ToDouble(shuliang);

                jine += zonge;

            }

            return jine;
        }
        #endregion

        //销售统计总额
        #region public double Spsxstj()
        /// <summary>
        /// 销售总额统计
        /// </summary>
        /// <returns></returns>
        public double Spsxstj()
        {
            double jine = 0;

            // Totals the recorded sales in xiaoshoubiao, whereas Spsjzetj multiplies the selling
            // price by the quantity stored in shangpinxinxi.
            DataTable dt = SqlHelper.ExecuteDataTable("select * from xiaoshoubiao");
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                string danjia = dt.Rows[i]["xiaoshoushangpindanjia"].ToString();
                //得到商品单价
                string shuliang = dt.Rows[i]["xiaoshoushangpinshuliang"].ToString();
                //得到商品数量

                double zonge = Convert.ToDouble(danjia) * Convert.ToDouble(shuliang);

                jine += zonge;

            }
            return jine;
        }
        #endregion

        //社长总金额统计
        #region public double Shezhangjine()

        public double Shezhangjine()
        {
            double jine = 0;

            DataTable dt = SqlHelper.ExecuteDataTable("select * from shezhang");
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                // The string round trip lets this read shezhangjine whatever its numeric type,
                // unlike the int cast in ShezhangDAL.ToShezhangModel.
                string shezhangjine = dt.Rows[i]["shezhangjine"].ToString();
                //得到社长金额
                double zonge = Convert.ToDouble(shezhangjine);

                jine += zonge;

            }
            return jine;
        }

        #endregion

        //其他收入统计

        #region public double Qtsr()
        /// <summary>           
        /// 其他收入统计
        /// </summary>
        /// <returns></returns>
        public double Qtsr()
        {
            double jine = 0;

            DataTable dt = SqlHelper.ExecuteDataTable("select * from shouru");
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                // Jine is summed with no date or other filter, so the result covers every row in
                // shouru.
                string 使用金额 = dt.Rows[i]["Jine"].ToString();
                
                double zonge = Convert.ToDouble(使用金额);

               jine += zonge;

            }
            return jine;
        }
        #endregion

        //其他支出统计
        #region public double Qtzc()


        public double Qtzc()
        {
            double jine = 0;

            DataTable dt = SqlHelper.ExecuteDataTable("select * from zhichu");
            for (int i = 0; i < dt.Rows.Count; i++)
            {

                // Reads the same zhichu.Jine column that ZhichuDAL casts to double, but here no
                // particular numeric type is required.
                string 使用金额 = dt.Rows[i]["Jine"].ToString();
                double zonge = Convert.ToDouble(使用金额);

                jine += zonge;

            }
            return jine;
        }

        #endregion




       


    }
}
