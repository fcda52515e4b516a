/*
 * Provides data access for the shangpinxinxi table. Every read builds its objects through
 * ToShangpinxinxiModel, so all lookups share its column-type rules. The array-returning reads
 * differ only in their WHERE clause, while the single-row reads return null for no match and throw
 * when a key matches more than one row. Writes are parameterized statements whose parameter order
 * mirrors the placeholder order in the SQL. Shangpinbianma serves as a second key: GetBySpbm reads
 * by it and the two-argument Update writes stock by it.
 */
using System;
using System.Data;
using Wellanex.Model;
using Wellanex.Dal;
using System.Data.OleDb;

namespace Wellanex.Dal
{
   public class ShangpinxinxiDAL
    {
       /// <summary>
       /// Prices are unboxed as Decimal and the stock and alert figures as Double. Any column
       /// holding NULL or a different type makes its cast throw InvalidCastException, which fails
       /// the whole list being built.
       /// </summary>
       public ShangpinxinxiModel ToShangpinxinxiModel(DataRow row)
       {
           ShangpinxinxiModel mod = new ShangpinxinxiModel();
           mod.Id = (Int32)row["Id"];
           //请注意实际拿到的是什么类型的数据！
           mod.Shangpinbianma = (String)row["Shangpinbianma"];
           mod.Shangpinmingcheng = (String)row["Shangpinmingcheng"];
           mod.Shangpindanwei = (String)row["Shangpindanwei"];
           mod.Shangpinguige = (String)row["Shangpinguige"];
           mod.Shangpinxinghao = (String)row["Shangpinxinghao"];
           mod.Shangpinjinjia = (Decimal)row["Shangpinjinjia"];
           mod.Shangpinshoujia = (Decimal)row["Shangpinshoujia"];
           mod.Shangpinshuliang =(Double)row["Shangpinshuliang"]; 
           mod.Shangpinbaojing = (Double)row["Shangpinbaojing"];
           mod.Shangpinbeizhu = (String)row["Shangpinbeizhu"];
           return mod;

       }
       public ShangpinxinxiModel[] ListAll()
       {
           String sql = "select * from shangpinxinxi";
           DataTable dataTable = SqlHelper.ExecuteDataTable(sql);
           //new一个ShangpinxinxiModel数组
           ShangpinxinxiModel[] n = new ShangpinxinxiModel[dataTable.Rows.Count];
           for (int i = 0; i < dataTable.Rows.Count; i++)
           {
               ShangpinxinxiModel mod = ToShangpinxinxiModel(dataTable.Rows[i]);
               n[i] = mod;
           }
           return n;//每行商品信息
       }
        public ShangpinxinxiModel[] GetByYjh()
        {
            // Selects products whose stock has fallen to or below their alert level. Example:
            // quantity 3 with alert 5 is returned, and 5 with 5 is returned because of the
            // equality, but 6 with 5 is not. A row with NULL in either column fails the comparison
            // and is left out.
            String sql = "select * from shangpinxinxi where Shangpinshuliang<=Shangpinbaojing";
            DataTable dataTable = SqlHelper.ExecuteDataTable(sql);
            //new一个ShangpinxinxiModel数组
            ShangpinxinxiModel[] n = new ShangpinxinxiModel[dataTable.Rows.Count];
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                ShangpinxinxiModel mod = ToShangpinxinxiModel(dataTable.Rows[i]);
                n[i] = mod;
            }
            return n;//每行商品信息
        }
        public ShangpinxinxiModel GetById(int id)
        {
            String sql = "select * from shangpinxinxi where Id=@Id";
            DataTable dataTable = SqlHelper.ExecuteDataTable(sql,
                new OleDbParameter("@Id", id));

            // No match gives null and one match gives the model. More than one row with this Id
            // throws a bare Exception.
            if (dataTable.Rows.Count <= 0)
            {
                return null;
            }
            else if (dataTable.Rows.Count == 1)
            {
                return ToShangpinxinxiModel(dataTable.Rows[0]);
            }
            throw new Exception();
        }
        public ShangpinxinxiModel[] GetByGsm(String spmch)
        {
            // spmch is passed to LIKE unchanged, so callers must add any wildcards; plain text
            // matches only names equal to it.
            String sql = "select * from shangpinxinxi where Shangpinmingcheng like @Shangpinmingcheng";
            DataTable dataTable = SqlHelper.ExecuteDataTable(sql,
                new OleDbParameter("@Shangpinmingcheng", spmch));

            ShangpinxinxiModel[] dy = new ShangpinxinxiModel[dataTable.Rows.Count];
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                ShangpinxinxiModel mod = ToShangpinxinxiModel(dataTable.Rows[i]);
                dy[i] = mod;

            }
            return dy;

        }
        public void Insert(ShangpinxinxiModel spxx)
       {
           String sql = @"INSERT INTO shangpinxinxi
                (Shangpinbianma, Shangpinmingcheng, Shangpindanwei, Shangpinguige, Shangpinxinghao, Shangpinjinjia, 
                Shangpinshoujia, Shangpinshuliang, Shangpinbaojing, Shangpinbeizhu)
                VALUES   (@Shangpinbianma, @Shangpinmingcheng, @Shangpindanwei, @Shangpinguige, @Shangpinxinghao, @Shangpinjinjia, 
                @Shangpinshoujia, @Shangpinshuliang, @Shangpinbaojing, @Shangpinbeizhu)";
           // Id is left out of the column list. The ten values are passed in the same order as the
           // VALUES placeholders because OleDb binds by position.
           SqlHelper.ExecuteNonQuery(sql,
               new OleDbParameter("@Shangpinbianma", spxx.Shangpinbianma),
               new OleDbParameter("@Shangpinmingcheng",spxx.Shangpinmingcheng),
               new OleDbParameter("@Shangpindanwei", spxx.Shangpindanwei),
               new OleDbParameter("@Shangpinguige",spxx.Shangpinguige),
               new OleDbParameter("@Shangpinxinghao",spxx.Shangpinxinghao),
               new OleDbParameter("@Shangpinjinjia",spxx.Shangpinjinjia),
               new OleDbParameter("@Shangpinshoujia", spxx.Shangpinshoujia),
               new OleDbParameter("@Shangpinshuliang",spxx.Shangpinshuliang),
               new OleDbParameter("@Shangpinbaojing", spxx.Shangpinbaojing),
               new OleDbParameter("@Shangpinbeizhu",spxx.Shangpinbeizhu));


       }
       public void Update(ShangpinxinxiModel spxx)
       {
           String sql = @"UPDATE  shangpinxinxi SET 
              Shangpinbianma =@Shangpinbianma, Shangpinmingcheng =@Shangpinmingcheng, Shangpindanwei =@Shangpindanwei, Shangpinguige =@Shangpinguige, Shangpinxinghao =@Shangpinxinghao, Shangpinjinjia =@Shangpinjinjia, 
                Shangpinshoujia =@Shangpinshoujia, Shangpinshuliang =@Shangpinshuliang, Shangpinbaojing =@Shangpinbaojing, Shangpinbeizhu =@Shangpinbeizhu
                            WHERE   (Id = @Id)";
           // All ten columns are overwritten from spxx, so fields the caller left unset are
           // written too. @Id comes last because WHERE follows SET.
           SqlHelper.ExecuteNonQuery(sql,
               new OleDbParameter("@Shangpinbianma", spxx.Shangpinbianma),
               new OleDbParameter("@Shangpinmingcheng", spxx.Shangpinmingcheng),
               new OleDbParameter("@Shangpindanwei", spxx.Shangpindanwei),
               new OleDbParameter("@Shangpinguige", spxx.Shangpinguige),
               new OleDbParameter("@Shangpinxinghao", spxx.Shangpinxinghao),
               new OleDbParameter("@Shangpinjinjia", spxx.Shangpinjinjia),
               new OleDbParameter("@Shangpinshoujia", spxx.Shangpinshoujia),
               new OleDbParameter("@Shangpinshuliang", spxx.Shangpinshuliang),
               new OleDbParameter("@Shangpinbaojing", spxx.Shangpinbaojing),
               new OleDbParameter("@Shangpinbeizhu", spxx.Shangpinbeizhu),
               new OleDbParameter("@Id", spxx.Id));


       }
       /// <summary>
       /// This overload replaces the stored stock rather than adjusting it: spsl becomes
       /// Shangpinshuliang for every row whose Shangpinbianma equals spbm. Example: stock 8 and
       /// spsl 3 leaves 3, not 11 or 5. An unknown code updates no rows, and every row sharing a
       /// duplicated code is set.
       /// </summary>
       public void Update(Double spsl, string spbm)
       {
           String sql = @"UPDATE  shangpinxinxi
                SET Shangpinshuliang =@Shangpinshuliang WHERE 
                (Shangpinbianma = @Shangpinbianma)";
           // spsl must come before spbm here because the SET placeholder comes before the WHERE
           // one in the text.
           SqlHelper.ExecuteNonQuery(sql,
               new OleDbParameter("@Shangpinshuliang", spsl),
               new OleDbParameter("@Shangpinbianma", spbm));


       }
       public void DeleteById(int id)
       {
           String sql = "Delete from shangpinxinxi where Id=@Id";
           SqlHelper.ExecuteNonQuery(sql, new OleDbParameter("@Id", id));

       }
       public ShangpinxinxiModel GetBySpbm(String spbm) 
       {
           String sql = "select * from shangpinxinxi where Shangpinbianma=@Shangpinbianma";
           DataTable dataTable = SqlHelper.ExecuteDataTable(sql,
               new OleDbParameter("@Shangpinbianma", spbm));
           // Follows the same null, one-row or throw rule as GetById. A product code shared by two
           // rows makes this lookup throw, even though the two-argument Update accepts such a
           // code.
           if (dataTable.Rows.Count <= 0)
           {
               return null;
           }
           else if (dataTable.Rows.Count == 1)
           {
               return ToShangpinxinxiModel(dataTable.Rows[0]);
           }
           throw new Exception();

       }
        public void DeleteAll()
        {
            // Empties the whole product table with no filter.
            SqlHelper.ExecuteNonQuery("Delete from shangpinxinxi");
        }

    }
}
