/*
 * Gives every test a database that starts empty and a product builder that fills every column,
 * because reads fail on NULL.
 */
using System.IO;
using Wellanex.Model;
using Xunit;

// 所有测试共用 JalvaFen.db，不能并行
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JalvaFen.Tests
{
    /// <summary>
    /// 每个测试一个新库：删掉 JalvaFen.db，首次 DAL 调用按 JalvaFen.sql 重建（含种子行）。
    /// </summary>
    public abstract class DbTest
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so this runs before every test.
        /// </summary>
        protected DbTest()
        {
            // File.Delete does nothing when the file is absent, so the very first test runs as
            // well.
            File.Delete("JalvaFen.db");
        }

        // 读回的行每列都要有值（To…Model 的强转遇 NULL 会抛）
        protected static ShangpinxinxiModel Product(string code, string name, double qty, double alert, decimal jinjia, decimal shoujia)
        {
            return new ShangpinxinxiModel
            {
                Shangpinbianma = code, Shangpinmingcheng = name, Shangpindanwei = "个", Shangpinguige = "",
                Shangpinxinghao = "", Shangpinjinjia = jinjia, Shangpinshoujia = shoujia,
                Shangpinshuliang = qty, Shangpinbaojing = alert, Shangpinbeizhu = ""
            };
        }
    }
}
