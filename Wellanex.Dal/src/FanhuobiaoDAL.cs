/*
 * Maps rows of the fanhuobiao table to FanhuobiaoModel objects and back through SqlHelper, which
 * runs each statement and hands SELECT results back as a DataTable. Every read path (ListAll,
 * GetById, GetByGsm) passes each DataRow through ToFanhuobiaoModel, so a column rename or type
 * change there affects all of them. The class holds no state, so its methods can be called in any
 * order and each one is a separate round trip to the database.
 */
using System;
using System.Data.OleDb;
using System.Data;
using Wellanex.Model;

namespace Wellanex.Dal
{
    public class FanhuobiaoDAL
    {
        //将数据表的DataRow转换为FanhuobiaoModel对象
        //DataRow表示的是一条记录，返回表的一条记录对应一个FanhuobiaoModel对象
        public FanhuobiaoModel ToFanhuobiaoModel(DataRow row)
        {
            // Each column is unboxed with a direct cast, so the stored value must be exactly that
            // CLR type. A DBNull in any column, or a value of another type such as a short in Id
            // or a number in a text column, throws InvalidCastException instead of giving a
            // default.
            FanhuobiaoModel fhb = new FanhuobiaoModel();
            fhb.Id = (int)row["Id"];
            fhb.fanhuoriqi = (DateTime)row["fanhuoriqi"] ;
            fhb.jiehuogongsi = (string)row["jiehuogongsi"];
            fhb.jiehuoren = (string)row["jiehuoren"];
            fhb.jiehuodianhua = (string)row["jiehuodianhua"];
            fhb.jiehuodizhi = (string)row["jiehuodizhi"];
            fhb.fahuogongsi = (string)row["fahuogongsi"];
            fhb.fahuoren = (string)row["fahuoren"];
            fhb.fahuorendizhi = (string)row["fahuorendizhi"];
            // The column and property name fahuorendianhuo appears here and in Insert and Update,
            // so all three places must keep the same spelling.
            fhb.fahuorendianhuo = (string)row["fahuorendianhuo"];
            fhb.fahuobeizhu = (string)row["fahuobeizhu"];

            return fhb;
        }



        //获得所有的返回表数据
        #region public FanhuobiaoModel[] ListAll()

        /// <summary>
        /// 获得所有的返回表数据
        /// </summary>
        /// <returns>返回表数据数组</returns>
        public FanhuobiaoModel[] ListAll()
        {
            //将使用SqlHelper的ExecuteDataTable方法执行指定的OleDb的命令，并将执行结果返回为一个DataTable
            //参数一:执行的命名，参数二:执行SQL命名的参数值列表
            DataTable dt = SqlHelper.ExecuteDataTable("select * from fanhuobiao");

            //将DataTable中的每一行，都使用ToFanhuobiaoModel方法转换为FanhuobiaoModel对象
            //然后将这些转换出来的FanhuobiaoModel对象存储到一个FanhuobiaoModel数组
            FanhuobiaoModel[] Afanhuobiaos = new FanhuobiaoModel[dt.Rows.Count];
            // Rows are copied in DataTable order, which is whatever order the database returned,
            // since the query has no ORDER BY. An empty table gives a zero-length array, not null.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                FanhuobiaoModel fhb = ToFanhuobiaoModel(dt.Rows[i]);
                Afanhuobiaos[i] = fhb;
            }



            return Afanhuobiaos;
        }

        #endregion


        //根据ID获得对应的返回表对象
        #region public FanhuobiaoModel GetById(int id)

        /// <summary>
        /// 根据ID获得对应的返回表对象
        /// </summary>
        /// <param name="id">编号，主键</param>
        /// <returns></returns>
        public FanhuobiaoModel GetById(int id)
        {
            //构造一个Sql执行语句
            string sql = "select * from fanhuobiao where Id=@Id";

            //将使用SqlHelper的ExecuteDataTable方法执行指定的OleDb的命令，并将执行结果返回为一个DataTable
            //参数一:执行的命名，参数二:执行SQL命名的参数值列表

            DataTable dt = SqlHelper.ExecuteDataTable(sql, new OleDbParameter("@Id", id));


            // A missing Id is reported by returning null rather than by throwing, so callers must
            // check the result before using it.
            if (dt.Rows.Count <= 0) //如果数据表中没有对应的记录，则返回空
            {
                return null;
            }
            else if (dt.Rows.Count == 1) //如果数据表中有一条记录，则将该记录转换为一个FanhuobiaoModel对象并返回
            {
                return ToFanhuobiaoModel(dt.Rows[0]);
            }
            else//异常处理
            {
                // Reached only when Id is not unique in the table. The bare Exception carries no
                // message text.
                throw new Exception();
            }

        }

        #endregion

        /// <summary>
        /// Matches jiehuogongsi with LIKE but passes gsm unchanged, so any wildcard characters must
        /// already be in the argument. Without them, only rows whose value equals gsm under the
        /// database's comparison rules are returned.
        /// </summary>
        public FanhuobiaoModel[] GetByGsm(string gsm)
        {


            //构造一个sql执行语句
            string sql = "select * from fanhuobiao where jiehuogongsi like @jiehuogongsi";
            //将使用SqlHelper的ExecuteDataTable方法执行指定的OleDb的命令，
            //并将执行结果返回为一个DataTable
            //参数一:执行的命名，参数二:执行SQL命名的参数值列表
            DataTable dt = SqlHelper.ExecuteDataTable(sql, new OleDbParameter("@jiehuogongsi", gsm));

            //将DataTable中的每一行，都使用ToFanhuobiaoModel方法转换为FanhuobiaoModel对象
            //然后将这些转换出来的FanhuobiaoModel对象存储到一个FanhuobiaoModel数组
            FanhuobiaoModel[] afanhuobiaos = new FanhuobiaoModel[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                FanhuobiaoModel fhb = ToFanhuobiaoModel(dt.Rows[i]);
                afanhuobiaos[i] = fhb;
            }
            return afanhuobiaos;

        }

        //添加返回表
        #region public void Insert(FanhuobiaoModel fhb)

        /// <summary>
        /// 添加返回表
        /// </summary>
        /// <param name="fhb">新纪录的数据</param>
        public void Insert(FanhuobiaoModel fhb)
        {
            // Id is left out of the column list and fhb.Id is not read, so the new row's Id is
            // whatever the database assigns.
            string sql = @"INSERT INTO fanhuobiao
                 (fanhuoriqi, jiehuogongsi, jiehuoren, jiehuodianhua, jiehuodizhi, fahuogongsi, fahuoren, fahuorendizhi, fahuorendianhuo, 
                fahuobeizhu)
                VALUES   (@fanhuoriqi, @jiehuogongsi, @jiehuoren, @jiehuodianhua, @jiehuodizhi, @fahuogongsi, @fahuoren, @fahuorendizhi, @fahuorendianhuo, 
                @fahuobeizhu)";

            // OleDb binds parameters by position, not by name, so these ten must stay in the same
            // order as the placeholders in the VALUES list above.
            SqlHelper.ExecuteNonQuery(sql,
                new OleDbParameter("@fanhuoriqi", fhb.fanhuoriqi), new OleDbParameter("@jiehuogongsi", fhb.jiehuogongsi),
                new OleDbParameter("@jiehuoren", fhb.jiehuoren), new OleDbParameter("@jiehuodianhua", fhb.jiehuodianhua), new OleDbParameter("@jiehuodizhi", fhb.jiehuodizhi),
                new OleDbParameter("@fahuogongsi", fhb.fahuogongsi), new OleDbParameter("@fahuoren", fhb.fahuoren), new OleDbParameter("@fahuorendizhi", fhb.fahuorendizhi), new OleDbParameter("@fahuorendianhuo", fhb.fahuorendianhuo),
                new OleDbParameter("@fahuobeizhu", fhb.fahuobeizhu));




        }

        #endregion



        //修改返回表 
        #region public void Update(FanhuobiaoModel fhb)

        /// <summary>
        /// 修改返回表 
        /// </summary>
        /// <param name="fhb">已修改后的返回表数据</param>
        public void Update(FanhuobiaoModel fhb)
        {

            // Every column except Id is overwritten, so fhb must carry all current values, not
            // just the changed ones. No affected-row count is checked, so an Id that matches no
            // row goes unnoticed here.
            string sql = @"UPDATE  fanhuobiao SET 
             fanhuoriqi =@fanhuoriqi, jiehuogongsi =@jiehuogongsi, jiehuoren =@jiehuoren, jiehuodianhua =@jiehuodianhua, jiehuodizhi =@jiehuodizhi, fahuogongsi =@fahuogongsi, fahuoren =@fahuoren, fahuorendizhi =@fahuorendizhi, 
                fahuorendianhuo =@fahuorendianhuo, fahuobeizhu =@fahuobeizhu
                            WHERE   (Id = @Id)";

            // @Id is passed last because it is the last placeholder in the statement. With
            // positional binding, moving it earlier would shift every value into the wrong column.
            SqlHelper.ExecuteNonQuery(sql,
                 new OleDbParameter("@fanhuoriqi", fhb.fanhuoriqi), new OleDbParameter("@jiehuogongsi", fhb.jiehuogongsi),
                new OleDbParameter("@jiehuoren", fhb.jiehuoren), new OleDbParameter("@jiehuodianhua", fhb.jiehuodianhua), new OleDbParameter("@jiehuodizhi", fhb.jiehuodizhi),
                new OleDbParameter("@fahuogongsi", fhb.fahuogongsi), new OleDbParameter("@fahuoren", fhb.fahuoren), new OleDbParameter("@fahuorendizhi", fhb.fahuorendizhi), new OleDbParameter("@fahuorendianhuo", fhb.fahuorendianhuo),
                new OleDbParameter("@fahuobeizhu", fhb.fahuobeizhu), new OleDbParameter("@Id", fhb.Id));
        }


        #endregion


        //根据ID删除返回表对象
        #region public void DeleteById(int id)

        /// <summary>
        /// 根据ID删除返回表对象
        /// </summary>
        /// <param name="id">返回表编号，主键</param>
        public void DeleteById(int id)
        {
            string sql = "Delete from fanhuobiao where Id=@Id";

                SqlHelper.ExecuteNonQuery(sql, new OleDbParameter("@Id", id));
            
        }

        #endregion

        #region public void DeleteAll()

        /// <summary>
        /// 删除全部返回表数据
        /// </summary>
        public void DeleteAll()
        {
            // With no WHERE clause, this removes every row in fanhuobiao in one statement.
            string sql = "Delete from fanhuobiao";

            SqlHelper.ExecuteNonQuery(sql);
        }

        #endregion




           

    }
}
