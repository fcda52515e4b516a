/*
 * Computes shopping-cart totals from the Gouwuche table and builds a plain-text receipt from them.
 * Dedaozongji sums Danjia × Shuliang over every row. Print runs the same loop, appending one line
 * per row, then adds the total, the cash paid, the change, and shop details read through
 * SetDal.GetValue. Each method queries the table itself, so neither depends on the other being
 * called first.
 */
using System;
using System.Linq;
using System.Text;

namespace Wellanex.Dal
{
    public class GetPrintStr
    {
        public double Dedaozongji()
        {
            double jine1 = 0;

            // Every call reads the whole table, and an empty table leaves the total at 0.
            System.Data.DataTable table = SqlHelper.ExecuteDataTable("select * from Gouwuche");
            
            for (int i = 0; i < table.Rows.Count; i++)
            {
                string danjia = table.Rows[i]["Danjia"].ToString();

                string shuliang = table.Rows[i]["Shuliang"].ToString();

                double jine = Convert.ToDouble(danjia) * Convert.ToDouble(shuliang);

                jine1 += jine; //求和一次完成


            }
            
            return jine1;
        }

        public String Print(double fk)
        {
            SetDal sd = new SetDal();
            double jine1 = 0;
            var result = new StringBuilder();
            string dizhi = sd.GetValue("地址");     //公司地址
            string dianhua = sd.GetValue("电话");     //公司电话
            string guanggao = sd.GetValue("广告");

            result.Append("\n");
            result.Append("\n");
            result.Append("-------------\n");
            // The date uses the current culture's short date format.
            result.Append("日期:" + DateTime.Now.ToShortDateString() + "\n");
            result.Append("-------------\n");
            result.Append("项目\t数量 单价小计\n");


            System.Data.DataTable table = SqlHelper.ExecuteDataTable("select * from Gouwuche");
            
            for (int i = 0; i < table.Rows.Count; i++)
            {
                string shangpinmingcheng = table.Rows[i]["Shangpinmingcheng"].ToString();

                string danjia = table.Rows[i]["Danjia"].ToString();

                string shuliang = table.Rows[i]["Shuliang"].ToString();

                double jine = Convert.ToDouble(danjia) * Convert.ToDouble(shuliang);
                string danwei = table.Rows[i]["Danwei"].ToString();

                // The unit is appended directly to the quantity with no space, so quantity "3" and
                // its unit print as "3" followed by the unit, then the unit price and the
                // subtotal.
                result.Append(shangpinmingcheng + "\t" + shuliang + danwei + " " + danjia + " " + jine + "\n");

                jine1 += jine; //求和一次完成


            }
            result.Append("-------------\n");
            // The class count is the number of rows, not the total quantity.
            result.Append("类数: " + table.Rows.Count + "\t合计:" + jine1 + "元\n");
            result.Append("付款: 现金    " + fk + "\n");
            // Change is fk minus the total and goes negative when less is paid. For example, fk 20
            // against a total of 17.5 prints 2.5.
            result.Append("现金找零:   " + (fk - jine1) + "\n");


            result.Append("-------------\n");
            result.Append("地址：" + dizhi + "\n");
            result.Append("电话：" + dianhua + "\n");
            // The advertisement text gets no newline of its own, so the trailing blank lines
            // follow it directly.
            result.Append(guanggao);

            result.Append("\n\n\n");
            return result.ToString();


            
        }
    }
}
