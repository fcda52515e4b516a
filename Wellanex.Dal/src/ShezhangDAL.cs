/*
 * Reads and writes the shezhang table through SqlHelper, turning each returned DataRow into a
 * ShezhangModel with ToShezhangModel. Reads come in four shapes: the whole table, one row by Id,
 * rows with an exact status value, and LIKE matches on shezhangren or shezhangdanwei. New rows
 * always start with the status 未结帐, which Insert writes as a literal. Only Update can change that
 * status afterwards, and ListAllSzzt is how callers find rows by it. The class keeps no state
 * between calls.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Wellanex.Model;

namespace Wellanex.Dal
{
    public class ShezhangDAL
    {
        //将数据表的DataRow转换为ShezhangModel对象
        //DataRow表示的是一条记录，社长表的一条记录对应一个ShezhangModel对象
        public ShezhangModel ToShezhangModel(DataRow row)
        {
            // Direct casts mean every column must be non-null and of exactly the cast type.
            // shezhangjine in particular must come back as a 32-bit integer, so a currency or
            // double column would throw InvalidCastException here, even though
            // TongjiDAL.Shezhangjine reads the same column through a string conversion.
            ShezhangModel shezhang = new ShezhangModel();
            shezhang.Id = (int)row["Id"];
            shezhang.shezhangriqi = (DateTime)row["shezhangriqi"];
            shezhang.shezhangdanwei = (string)row["shezhangdanwei"];
            shezhang.shezhangxiangmu = (string)row["shezhangxiangmu"];
            shezhang.shezhangren = (string)row["shezhangren"];
            shezhang.shezhangjine = (int)row["shezhangjine"];
            shezhang.shezhangzhuangtai = (string)row["shezhangzhuangtai"];
            shezhang.shezhangbeizhu = (string)row["shezhangbeizhu"];
         
            return shezhang;
        }


        //获得所有表数据
        #region public ShezhangModel[] ListAll()

        /// <summary>
        /// 获得所有表数据
        /// </summary>
        /// <returns>表数据数组</returns>
        public ShezhangModel[] ListAll()
        {


            //将使用SqlHelper的ExecuteDataTable方法执行指定的OleDb的命令，并将执行结果返回为一个DataTable
            //参数一:执行的命名，参数二:执行SQL命名的参数值列表
            DataTable dt = SqlHelper.ExecuteDataTable("select * from shezhang");

            //将DataTable中的每一行，都使用ToShezhangModel方法转换为ShezhangModel对象
            //然后将这些转换出来的ShezhangModel对象存储到一个ShezhangModel数组
            ShezhangModel[] shezhangs = new ShezhangModel[dt.Rows.Count];
            // The array is sized from the row count first, so it has one slot per row and is
            // empty, not null, when the table is empty.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ShezhangModel shezhang = ToShezhangModel(dt.Rows[i]);
                shezhangs[i] = shezhang;
            }



            return shezhangs;
        }

        #endregion

        //查询所有单位付款状态的社长表（未结帐）
        #region public ShezhangModel[] ListAllSzzt(string shezhangzhuangtai)

        public ShezhangModel[] ListAllSzzt(string shezhangzhuangtai)
        {

            //构造一个sql执行语句
            string sql = "select * from shezhang where shezhangzhuangtai=@shezhangzhuangtai";
            //将使用SqlHelper的ExecuteDataTable方法执行指定的OleDb的命令，
            //并将执行结果返回为一个DataTable
            //参数一:执行的命名，参数二:执行SQL命名的参数值列表
            DataTable dt = SqlHelper.ExecuteDataTable(sql, new OleDbParameter("@shezhangzhuangtai", shezhangzhuangtai));

            //将DataTable中的每一行，都使用ToShezhangModel方法转换为ShezhangModel对象
            //然后将这些转换出来的ShezhangModel对象存储到一个ShezhangModel数组
            ShezhangModel[] shezhangs = new ShezhangModel[dt.Rows.Count];
            // The filter above uses = rather than LIKE, so shezhangzhuangtai must match the stored
            // status exactly, such as the 未结帐 text that Insert writes.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ShezhangModel shezhang = ToShezhangModel(dt.Rows[i]);
                shezhangs[i] = shezhang;
            }
            return shezhangs;
        }

        #endregion

        //根据ID获得对应的社长表对象
        #region public ShezhangModel GetById(int id)

        /// <summary>
        /// 根据ID获得对应的表对象
        /// </summary>
        /// <param name="id">编号，主键</param>
        /// <returns></returns>
        public ShezhangModel GetById(int id)
        {
            //构造一个Sql执行语句
            string sql = "select * from shezhang where Id=@Id";

            //将使用SqlHelper的ExecuteDataTable方法执行指定的OleDb的命令，并将执行结果返回为一个DataTable
            //参数一:执行的命名，参数二:执行SQL命名的参数值列表

            DataTable dt = SqlHelper.ExecuteDataTable(sql, new OleDbParameter("@Id", id));


            // A missing Id yields null instead of an exception, so callers must test the result
            // before use.
            if (dt.Rows.Count <= 0) //如果数据表中没有对应的记录，则返回空
            {
                return null;
            }
            else if (dt.Rows.Count == 1) //如果数据表中有一条记录，则将该记录转换为一个ShezhangModel对象并返回
            {
                return ToShezhangModel(dt.Rows[0]);
            }
            else//异常处理
            {
                // Thrown only when more than one row carries the same Id. The Exception has no
                // message text.
                throw new Exception();
            }

        }

        #endregion

        /// <summary>
        /// Filters on shezhangren with LIKE. jsr is passed unchanged, so callers who want partial
        /// matches must include the wildcard characters themselves.
        /// </summary>
        public ShezhangModel[] GetByGsm(string jsr)
        {


            //构造一个sql执行语句
            string sql = "select * from shezhang where shezhangren like @shezhangren";
            //将使用SqlHelper的ExecuteDataTable方法执行指定的OleDb的命令，
            //并将执行结果返回为一个DataTable
            //参数一:执行的命名，参数二:执行SQL命名的参数值列表
            DataTable dt = SqlHelper.ExecuteDataTable(sql, new OleDbParameter("@shezhangren", jsr));

            //将DataTable中的每一行，都使用ToShezhangModel方法转换为ShezhangModel对象
            //然后将这些转换出来的ShezhangModel对象存储到一个ShezhangModel数组
            ShezhangModel[] shezhangs = new ShezhangModel[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ShezhangModel shezhang = ToShezhangModel(dt.Rows[i]);
                shezhangs[i] = shezhang;
            }
            return shezhangs;

        }

        //添加社长表
        #region public void Insert(ShezhangModel shezhang)

        /// <summary>
        /// 添加社长表，状态为未结帐
        /// </summary>
        /// <param name="shezhang">新纪录的数据</param>
        public void Insert(ShezhangModel shezhang)
        {
            // The status column is filled with the literal 未结帐 instead of a parameter, so
            // shezhang.shezhangzhuangtai is ignored on insert. Id is also left out, so the
            // database assigns it.
            string sql = @"INSERT INTO shezhang
                 (shezhangriqi, shezhangdanwei, shezhangxiangmu, shezhangren, shezhangjine,shezhangzhuangtai, shezhangbeizhu)
        VALUES   (@shezhangriqi,@shezhangdanwei,@shezhangxiangmu,@shezhangren,@shezhangjine,'未结帐',@shezhangbeizhu)";
            
           

                // The column list names seven columns but has only six placeholders. The status
                // literal sits between @shezhangjine and @shezhangbeizhu and takes no parameter,
                // so these six positionally bound values still line up with their columns.
                SqlHelper.ExecuteNonQuery(sql,
                new OleDbParameter("@shezhangriqi", shezhang.shezhangriqi), new OleDbParameter("@shezhangdanwei", shezhang.shezhangdanwei),
                new OleDbParameter("@shezhangxiangmu", shezhang.shezhangxiangmu), new OleDbParameter("@shezhangren", shezhang.shezhangren), new OleDbParameter("@shezhangjine", shezhang.shezhangjine),
               new OleDbParameter("@shezhangbeizhu",shezhang.shezhangbeizhu));
            

           
        }

        #endregion



        //修改社长表 
        #region public void Update(ShezhangModel shezhang)

        /// <summary>
        /// 修改社长表 
        /// </summary>
        /// <param name="shezhang">已修改后的社长表数据</param>
        public void Update(ShezhangModel shezhang)
        {

            // Unlike Insert, this writes shezhangzhuangtai from the model, so it is the path for
            // changing a record's status. Every other column is overwritten too, so callers should
            // load the row with GetById and change it, rather than build a partial model.
            string sql = @"UPDATE  shezhang SET 
            shezhangriqi =@shezhangriqi, shezhangdanwei =@shezhangdanwei, shezhangxiangmu =@shezhangxiangmu,
            shezhangren =@shezhangren, shezhangjine =@shezhangjine, shezhangzhuangtai=@shezhangzhuangtai,shezhangbeizhu =@shezhangbeizhu
                            WHERE   (Id = @Id)";


            // OleDb binds by position, so the eight parameters follow the placeholder order in the
            // SQL, with @Id last for the WHERE clause.
            SqlHelper.ExecuteNonQuery(sql,
                 new OleDbParameter("@shezhangriqi", shezhang.shezhangriqi), new OleDbParameter("@shezhangdanwei", shezhang.shezhangdanwei),
                new OleDbParameter("@shezhangxiangmu", shezhang.shezhangxiangmu), new OleDbParameter("@shezhangren", shezhang.shezhangren), new OleDbParameter("@shezhangjine", shezhang.shezhangjine),
                new OleDbParameter("@shezhangzhuangtai", shezhang.shezhangzhuangtai), new OleDbParameter("@shezhangbeizhu", shezhang.shezhangbeizhu),
                new OleDbParameter("@Id", shezhang.Id));
        }


        #endregion


        //根据ID删除社长对象
        #region public void DeleteById(int id)

        /// <summary>
        /// 根据ID删除社长对象
        /// </summary>
        /// <param name="id">社长编号，主键</param>
        public void DeleteById(int id)
        {
            string sql = "Delete from shezhang where Id=@Id";

                // An Id with no matching row deletes nothing, and the affected-row count is not
                // checked.
                SqlHelper.ExecuteNonQuery(sql, new OleDbParameter("@Id", id));
            
        }

        #endregion

        #region public void DeleteAll()

        /// <summary>
        /// 删除社长表全部数据
        /// </summary>
        public void DeleteAll()
        {
            // With no WHERE clause, this removes every row regardless of shezhangzhuangtai.
            string sql = "Delete from shezhang";

            SqlHelper.ExecuteNonQuery(sql);
        }

        #endregion

        //查询社长单位
        #region public ShezhangModel[] ListAllSzdw(string szdw)

        public ShezhangModel[] ListAllSzdw(string szdw)
        {

            //构造一个sql执行语句
            string sql = "select * from shezhang where shezhangdanwei like @shezhangdanwei";
            //将使用SqlHelper的ExecuteDataTable方法执行指定的OleDb的命令，
            //并将执行结果返回为一个DataTable
            //参数一:执行的命名，参数二:执行SQL命名的参数值列表
            DataTable dt = SqlHelper.ExecuteDataTable(sql, new OleDbParameter("@shezhangdanwei", szdw));

            //将DataTable中的每一行，都使用ToShezhangModel方法转换为ShezhangModel对象
            //然后将这些转换出来的ShezhangModel对象存储到一个ShezhangModel数组
            ShezhangModel[] shezhangs = new ShezhangModel[dt.Rows.Count];
            // szdw is the LIKE pattern for shezhangdanwei and is passed unchanged, so callers add
            // any wildcards needed for partial matches.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ShezhangModel shezhang = ToShezhangModel(dt.Rows[i]);
                shezhangs[i] = shezhang;
            }
            return shezhangs;

        }

        #endregion




    }
}
