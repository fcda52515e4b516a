/*
 * Drives the checkout, sales query, credit, income and expense, and statistics paths end to end. A
 * sale passes through the cart table. SellLine adds a cart row at the product's selling price and
 * lowers stock, the receipt and total are read from the cart, and InsertFromGouwuche then copies
 * the cart into the sales table before the cart is emptied. The date-range tests store rows on
 * days 1, 2, 5 and 6 and expect only days 2 and 5 back. The statistics test checks six totals
 * against figures worked out by hand.
 */
using System;
using System.Linq;
using Wellanex.Dal;
using Wellanex.Model;
using Xunit;

namespace JalvaFen.Tests
{
    /// <summary>收银、销售查询、赊帐、收入支出、统计</summary>
    public class SalesTests : DbTest
    {
        // XiaoShouEditUI：录入一行
        private static void SellLine(string code, double qty)
        {
            // The code must already exist; an unknown code gives null, and the next line then
            // throws on sp.Shangpinmingcheng.
            ShangpinxinxiModel sp = new ShangpinxinxiDAL().GetBySpbm(code);
            new GouwucheDAL().Insert(new GouwucheModel { Riqi = DateTime.Today, Shangpinmingcheng = sp.Shangpinmingcheng, Danjia = sp.Shangpinshoujia, Shuliang = qty, Danwei = sp.Shangpindanwei });
            // Stock is written as the old quantity minus the quantity sold, through the
            // Update(quantity, code) overload; for 6901 that is 50 − 2 = 48.
            new ShangpinxinxiDAL().Update(sp.Shangpinshuliang - qty, sp.Shangpinbianma);
        }

        // 购物车行，日期为 riqi；InsertFromGouwuche() 把车里的行记入销售表
        private static void CartLine(DateTime riqi, string name, decimal danjia, double qty)
        {
            // Unlike SellLine, it leaves stock alone and accepts any date, so tests can place
            // sales on fixed days.
            new GouwucheDAL().Insert(new GouwucheModel { Riqi = riqi, Shangpinmingcheng = name, Danjia = danjia, Shuliang = qty, Danwei = "个" });
        }

        [Fact]
        public void Cashier_SellsCart_PrintsReceipt_RecordsSales_LowersStock()
        {
            SetDal set = new SetDal();
            set.SetValue("地址", "人民路1号");
            set.SetValue("电话", "87654321");
            set.SetValue("广告", "欢迎再次光临");
            new ShangpinxinxiDAL().Insert(Product("6901", "圆珠笔", 50, 5, 2m, 3.5m));
            new ShangpinxinxiDAL().Insert(Product("6902", "笔记本", 20, 5, 1m, 2m));

            SellLine("6901", 2);
            SellLine("6902", 3);

            // DanbiXiaoshouListUI：应收金额、小票、结帐
            GetPrintStr pos = new GetPrintStr();
            // The total due is 3.5×2 + 2×3 = 7 + 6 = 13.
            Assert.Equal(13, pos.Dedaozongji());
            // 20 is the cash paid, so the change is 20 − 13 = 7.
            string receipt = pos.Print(20);
            // Each receipt line is the name, a tab, the quantity with its unit, the unit price and
            // the line amount.
            Assert.Contains("圆珠笔\t2个 3.5 7\n", receipt);
            Assert.Contains("笔记本\t3个 2 6\n", receipt);
            Assert.Contains("合计:13元", receipt);
            Assert.Contains("现金找零:   7\n", receipt);
            Assert.Contains("地址：人民路1号\n", receipt);
            Assert.Contains("电话：87654321\n", receipt);
            Assert.Contains("欢迎再次光临", receipt);
            // Order matters: the cart must be copied into the sales table before Delete empties
            // it.
            new XiaoshoubiaoDAL().InsertFromGouwuche();
            new GouwucheDAL().Delete();

            XiaoshoubiaoModel[] sales = new XiaoshoubiaoDAL().ListAll();
            Assert.Equal(2, sales.Length);
            // Sales rows take the date of the cart rows, which here is today.
            Assert.All(sales, s => Assert.Equal(DateTime.Today, s.xiaoshouriqi));
            XiaoshoubiaoModel pen = sales.Single(s => s.xiaoshoushangpinmingcheng == "圆珠笔");
            Assert.Equal(3.5m, pen.xiaoshoushangpindanjia);
            Assert.Equal(2, pen.xiaoshoushangpinshuliang);
            Assert.Empty(new GouwucheDAL().ListAll());
            // An empty cart totals 0.
            Assert.Equal(0, new GetPrintStr().Dedaozongji());
            Assert.Equal(48, new ShangpinxinxiDAL().GetBySpbm("6901").Shangpinshuliang);
            Assert.Equal(17, new ShangpinxinxiDAL().GetBySpbm("6902").Shangpinshuliang);
        }

        [Fact]
        public void SalesQuery_DateRangeInclusive_OutsideExcluded()
        {
            foreach (int day in new[] { 1, 2, 5, 6 })
            {
                CartLine(new DateTime(2024, 5, day), "日" + day, 1m, 1);
            }
            new XiaoshoubiaoDAL().InsertFromGouwuche();
            new GouwucheDAL().Delete();

            // XszbListUI 以 yyyy-MM-dd 传入
            string[] names = new XiaoshoubiaoDAL().ListDateAll("2024-05-02", "2024-05-05")
                .Select(s => s.xiaoshoushangpinmingcheng).OrderBy(n => n).ToArray();
            // Both bounds are inclusive: days 2 and 5 match, while days 1 and 6 do not.
            Assert.Equal(new[] { "日2", "日5" }, names);

            // Insert 不写日期：该行不在日期查询里，全部列表照常列出
            new XiaoshoubiaoDAL().Insert(new XiaoshoubiaoModel { xiaoshoushangpinmingcheng = "无日期", xiaoshoushangpindanjia = 1m, xiaoshoushangpinshuliang = 1 });
            // The count is still 2, because a row with a NULL date fails every date comparison.
            Assert.Equal(2, new XiaoshoubiaoDAL().ListDateAll("2024-05-02", "2024-05-05").Length);
            Assert.Null(new XiaoshoubiaoDAL().ListAll().Single(s => s.xiaoshoushangpinmingcheng == "无日期").xiaoshouriqi);
        }

        [Fact]
        public void Credit_NewEntriesOpen_SearchByUnitAndPerson_SettledLeavesOpenList()
        {
            ShezhangDAL dal = new ShezhangDAL();
            // 模型带“已结帐”也须记为未结帐
            dal.Insert(new ShezhangModel { shezhangriqi = new DateTime(2024, 4, 1), shezhangdanwei = "红星商场", shezhangxiangmu = "文具", shezhangren = "张三", shezhangjine = 100, shezhangzhuangtai = "已结帐", shezhangbeizhu = "" });
            dal.Insert(new ShezhangModel { shezhangriqi = new DateTime(2024, 4, 2), shezhangdanwei = "蓝天公司", shezhangxiangmu = "纸张", shezhangren = "李四", shezhangjine = 50, shezhangbeizhu = "" });
            // ListAllSzzt matches the exact status text passed in.
            Assert.Equal(2, dal.ListAllSzzt("未结帐").Length);

            // ListAllSzdw searches by unit, while GetByGsm below searches by person.
            ShezhangModel hx = Assert.Single(dal.ListAllSzdw("%" + "红星" + "%"));
            Assert.Equal("张三", hx.shezhangren);
            Assert.Equal(100, hx.shezhangjine);
            Assert.Equal("蓝天公司", Assert.Single(dal.GetByGsm("%" + "李" + "%")).shezhangdanwei);

            hx.shezhangzhuangtai = "已结帐";
            // Update does write the status, unlike Insert.
            dal.Update(hx);
            Assert.Equal("李四", Assert.Single(dal.ListAllSzzt("未结帐")).shezhangren);
            Assert.Equal("张三", Assert.Single(dal.ListAllSzzt("已结帐")).shezhangren);
        }

        [Fact]
        public void IncomeAndExpenses_DateRangeInclusive_OutsideExcluded()
        {
            foreach (int day in new[] { 1, 2, 5, 6 })
            {
                new ShouruDAL().Insert(new ShouruModel { Rq = new DateTime(2024, 6, day), Xm = "收" + day, Jine = day });
                new ZhichuDAL().Insert(new ZhichuModel { Rq = new DateTime(2024, 6, day), Xm = "支" + day, Jine = day * 10 });
            }

            // Amounts 1, 2, 5 and 6 are stored; the range keeps 2 and 5, which are sorted because
            // row order is not checked.
            Assert.Equal(new[] { 2.0, 5.0 }, new ShouruDAL().ListDateAll("2024-06-02", "2024-06-05").Select(s => s.Jine).OrderBy(j => j));
            // Each expense is ten times its day, so the same range yields 20 and 50.
            Assert.Equal(new[] { 20.0, 50.0 }, new ZhichuDAL().ListDateAll("2024-06-02", "2024-06-05").Select(z => z.Jine).OrderBy(j => j));
        }

        [Fact]
        public void Statistics_SixTotals()
        {
            new ShangpinxinxiDAL().Insert(Product("1", "笔", 10, 2, 2.5m, 4m));
            new ShangpinxinxiDAL().Insert(Product("2", "本", 4, 2, 1m, 1.5m));
            CartLine(DateTime.Today, "笔", 4m, 3);
            new XiaoshoubiaoDAL().InsertFromGouwuche();
            new GouwucheDAL().Delete();
            ShezhangDAL sz = new ShezhangDAL();
            sz.Insert(new ShezhangModel { shezhangriqi = DateTime.Today, shezhangdanwei = "", shezhangxiangmu = "", shezhangren = "", shezhangjine = 100, shezhangbeizhu = "" });
            sz.Insert(new ShezhangModel { shezhangriqi = DateTime.Today, shezhangdanwei = "", shezhangxiangmu = "", shezhangren = "", shezhangjine = 50, shezhangbeizhu = "" });
            // ListAll()[0] is whichever row comes first; either one works, because the total
            // counts both states.
            ShezhangModel settled = sz.ListAll()[0];
            settled.shezhangzhuangtai = "已结帐";
            sz.Update(settled);   // 已结帐的也计入
            new ShouruDAL().Insert(new ShouruModel { Rq = DateTime.Today, Xm = "房租", Jine = 30.5 });
            new ZhichuDAL().Insert(new ZhichuModel { Rq = DateTime.Today, Xm = "电费", Jine = 12.25 });

            TongjiDAL tj = new TongjiDAL();
            Assert.Equal(29, tj.Spjjzetj());    // 2.5×10 + 1×4
            Assert.Equal(46, tj.Spsjzetj());    // 4×10 + 1.5×4
            Assert.Equal(12, tj.Spsxstj());     // 4×3
            // 150 = 100 + 50.
            Assert.Equal(150, tj.Shezhangjine());
            // Only one income row and one expense row exist, so each total equals that row's
            // amount. 30.5 and 12.25 are exact in binary, so the exact comparison holds.
            Assert.Equal(30.5, tj.Qtsr());
            Assert.Equal(12.25, tj.Qtzc());
        }
    }
}
