/*
 * Maps rows of the fahuoshang table to FahuoshangModel objects and runs its basic reads and
 * writes. Each method builds SQL with OleDb parameters and passes it to SqlHelper. Reads go
 * through ExecuteDataTable, and ToFhsModel converts each returned row. Writes go through
 * ExecuteNonQuery. The class keeps no state, so its methods can be called in any order.
 */
using Wellanex.Model;
using System;
using System.Data;
using System.Linq;
using OleDb = System.Data.OleDb;

namespace Wellanex.Dal
{
    public class FahuoshangDAL
    {
        /// <summary>
        /// Copies the six columns by direct cast, so a DBNull in any of them throws
        /// InvalidCastException rather than producing a null field.
        /// </summary>
        public FahuoshangModel ToFhsModel(DataRow row)
        {
            var fhs = new FahuoshangModel();
            fhs.Id = (int)row["Id"];
            fhs.fahuoshangmingcheng = (string)row["fahuoshangmingcheng"];
            fhs.fashuoshangdizhi = (string)row["fashuoshangdizhi"];
            fhs.fahuoshangdianhua = (string)row["fahuoshangdianhua"];
            fhs.fahuoshanglianxiren = (string)row["fahuoshanglianxiren"];
            fhs.fahuoshangbeizhu = (string)row["fahuoshangbeizhu"];
            return fhs;
        }
        //找出所有的
        public FahuoshangModel[] ListAll()
        {
            string sql = "select * from fahuoshang";
            DataTable dt = SqlHelper.ExecuteDataTable(sql);
            // The array is sized to the row count, so an empty table returns an empty array, never
            // null.
            FahuoshangModel[] d = new FahuoshangModel[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                var fhs = ToFhsModel(dt.Rows[i]);
                d[i] = fhs;
            }
            return d;
        }
        //找出一个
        public FahuoshangModel  GetById(int id)
        {
            string sql = "select * from fahuoshang where Id=@Id";
            var dt = SqlHelper.ExecuteDataTable(sql,
                new OleDb.OleDbParameter("@Id",id)
                );
            // Zero rows gives null, one row gives the model, and two or more rows throw a plain
            // Exception.
            if (dt.Rows.Count<=0)
            {
                return null;
            }
            if (dt.Rows.Count == 1)
            { var fhs = ToFhsModel(dt.Rows[0]);
                return fhs;
            }
            else
            {
                throw new Exception();
            }
        }
        //模供方名称
        public FahuoshangModel[] GetByGsm(string gsm)
        {
            // The value of gsm is passed to LIKE unchanged, with no wildcards added. A caller
            // wanting a partial match must include them, as in "%abc%"; plain "abc" only matches
            // equal names.
            string sql = "select * from fahuoshang where fahuoshangmingcheng like @fahuoshangmingcheng";
            var dt = SqlHelper.ExecuteDataTable(sql,
               new OleDb.OleDbParameter("@fahuoshangmingcheng", gsm));
            FahuoshangModel[] d = new FahuoshangModel[dt.Rows.Count];
            for (int i = 0; i <dt.Rows.Count; i++)
            {
                var fhs = ToFhsModel(dt.Rows[i]);
                d[i] = fhs;
            }
            return d;
        }
        //插入
        public void Insert(FahuoshangModel fhs)
        {
            // Id is not part of the column list, so any Id set on fhs is ignored here.
            string sql = @"INSERT INTO fahuoshang
                (fahuoshangmingcheng, fashuoshangdizhi, fahuoshangdianhua, fahuoshanglianxiren, fahuoshangbeizhu)
        VALUES (@fahuoshangmingcheng, @fashuoshangdizhi, @fahuoshangdianhua, @fahuoshanglianxiren, @fahuoshangbeizhu)";
            // OleDb binds parameters by position, not by name, so these must stay in the same
            // order as the placeholders in the VALUES list.
            SqlHelper.ExecuteNonQuery(sql,
                new OleDb.OleDbParameter("@fahuoshangmingcheng", fhs.fahuoshangmingcheng),
                new OleDb.OleDbParameter("@fashuoshangdizhi", fhs.fashuoshangdizhi),
                new OleDb.OleDbParameter("@fahuoshangdianhua", fhs.fahuoshangdianhua),
                new OleDb.OleDbParameter("@fahuoshanglianxiren", fhs.fahuoshanglianxiren),
                new OleDb.OleDbParameter("@fahuoshangbeizhu", fhs.fahuoshangbeizhu));
        }

        //更改
        public void Update(FahuoshangModel  fhs)
        {
            string sql = @"UPDATE  fahuoshang SET 
            fahuoshangmingcheng =@fahuoshangmingcheng, fashuoshangdizhi =@fashuoshangdizhi, fahuoshangdianhua =@fahuoshangdianhua, 
            fahuoshanglianxiren =@fahuoshanglianxiren, fahuoshangbeizhu =@fahuoshangbeizhu
                            WHERE   (Id = @Id)";
            // Because binding is positional, @Id is added last to match its place in the WHERE
            // clause after the five SET values.
            SqlHelper.ExecuteNonQuery(sql,
                new OleDb.OleDbParameter("@fahuoshangmingcheng", fhs.fahuoshangmingcheng),
                new OleDb.OleDbParameter("@fashuoshangdizhi", fhs.fashuoshangdizhi),
                new OleDb.OleDbParameter("@fahuoshangdianhua", fhs.fahuoshangdianhua),
                new OleDb.OleDbParameter("@fahuoshanglianxiren", fhs.fahuoshanglianxiren),
                new OleDb.OleDbParameter("@fahuoshangbeizhu", fhs.fahuoshangbeizhu),
                new OleDb.OleDbParameter("@Id", fhs.Id));
        }
        //删除一个
        public void DeleteById(int id)
        {
            string sql = "Delete from fahuoshang where Id=@Id";
            // If no row has this id, nothing is deleted and no error is raised here.
            SqlHelper.ExecuteNonQuery(sql, new OleDb.OleDbParameter("@Id", id));

        }
        //删除全部
        public void DeleteAll()
        {
            string sql = "Delete from fahuoshang";
            // With no WHERE clause, this removes every row in fahuoshang.
            SqlHelper.ExecuteNonQuery(sql);
        }
    }
}
