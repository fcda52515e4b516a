/*
 * Reads and writes consumption records in the Hyxf table as HyxfModel objects. Reads run their SQL
 * through SqlHelper.ExecuteDataTable and map each row with ToHyModel. Writes pass the nullable
 * fields through SqlHelper.ToDbValue, so a null property is stored as DBNull. Lookups by ID or
 * card number return null when nothing matches, the model when one row matches, and throw when
 * more than one row matches.
 */
using System;
using Wellanex.Model;
using System.Data.OleDb;
using System.Data;

namespace Wellanex.Dal
{
    public class HyxfDAL
    {

        /// <summary>
        /// Maps one row by column name. The unboxing casts require ChzYe, Shishoujine and Czkxf to
        /// come back as decimal, Hdjf and Jfxf as int, and Zhekou as double. A NULL in an optional
        /// column becomes null through FromDbValue.
        /// </summary>
        public HyxfModel ToHyModel(DataRow row)
        {
            HyxfModel hy = new HyxfModel();
            // ID, Rq, Kahao and Xfxm are cast directly, so a NULL in any of them throws
            // InvalidCastException instead of becoming null.
            hy.ID = (int)row["ID"];
            hy.Rq = (DateTime)row["Rq"];

            hy.Kahao = (string)row["Kahao"];
            hy.ChzYe = (decimal?)SqlHelper.FromDbValue(row["ChzYe"]);
            hy.Xfxm = (string)row["Xfxm"];

            hy.Hdjf = (int?)SqlHelper.FromDbValue(row["Hdjf"]);
            hy.Jfxf = (int?)SqlHelper.FromDbValue(row["Jfxf"]);
            hy.Zhekou = (double?)SqlHelper.FromDbValue(row["Zhekou"]);
            hy.Shishoujine = (decimal?)SqlHelper.FromDbValue(row["Shishoujine"]);
            hy.Beizhu = (string)SqlHelper.FromDbValue(row["Beizhu"]);
            hy.Czkxf = (decimal?)SqlHelper.FromDbValue(row["Czkxf"]);

            return hy;
        }

        /// <summary>
        /// 返回全部的消费记录
        /// </summary>
        public HyxfModel[] ListAll()
        {
            DataTable table = SqlHelper.ExecuteDataTable("select * from Hyxf");
            // The array is sized to the row count, so no rows gives an empty array, never null.
            HyxfModel[] list = new HyxfModel[table.Rows.Count];
            for (int i = 0; i < table.Rows.Count; i++)
            {
                HyxfModel hy = ToHyModel(table.Rows[i]);
                list[i] = hy;
            }
            return list;
        }

        /// <summary>
        /// 按照编号得到消费记录
        /// </summary>
        public HyxfModel GetById(int id)
        {
            string sql = "select * from Hyxf where ID=@Id";
            DataTable table =
                SqlHelper.ExecuteDataTable(sql, new OleDbParameter("@Id", id));
            // This gives three outcomes: no row returns null, exactly one row returns the mapped
            // model, and any more rows fall through to the exception.
            if (table.Rows.Count <= 0)
            {
                return null;
            }
            else if (table.Rows.Count == 1)
            {
                return ToHyModel(table.Rows[0]);
            }
            else
            {
                // A plain Exception with no message signals a duplicate ID.
                throw new Exception();
            }
        }
        /// <summary>
        /// A card number that appears in more than one consumption row makes this throw, because
        /// the same one-row rule as GetById applies.
        /// </summary>
        public HyxfModel GetByKh(string kh)
        {
            string sql = "select * from Hyxf where Kahao=@Kahao";
            DataTable table =
                SqlHelper.ExecuteDataTable(sql, new OleDbParameter("@Kahao", kh));
            if (table.Rows.Count <= 0)
            {
                return null;
            }
            else if (table.Rows.Count == 1)
            {
                return ToHyModel(table.Rows[0]);
            }
            else
            {
                throw new Exception();
            }
        }

        public HyxfModel[] GetByGsm(string gsm)
        {
            // The search text is bound as given, with no wildcards added, so callers must include
            // any pattern characters. Without them the LIKE matches only the exact card number.
            string sql = "select * from Hyxf where Kahao like @Kahao";
            DataTable table =
                SqlHelper.ExecuteDataTable(sql, new OleDbParameter("@Kahao", gsm));
            HyxfModel[] list = new HyxfModel[table.Rows.Count];
            for (int i = 0; i < table.Rows.Count; i++)
            {
                HyxfModel hy = ToHyModel(table.Rows[i]);
                list[i] = hy;
            }
            return list;

        }

        /// <summary>
        /// 插入新的消费记录
        /// </summary>
        public void Insert(HyxfModel hy)
        {
                // OLE DB binds parameters by position, not by name, so the parameters below must
                // stay in the same order as the placeholders in VALUES.
                string sql = @"INSERT INTO Hyxf
                (Rq,Kahao,ChzYe,Xfxm,Hdjf,Jfxf,Zhekou,Shishoujine,Beizhu,Czkxf)
        VALUES (@Rq,@Kahao,@ChzYe,@Xfxm,@Hdjf,@Jfxf,@Zhekou,@Shishoujine,@Beizhu,@Czkxf)";
                // Rq, Kahao and Xfxm are passed without ToDbValue, so only the other fields get
                // the null-to-DBNull mapping.
                SqlHelper.ExecuteNonQuery(sql,
                     new OleDbParameter("@Rq", hy.Rq ),
                     new OleDbParameter("@Kahao", hy.Kahao),
                     new OleDbParameter("@ChzYe",  SqlHelper.ToDbValue(hy.ChzYe) ),
                     new OleDbParameter("@Xfxm",  hy.Xfxm),

                     new OleDbParameter("@Hdjf", SqlHelper.ToDbValue(hy.Hdjf)),
                     new OleDbParameter("@Jfxf",  SqlHelper.ToDbValue(hy.Jfxf)),
                     new OleDbParameter("@Zhekou", SqlHelper.ToDbValue(hy.Zhekou)),
                     new OleDbParameter("@Shishoujine", SqlHelper.ToDbValue(hy.Shishoujine)),
                     new OleDbParameter("@Beizhu", SqlHelper.ToDbValue(hy.Beizhu)),
                     new OleDbParameter("@Czkxf", SqlHelper.ToDbValue(hy.Czkxf))
                     );
        }

        /// <summary>
        /// 更新原有消费记录
        /// </summary>
        public void Update(HyxfModel hy)
        {
            string sql = @"UPDATE  Hyxf SET 
            Rq=@Rq, Kahao=@Kahao, ChzYe=@ChzYe, Xfxm=@Xfxm, Hdjf=@Hdjf,Jfxf=@Jfxf,Zhekou=@Zhekou,Shishoujine=@Shishoujine,Beizhu=@Beizhu,Czkxf=@Czkxf
                            WHERE   (ID = @ID)";
            // @ID is added last because it is the last placeholder, in the WHERE clause. An ID
            // with no matching row updates nothing and raises no error.
            SqlHelper.ExecuteNonQuery(sql,
                  new OleDbParameter("@Rq", hy.Rq),
                     new OleDbParameter("@Kahao", hy.Kahao),
                     new OleDbParameter("@ChzYe", SqlHelper.ToDbValue(hy.ChzYe)),
                     new OleDbParameter("@Xfxm",  hy.Xfxm),

                     new OleDbParameter("@Hdjf",  SqlHelper.ToDbValue(hy.Hdjf)),
                     new OleDbParameter("@Jfxf",  SqlHelper.ToDbValue(hy.Jfxf)),
                     new OleDbParameter("@Zhekou",  SqlHelper.ToDbValue(hy.Zhekou)),
                     new OleDbParameter("@Shishoujine",  SqlHelper.ToDbValue(hy.Shishoujine)),
                     new OleDbParameter("@Beizhu", SqlHelper.ToDbValue(hy.Beizhu)),
                 new OleDbParameter("@Czkxf", SqlHelper.ToDbValue(hy.Czkxf)),
                 new OleDbParameter("@ID", hy.ID));
        }

        /// <summary>
        /// 按照编号删除消费记录
        /// </summary>
        /// <param name="id"></param>
        public void DeleteById(int id)
        {
            string sql = @"Delete from Hyxf where ID=@Id";
            // The affected-row count is discarded, so deleting an ID that does not exist passes
            // silently.
            SqlHelper.ExecuteNonQuery(sql, new OleDbParameter("@Id", id));

        }

        /// <summary>
        /// 删除所有消费记录
        /// </summary>
        public void DeleteAll()
        {
            string sql = @"Delete from Hyxf";
            // No WHERE clause is used, so every consumption record is removed.
            SqlHelper.ExecuteNonQuery(sql);

        }
    }

 
}
