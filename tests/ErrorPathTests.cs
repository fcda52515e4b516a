/*
 * Checks the failure branches that the DAL classes take. Lookups by a missing id return null, a
 * product code held by two rows throws, and a date string that cannot be parsed throws
 * FormatException.
 */
using System;
using Wellanex.Dal;
using Xunit;

namespace JalvaFen.Tests
{
    /// <summary>各作业所依赖的出错分支</summary>
    public class ErrorPathTests : DbTest
    {
        [Fact]
        public void GetById_MissingId_ReturnsNull()
        {
            // Id 999 is never inserted here, so each GetById finds no row.
            Assert.Null(new FahuoshangDAL().GetById(999));
            Assert.Null(new FanhuobiaoDAL().GetById(999));
            Assert.Null(new KehutuihuoDAL().GetById(999));
            Assert.Null(new ShangpinxinxiDAL().GetById(999));
            Assert.Null(new ShezhangDAL().GetById(999));
            Assert.Null(new ShouruDAL().GetById(999));
            Assert.Null(new ZhichuDAL().GetById(999));
            Assert.Null(new HyzlDAL().GetById(999));
            Assert.Null(new HyxfDAL().GetById(999));
            Assert.Null(new CaozuoyuanDAL().GetById(999));
        }

        [Fact]
        public void GetBySpbm_TwoProductsOneCode_Throws()
        {
            new ShangpinxinxiDAL().Insert(Product("6901", "笔", 1, 1, 1, 2));
            new ShangpinxinxiDAL().Insert(Product("6901", "本", 1, 1, 1, 2));
            // Assert.Throws matches the exact type Exception and not a subclass, so GetBySpbm must
            // throw plain Exception when more than one row matches.
            Assert.Throws<Exception>(() => new ShangpinxinxiDAL().GetBySpbm("6901"));
        }

        [Fact]
        public void ListDateAll_NotADate_ThrowsFormatException()
        {
            // One unparseable bound is enough to make the call throw.
            Assert.Throws<FormatException>(() => new XiaoshoubiaoDAL().ListDateAll("abc", "2024-01-01"));
            Assert.Throws<FormatException>(() => new ShouruDAL().ListDateAll("2024-01-01", "abc"));
            Assert.Throws<FormatException>(() => new ZhichuDAL().ListDateAll("abc", "abc"));
        }
    }
}
