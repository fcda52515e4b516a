/*
 * Covers member records, member business entries and the balance sums that the statistics window
 * computes from them. A balance combines the opening values on the member row with sums over that
 * card's business rows. The statistics test therefore adds a row for another card to show that it
 * is not counted. The last test checks that optional fields left empty are stored as NULL and that
 * every sum then reads 0 instead of failing.
 */
using System;
using System.Linq;
using Wellanex.Dal;
using Wellanex.Model;
using Xunit;

namespace JalvaFen.Tests
{
    /// <summary>会员资料、会员业务、会员统计</summary>
    public class MemberTests : DbTest
    {
        /// <summary>
        /// hycz is what Hysccz later returns for the card, and bkjf is the starting point count
        /// used in the points balance.
        /// </summary>
        private static HyzlModel Member(string kh, string xm, decimal hycz, int bkjf)
        {
            return new HyzlModel { Hykh = kh, Xm = xm, Dizhi = "", Dianhua = "", Shengri = new DateTime(1990, 1, 1), Jibie = "金卡", Hycz = hycz, Bkjf = bkjf, Zhekou = 0.9, Beizhu = "" };
        }

        /// <summary>
        /// Sets the four amounts that GetHyData sums per card: chzye feeds Hycz, czkxf feeds
        /// Hyczxf, hdjf feeds Hyjfzj and jfxf feeds Hyjfxf.
        /// </summary>
        private static HyxfModel Business(string kh, decimal chzye, decimal czkxf, int hdjf, int jfxf)
        {
            return new HyxfModel { Rq = new DateTime(2024, 7, 1), Kahao = kh, ChzYe = chzye, Xfxm = "", Hdjf = hdjf, Jfxf = jfxf, Zhekou = 1, Shishoujine = 0, Beizhu = "", Czkxf = czkxf };
        }

        [Fact]
        public void Members_AddCheckCard_SearchByCardOrName_EditDelete()
        {
            HyzlDAL dal = new HyzlDAL();
            // HyzlEditUI：卡号查无此会员才添加
            Assert.Null(dal.GetByKh("V001"));
            dal.Insert(Member("V001", "李明", 500, 100));
            dal.Insert(Member("V002", "王芳", 0, 0));
            Assert.Equal("李明", dal.GetByKh("V001").Xm);

            // GetByGsm 两个参数都叫 @Hykh：按卡号、按姓名都须查到
            Assert.Equal("V002", Assert.Single(dal.GetByGsm("%" + "002" + "%")).Hykh);
            // A match on the name shows that the second placeholder also received the pattern.
            HyzlModel m = Assert.Single(dal.GetByGsm("%" + "李" + "%"));
            Assert.Equal(500m, m.Hycz);

            m.Dianhua = "13800000000";
            dal.Update(m);
            // This model spells its key ID, whereas the goods models use Id.
            Assert.Equal("13800000000", dal.GetById(m.ID).Dianhua);
            Assert.Equal("V001", dal.GetById(m.ID).Hykh);

            dal.DeleteById(m.ID);
            Assert.Null(dal.GetByKh("V001"));
            Assert.Single(dal.ListAll());
        }

        [Fact]
        public void MemberBusiness_AddSearchEditDelete()
        {
            HyxfDAL dal = new HyxfDAL();
            dal.Insert(Business("V001", 200, 0, 20, 0));
            dal.Insert(Business("V002", 0, 80, 0, 10));
            Assert.Equal(2, dal.ListAll().Length);

            // GetByGsm 按卡号 Kahao 模糊匹配
            HyxfModel found = Assert.Single(dal.GetByGsm("%" + "001" + "%"));
            Assert.Equal(200m, found.ChzYe);
            Assert.Equal(20, found.Hdjf);

            HyxfModel m = dal.GetById(found.ID);
            m.Czkxf = 30;
            dal.Update(m);
            Assert.Equal(30m, dal.GetById(found.ID).Czkxf);
            Assert.Equal("V001", dal.GetById(found.ID).Kahao);
            Assert.Equal(200m, dal.GetByKh("V001").ChzYe);   // 按卡号 Kahao 取

            dal.DeleteById(found.ID);
            Assert.Equal("V002", Assert.Single(dal.ListAll()).Kahao);
        }

        [Fact]
        public void MemberStatistics_BalancesFromOpeningAndBusiness()
        {
            new HyzlDAL().Insert(Member("V001", "李明", 500, 100));
            new HyxfDAL().Insert(Business("V001", 200, 0, 50, 0));
            new HyxfDAL().Insert(Business("V001", 0, 150, 0, 30));
            new HyxfDAL().Insert(Business("V009", 999, 999, 999, 999));   // 别的卡不计

            // HycztjUI.btCx_Click
            HyzlDAL hyzlDAL = new HyzlDAL();
            GetHyData data = new GetHyData();
            HyzlModel hy = hyzlDAL.GetByKh("V001");
            // The 500 comes from the member row itself, not from any business row.
            Assert.Equal(500, hyzlDAL.Hysccz("V001"));
            Assert.Equal(200, data.Hycz("V001"));
            Assert.Equal(150, data.Hyczxf("V001"));
            Assert.Equal(50, data.Hyjfzj("V001"));
            Assert.Equal(30, data.Hyjfxf("V001"));
            // Points: 100 opening + 50 earned − 30 spent = 120.
            Assert.Equal("120", (hy.Bkjf + data.Hyjfzj("V001") - data.Hyjfxf("V001")).ToString());                     // 积分余额
            // Stored value: 500 opening + 200 topped up − 150 spent = 550; the V009 row adds
            // nothing.
            Assert.Equal("550", (hyzlDAL.Hysccz("V001") + data.Hycz("V001") - data.Hyczxf("V001")).ToString());        // 储值卡余额
        }

        [Fact]
        public void EmptyOptionalFields_SavedAsNull_ListedAndCountedAsZero()
        {
            // 编辑窗口里数字框填空格时绑定不更新，可空字段保存为 NULL
            new HyzlDAL().Insert(new HyzlModel { Hykh = "V001", Xm = "李明", Dizhi = "", Dianhua = "", Jibie = "" });
            // Only the date, card and item are set, so every nullable amount stays null.
            new HyxfDAL().Insert(new HyxfModel { Rq = new DateTime(2024, 7, 1), Kahao = "V001", Xfxm = "" });

            HyzlModel hy = Assert.Single(new HyzlDAL().ListAll());
            Assert.Null(hy.Shengri);
            Assert.Null(hy.Hycz);
            Assert.Null(hy.Beizhu);
            Assert.Null(Assert.Single(new HyxfDAL().ListAll()).ChzYe);
            // A NULL opening value must come back as 0 rather than throw.
            Assert.Equal(0, new HyzlDAL().Hysccz("V001"));
            GetHyData data = new GetHyData();
            // Sums over a single row whose amounts are all NULL, and expects 0.
            Assert.Equal(0, data.Hycz("V001") + data.Hyczxf("V001") + data.Hyjfzj("V001") + data.Hyjfxf("V001"));
        }
    }
}
