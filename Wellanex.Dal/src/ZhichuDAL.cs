/*
 * Keeps the rows of the zhichu table, each with a date Rq, a text Xm and an amount Jine, mapped to
 * ZhichuModel by ToZhichuModel. SqlHelper runs each statement. Reads return the whole table, one
 * row by Id, or the rows whose Rq falls in a date range, and writes insert, update or delete rows.
 * TongjiDAL.Qtzc sums the same Jine column.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Wellanex.Model;


namespace Wellanex.Dal
{
    public class ZhichuDAL
    {
        public ZhichuModel ToZhichuModel(DataRow row)
        {
            // The casts are exact: Rq must be a non-null date and Jine must come back as a double.
            // A currency or decimal column, or any NULL, throws InvalidCastException.
            ZhichuModel cm = new ZhichuModel();
            cm.Id = (int)row["Id"];
            cm.Rq = (DateTime)row["Rq"];
            cm.Xm = (string)row["Xm"];
            cm.Jine = (double)row["Jine"];



            return cm;
        }

        //获得所有支出表数据
        #region public ZhichuModel[] ListAll()

        public ZhichuModel[] ListAll()
        {
            //将使用SqlHelper的ExecuteDataTable方法执行指定的OleDb的命令，并将执行结果返回为一个DataTable
            //参数一:执行的命名，参数二:执行SQL命名的参数值列表

            DataTable dt = SqlHelper.ExecuteDataTable("select * from zhichu");

            //将DataTable中的每一行，都使用ToZhichuModel方法转换为ZhichuModel对象
            //然后将这些转换出来的ZhichuModel对象存储到一个ZhichuModel数组

            ZhichuModel[] zhichums = new ZhichuModel[dt.Rows.Count];
            // Each row gets one array slot, filled in table order, and an empty table returns an
            // empty array.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ZhichuModel cm = ToZhichuModel(dt.Rows[i]);
                zhichums[i] = cm;
            }

            return zhichums;
        }

        #endregion


        #region public  ZhichuModel GetById(int id)
        /// <summary>
        /// 根据ID获得对应的支出
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ZhichuModel GetById(int id)
        {
            //构造一个Sql执行语句
            string sql = "select * from zhichu where Id=@Id";

            //将使用SqlHelper的ExecuteDataTable方法执行指定的OleDb的命令，并将执行结果返回为一个DataTable
            //参数一:执行的命名，参数二:执行SQL命名的参数值列表

            DataTable dt = SqlHelper.ExecuteDataTable(sql, new OleDbParameter("@Id", id));


            // A null result signals that no row has this Id, so callers must test for it before
            // use.
            if (dt.Rows.Count <= 0) //如果数据表中没有对应的记录，则返回空
            {
                return null;
            }
            else if (dt.Rows.Count == 1) //如果数据表中有一条记录，则将该记录转换为一个ZhichuModel对象并返回
            {
                return ToZhichuModel(dt.Rows[0]);
            }
            else//异常处理
            {
                // Reached only when an Id is duplicated in zhichu. The Exception has no message
                // text.
                throw new Exception();
            }

        }


        #endregion


        #region public void Insert(ZhichuModel zc)

        /// <summary>
        /// 添加支出信息
        /// </summary>
        /// <param name="zc"></param>
        public void Insert(ZhichuModel zc)
        {
            // Id is left out, so the database assigns it, and zc.Id is not read.
            string sql = @"INSERT INTO zhichu
                (Rq, Xm, Jine)
                VALUES   (@Rq, @Xm, @Jine)";

            // OleDb binds by position, so @Rq, @Xm and @Jine must stay in the order of the VALUES
            // list.
            SqlHelper.ExecuteNonQuery(sql, 
                new OleDbParameter("@Rq", zc.Rq),                 
                new OleDbParameter("@Xm", zc.Xm),
                new OleDbParameter("@Jine", zc.Jine)
                                           );

          
        }

        #endregion

        #region public void Update(ZhichuModel zc)

        /// <summary>
        /// 修改支出信息
        /// </summary>
        /// <param name="zc"></param>
        public void Update(ZhichuModel zc)
        {

            // Rq, Xm and Jine are overwritten together, so zc must hold every current value. An
            // unknown Id changes nothing.
            string sql = @"UPDATE  zhichu SET 
             Rq = @Rq, Xm =@Xm, 
                Jine = @Jine
                 WHERE   (Id = @Id)";

            // @Id goes last to line up with the WHERE placeholder, since OleDb ignores parameter
            // names.
            SqlHelper.ExecuteNonQuery(sql, 
                new OleDbParameter("@Rq", zc.Rq), new OleDbParameter("@Xm", zc.Xm),
                new OleDbParameter("@Jine", zc.Jine), new OleDbParameter("@Id", zc.Id));
        }


        #endregion

        #region public void DeleteById(int id)

        /// <summary>
        /// 根据Id删除支出信息
        /// </summary>
        /// <param name="id"></param>
        public void DeleteById(int id)
        {
            string sql = "Delete from zhichu where Id=@Id";

            SqlHelper.ExecuteNonQuery(sql, new OleDbParameter("@Id", id));

        }
        #endregion

        #region public void DeleteAll()

        /// <summary>
        /// 删除全部支出数据
        /// </summary>
        public void DeleteAll()
        {
            // With no WHERE clause, every zhichu row is deleted, and TongjiDAL.Qtzc then returns
            // 0.
            string sql = "Delete from zhichu";

            SqlHelper.ExecuteNonQuery(sql);
        }

        #endregion



        /// <summary>
        /// 多日期统计支出明细表
        /// </summary>
        /// <param name="d1">开始日期</param>
        /// <param name="d2">结束日期</param>
        public ZhichuModel[] ListDateAll(string d1, string d2)
        {
            //构造一个sql执行语句
            string sql = "select * from zhichu where Rq Between @d1 And @d2";
            //将使用SqlHelper的ExecuteDataTable方法执行指定的OleDb的命令，
            //并将执行结果返回为一个DataTable
            //参数一:执行的命名，参数二:执行SQL命名的参数值列表
            DataTable dt = SqlHelper.ExecuteDataTable(sql,
                new OleDbParameter("@d1", Convert.ToDateTime(d1)),
                new OleDbParameter("@d2", Convert.ToDateTime(d2)));

            //将DataTable中的每一行，都使用ToZhichuModel方法转换为ZhichuModel对象
            //然后将这些转换出来的ZhichuModel对象存储到一个ZhichuModel数组
            ZhichuModel[] zhichums = new ZhichuModel[dt.Rows.Count];
            // The Between range above includes both ends. d1 and d2 are parsed with
            // Convert.ToDateTime under the current culture. A d2 without a time part stops at
            // midnight, so if Rq holds times, later entries on that day are left out.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ZhichuModel cm = ToZhichuModel(dt.Rows[i]);
                zhichums[i] = cm;
            }
            return zhichums;

        }



    }
}
