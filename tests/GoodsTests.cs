/*
 * Runs the add, list, search, edit and delete paths of the supplier, return, customer-return and
 * product DALs in the order their windows call them, plus the reorder list. Each test inserts its
 * own rows and searches with a LIKE pattern wrapped in %. It then loads one row by Id, changes one
 * field and saves it, deletes the row and checks that the other row remains. The edit steps also
 * check that columns left untouched survive Update, which would fail if parameters were bound into
 * the wrong columns.
 */
using System;
using System.Linq;
using Wellanex.Dal;
using Wellanex.Model;
using Xunit;

namespace JalvaFen.Tests
{
    /// <summary>供货商、返货、客户退货、商品库存、预进货</summary>
    public class GoodsTests : DbTest
    {
        /// <summary>
        /// Derives the address and contact from the name, so a test can tell each supplier's
        /// columns apart after a read.
        /// </summary>
        private static FahuoshangModel Supplier(string name, string phone)
        {
            return new FahuoshangModel { fahuoshangmingcheng = name, fashuoshangdizhi = "地址" + name, fahuoshangdianhua = phone, fahuoshanglianxiren = "联系人" + name, fahuoshangbeizhu = "" };
        }

        [Fact]
        public void Suppliers_AddListSearchEditDelete()
        {
            FahuoshangDAL dal = new FahuoshangDAL();
            dal.Insert(Supplier("华强电子", "111"));
            dal.Insert(Supplier("东方文具", "222"));
            Assert.Equal(2, dal.ListAll().Length);

            // GhsListUI 查询：“%”+文本+“%”
            FahuoshangModel found = Assert.Single(dal.GetByGsm("%" + "强电" + "%"));
            Assert.Equal("地址华强电子", found.fashuoshangdizhi);
            Assert.Equal("111", found.fahuoshangdianhua);

            // GhsEditUI 修改：GetById 装入，改后 Update
            FahuoshangModel m = dal.GetById(found.Id);
            m.fahuoshangdianhua = "333";
            dal.Update(m);
            FahuoshangModel after = dal.GetById(found.Id);
            Assert.Equal("333", after.fahuoshangdianhua);
            // An unchanged column that reads back intact shows that Update wrote each parameter
            // into its own column.
            Assert.Equal("联系人华强电子", after.fahuoshanglianxiren);

            dal.DeleteById(found.Id);
            Assert.Empty(dal.GetByGsm("%强电%"));
            Assert.Equal("东方文具", Assert.Single(dal.ListAll()).fahuoshangmingcheng);
        }

        [Fact]
        public void ReturnsToSuppliers_AddListSearchEditDelete()
        {
            FanhuobiaoDAL dal = new FanhuobiaoDAL();
            // Inserts two return rows that differ only in the company fields, so the search below
            // can pick out one of them.
            foreach (string gs in new[] { "华强电子", "东方文具" })
            {
                dal.Insert(new FanhuobiaoModel
                {
                    fanhuoriqi = new DateTime(2024, 3, 8), jiehuogongsi = gs, jiehuoren = "收" + gs, jiehuodianhua = "1",
                    jiehuodizhi = "", fahuogongsi = "佳华商店", fahuoren = "小王", fahuorendizhi = "", fahuorendianhuo = "2", fahuobeizhu = ""
                });
            }
            Assert.Equal(2, dal.ListAll().Length);

            FanhuobiaoModel found = Assert.Single(dal.GetByGsm("%" + "东方" + "%"));
            Assert.Equal("收东方文具", found.jiehuoren);
            // The date reads back equal to the stored day, with no time part added.
            Assert.Equal(new DateTime(2024, 3, 8), found.fanhuoriqi);

            FanhuobiaoModel m = dal.GetById(found.Id);
            m.fahuobeizhu = "包装破损";
            dal.Update(m);
            Assert.Equal("包装破损", dal.GetById(found.Id).fahuobeizhu);
            Assert.Equal("小王", dal.GetById(found.Id).fahuoren);

            dal.DeleteById(found.Id);
            Assert.Empty(dal.GetByGsm("%东方%"));
            Assert.Single(dal.ListAll());
        }

        [Fact]
        public void CustomerReturns_AddSearchByReturnerEditDelete()
        {
            KehutuihuoDAL dal = new KehutuihuoDAL();
            // Insert 的参数名与列不符（@jiehuogongsi…），按位置绑定仍须各入其列
            dal.Insert(new KehutuihuoModel { shangpinmingcheng = "台灯", shuliang = 2, tuihuoyuanyin = "不亮", tuihuoren = "王五", beizhu = "已换" });
            dal.Insert(new KehutuihuoModel { shangpinmingcheng = "水杯", shuliang = 1, tuihuoyuanyin = "漏水", tuihuoren = "赵六", beizhu = "" });
            Assert.Equal(2, dal.ListAll().Length);

            // GetByGsm 的参数名是 @jiehuogongsi，仍按退货人查到
            KehutuihuoModel found = Assert.Single(dal.GetByGsm("%" + "王" + "%"));
            Assert.Equal("台灯", found.shangpinmingcheng);
            Assert.Equal(2m, found.shuliang);
            Assert.Equal("不亮", found.tuihuoyuanyin);
            Assert.Equal("王五", found.tuihuoren);
            Assert.Equal("已换", found.beizhu);

            KehutuihuoModel m = dal.GetById(found.Id);
            m.shuliang = 3;
            dal.Update(m);
            Assert.Equal(3m, dal.GetById(found.Id).shuliang);

            dal.DeleteById(found.Id);
            Assert.Equal("赵六", Assert.Single(dal.ListAll()).tuihuoren);
        }

        [Fact]
        public void StockEntry_NewCodeInserts_KnownCodeUpdates_SearchAndDelete()
        {
            ShangpinxinxiDAL dal = new ShangpinxinxiDAL();
            // SpkcEditUI：编码查无此商品则 Insert
            Assert.Null(dal.GetBySpbm("6901"));
            dal.Insert(Product("6901", "晨光圆珠笔", 50, 5, 1.2m, 2.5m));

            // 再录同一编码：LostFocus 装入库中记录，改数量后 Update(model)
            ShangpinxinxiModel sp = dal.GetBySpbm("6901");
            Assert.Equal(2.5m, sp.Shangpinshoujia);
            sp.Shangpinshuliang = 80;
            // Update(model) overwrites the row found by Id; the sales path uses the
            // Update(quantity, code) overload instead.
            dal.Update(sp);

            ShangpinxinxiModel found = Assert.Single(dal.GetByGsm("%" + "圆珠" + "%"));
            Assert.Equal(80, found.Shangpinshuliang);
            Assert.Equal(1.2m, found.Shangpinjinjia);
            Assert.Single(dal.ListAll());

            dal.DeleteById(found.Id);
            // After the delete the code is free again, so the next entry for it would insert.
            Assert.Null(dal.GetBySpbm("6901"));
        }

        [Fact]
        public void ReorderList_ListsStockAtOrBelowAlert()
        {
            ShangpinxinxiDAL dal = new ShangpinxinxiDAL();
            // Stock is 2, 5 and 6 against an alert level of 5. Rows 1 and 2 qualify because the
            // test is at or below the alert; row 3 does not.
            dal.Insert(Product("1", "低于", 2, 5, 1, 2));
            dal.Insert(Product("2", "等于", 5, 5, 1, 2));
            dal.Insert(Product("3", "高于", 6, 5, 1, 2));

            // The codes are sorted because the test does not check the query's row order.
            string[] codes = dal.GetByYjh().Select(p => p.Shangpinbianma).OrderBy(c => c).ToArray();
            Assert.Equal(new[] { "1", "2" }, codes);
        }
    }
}
