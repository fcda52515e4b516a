/*
 * Checks settings storage, the table wipe done by the initialization window, and operator login.
 * The settings test relies on the keys already existing as rows, because SetValue only updates.
 * The wipe test fills every table, clears all but the expense table with DeleteAll, and checks
 * that only that table keeps its row. The login test starts from the seeded admin account and
 * follows an added operator through a password change and deletion.
 */
using System;
using System.Linq;
using Wellanex.Dal;
using Wellanex.Model;
using Xunit;

namespace JalvaFen.Tests
{
    /// <summary>软件设置、系统初始化、登录与操作员</summary>
    public class SystemTests : DbTest
    {
        [Fact]
        public void Settings_SavedValueReadsBack_UnsetKeyReadsEmpty()
        {
            SetDal dal = new SetDal();
            // The row for this key exists but holds no value yet, and GetValue turns that into "".
            Assert.Equal("", dal.GetValue("地址"));
            dal.SetValue("公司名称", "佳华商店");
            // The value is read through a new SetDal to show that it lives in the database and not
            // in the instance.
            Assert.Equal("佳华商店", new SetDal().GetValue("公司名称"));
            Assert.Equal("", new SetDal().GetValue("地址"));   // 其他键不受影响

            // SpglyWIN：商品管理密码存于 Kgymm（MD5），键须在库里才存得进
            dal.SetValue("Kgymm", "cf79ae6addba60ad018347359bd144d2");
            // The text is stored and returned unchanged; SetDal does no hashing of its own.
            Assert.Equal("cf79ae6addba60ad018347359bd144d2", new SetDal().GetValue("Kgymm"));
        }

        [Fact]
        public void Initialization_WipesCheckedTables_KeepsUnchecked()
        {
            new FahuoshangDAL().Insert(new FahuoshangModel { fahuoshangmingcheng = "甲" });
            new FanhuobiaoDAL().Insert(new FanhuobiaoModel { fanhuoriqi = DateTime.Today, jiehuogongsi = "甲" });
            new KehutuihuoDAL().Insert(new KehutuihuoModel { shangpinmingcheng = "笔", shuliang = 1 });
            new ShangpinxinxiDAL().Insert(Product("1", "笔", 1, 1, 1, 2));
            new ShezhangDAL().Insert(new ShezhangModel { shezhangriqi = DateTime.Today, shezhangjine = 10 });
            new GouwucheDAL().Insert(new GouwucheModel { Riqi = DateTime.Today, Shangpinmingcheng = "笔", Danjia = 2, Shuliang = 1, Danwei = "个" });
            // Sales rows are created here only through the cart copy, which also leaves a cart row
            // behind.
            new XiaoshoubiaoDAL().InsertFromGouwuche();
            new ShouruDAL().Insert(new ShouruModel { Rq = DateTime.Today, Xm = "房租", Jine = 5 });
            new ZhichuDAL().Insert(new ZhichuModel { Rq = DateTime.Today, Xm = "电费", Jine = 3 });
            new HyzlDAL().Insert(new HyzlModel { Hykh = "V1", Xm = "李" });
            new HyxfDAL().Insert(new HyxfModel { Rq = DateTime.Today, Kahao = "V1" });

            // FormatWindow：勾选的表逐个 DeleteAll，这里不勾“支出”
            new FahuoshangDAL().DeleteAll();
            new FanhuobiaoDAL().DeleteAll();
            new KehutuihuoDAL().DeleteAll();
            new ShangpinxinxiDAL().DeleteAll();
            new ShezhangDAL().DeleteAll();
            new XiaoshoubiaoDAL().DeleteAll();
            new ShouruDAL().DeleteAll();
            new HyzlDAL().DeleteAll();
            new HyxfDAL().DeleteAll();

            Assert.Empty(new FahuoshangDAL().ListAll());
            Assert.Empty(new FanhuobiaoDAL().ListAll());
            Assert.Empty(new KehutuihuoDAL().ListAll());
            Assert.Empty(new ShangpinxinxiDAL().ListAll());
            Assert.Empty(new ShezhangDAL().ListAll());
            Assert.Empty(new XiaoshoubiaoDAL().ListAll());
            Assert.Empty(new ShouruDAL().ListAll());
            Assert.Empty(new HyzlDAL().ListAll());
            Assert.Empty(new HyxfDAL().ListAll());
            // The unticked expense table is the only one expected to keep its row.
            Assert.Equal("电费", Assert.Single(new ZhichuDAL().ListAll()).Xm);
        }

        [Fact]
        public void Login_SeededAdmin_AddedOperator_PasswordChange_Delete()
        {
            CaozuoyuanDAL dal = new CaozuoyuanDAL();
            // admin/admin comes from the seed rows of the fresh database.
            Assert.True(dal.Denglu("admin", "admin"));
            // A wrong password fails even for a known user.
            Assert.False(dal.Denglu("admin", "admin1"));

            dal.Insert(new CaozuoyuanModel { Yonghuming = "xiaowang", Mima = "abc123" });
            Assert.True(dal.Denglu("xiaowang", "abc123"));

            CaozuoyuanModel op = dal.ListAll().Single(c => c.Yonghuming == "xiaowang");
            op.Mima = "newpass";
            // Update rewrites the password of the row found by Id.
            dal.Update(op);
            Assert.True(dal.Denglu("xiaowang", "newpass"));
            // The old password no longer works after the change.
            Assert.False(dal.Denglu("xiaowang", "abc123"));

            dal.DeleteById(op.Id);
            Assert.False(dal.Denglu("xiaowang", "newpass"));
            // Deleting one operator leaves the admin login working.
            Assert.True(dal.Denglu("admin", "admin"));
        }
    }
}
