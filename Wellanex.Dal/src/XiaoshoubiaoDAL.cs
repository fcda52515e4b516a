/*
 * Stores and reads sales records in xiaoshoubiao through SqlHelper, mapping each row to
 * XiaoshoubiaoModel through ToXiaoshoubiaoModel. Records enter either one at a time through Insert
 * or in bulk from the Gouwuche table through InsertFromGouwuche. They are read back whole or by a
 * date range on xiaoshouriqi, and removed by Id or all at once. TongjiDAL.Spsxstj totals the same
 * table by multiplying the price and quantity columns of each row.
 */
using System;
using System.Data.OleDb;
using System.Data;
using Wellanex.Model;




namespace Wellanex.Dal
{
    public class XiaoshoubiaoDAL 
        {
        //将数据表的DataRow转换为XiaoshoubiaoModel对象
        //DataRow表示的是一条记录，销售表的一条记录对应一个XiaoshoubiaoModel对象
        public XiaoshoubiaoModel ToXiaoshoubiaoModel(DataRow row)
        {
            // The price must unbox as decimal and the quantity as double, so the columns must hold
            // exactly those types. The name column must be non-null; a NULL date gives null.
            XiaoshoubiaoModel xsb = new XiaoshoubiaoModel();
            xsb.Id = (int)row["Id"];
            xsb.xiaoshouriqi = (DateTime?)SqlHelper.FromDbValue(row["xiaoshouriqi"]);
            xsb.xiaoshoushangpinmingcheng = (string)row["xiaoshoushangpinmingcheng"];
            xsb.xiaoshoushangpindanjia =(decimal) row["xiaoshoushangpindanjia"];
            xsb.xiaoshoushangpinshuliang= (double)row["xiaoshoushangpinshuliang"];


            return xsb;
        }

        //添加销售记录
        #region public void Insert(XiaoshoubiaoModel xsb)

        /// <summary>
        /// 添加销售记录
        /// </summary>
        /// <param name="xsb">新纪录的数据</param>
        public void Insert(XiaoshoubiaoModel xsb)
        {
            // xiaoshouriqi is not set here, unlike InsertFromGouwuche(), which copies the cart's Riqi into it.
            string sql = @"INSERT INTO xiaoshoubiao
                (xiaoshoushangpinmingcheng,xiaoshoushangpindanjia,xiaoshoushangpinshuliang)
        VALUES (@xiaoshoushangpinmingcheng, @xiaoshoushangpindanjia, @xiaoshoushangpinshuliang)";

            // The three parameters are in the same order as the three placeholders, since OleDb
            // binds by position. Their OleDb types are inferred from the decimal and double model
            // values.
            SqlHelper.ExecuteNonQuery(sql,new OleDbParameter("@xiaoshoushangpinmingcheng", xsb.xiaoshoushangpinmingcheng),
                new OleDbParameter("@xiaoshoushangpindanjia", xsb.xiaoshoushangpindanjia), 
                new OleDbParameter("@xiaoshoushangpinshuliang", xsb.xiaoshoushangpinshuliang));

           
        }

        #endregion

        //将收银台数据提交销售表
        public void InsertFromGouwuche()
        {
            // Copies every Gouwuche row in one INSERT ... SELECT, mapping Riqi, Shangpinmingcheng,
            // Danjia and Shuliang by position onto the four target columns. Gouwuche itself is
            // left unchanged, so running this twice on the same cart inserts the rows twice.
            string sql = @"INSERT INTO xiaoshoubiao (xiaoshouriqi, xiaoshoushangpinmingcheng, xiaoshoushangpindanjia, xiaoshoushangpinshuliang) SELECT  Riqi, Shangpinmingcheng, Danjia, Shuliang FROM Gouwuche";

            SqlHelper.ExecuteNonQuery(sql);
        }

        // 多条日期查询销售明细
        #region public XiaoshoubiaoModel[] ListDateAll(string d1, string d2)

        public XiaoshoubiaoModel[] ListDateAll(string d1, string d2)
        {
            //构造一个sql执行语句
            string sql = "select * from xiaoshoubiao where xiaoshouriqi Between @d1 And @d2";
            //将使用SqlHelper的ExecuteDataTable方法执行指定的OleDb的命令，
            //并将执行结果返回为一个DataTable
            //参数一:执行的命名，参数二:执行SQL命名的参数值列表
            DataTable dt = SqlHelper.ExecuteDataTable(sql,
                new OleDbParameter("@d1", Convert.ToDateTime(d1)),
                new OleDbParameter("@d2", Convert.ToDateTime(d2)));

            //将DataTable中的每一行，都使用ToXiaoshoubiaoModel方法转换为XiaoshoubiaoModel对象
            //然后将这些转换出来的XiaoshoubiaoModel对象存储到一个XiaoshoubiaoModel数组
            XiaoshoubiaoModel[] Axiaoshoubiao = new XiaoshoubiaoModel[dt.Rows.Count];
            // The Between range above includes both ends. Convert.ToDateTime parses d1 and d2 with
            // the current culture and throws FormatException on text it cannot parse. A d2 with no
            // time part means midnight, so sales later that day with a time component are left
            // out.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                XiaoshoubiaoModel xsb = ToXiaoshoubiaoModel(dt.Rows[i]);
                Axiaoshoubiao[i] = xsb;
            }
            return Axiaoshoubiao;

        }
        #endregion

        //获得销售表所有数据
        #region public XiaoshoubiaoModel[] ListAll()

        /// <summary>
        /// 获得销售表所有数据
        /// </summary>
        /// <returns>销售表数据数组</returns>
        public XiaoshoubiaoModel[] ListAll()
        {
           
            //将使用SqlHelper的ExecuteDataTable方法执行指定的OleDb的命令，并将执行结果返回为一个DataTable
            //参数一:执行的命名，参数二:执行SQL命名的参数值列表
            DataTable dt = SqlHelper.ExecuteDataTable("select * from xiaoshoubiao");

            //将DataTable中的每一行，都使用ToXiaoshoubiaoModel方法转换为XiaoshoubiaoModel对象
            //然后将这些转换出来的XiaoshoubiaoModel对象存储到一个XiaoshoubiaoModel数组
            XiaoshoubiaoModel[] Axiaoshoubiaos = new XiaoshoubiaoModel[dt.Rows.Count];
            // An empty table gives an empty array. Row order is whatever the database returns, as
            // there is no ORDER BY.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                XiaoshoubiaoModel xsb = ToXiaoshoubiaoModel(dt.Rows[i]);
                Axiaoshoubiaos[i] = xsb;
            }



            return Axiaoshoubiaos;
        }

        #endregion

        #region public void DeleteById(int id)

        /// <summary>
        /// 根据ID删除销售记录
        /// </summary>
        /// <param name="id">销售记录编号，主键</param>
        public void DeleteById(int id)
        {
            // A missing Id deletes nothing and is not reported.
            string sql = "Delete from xiaoshoubiao where Id=@Id";

            SqlHelper.ExecuteNonQuery(sql, new OleDbParameter("@Id", id));

        }

        #endregion

        #region public void DeleteAll()

        /// <summary>
        /// 删除销售表全部数据
        /// </summary>
        public void DeleteAll()
        {
            // Clears the whole table, so TongjiDAL.Spsxstj returns 0 afterwards.
            string sql = "Delete from xiaoshoubiao";

            SqlHelper.ExecuteNonQuery(sql);
        }

        #endregion




        }
}
