/*
 * Checkout entry dialog. Each OK looks up a product by its code, writes one Gouwuche row at the
 * product's sale price and lowers that product's stock. It then resets the inputs for the next
 * item. btnExit and Window_Closing both set DialogResult to true.
 */
using System;
using System.ComponentModel;
using System.Windows;
using Wellanex.Dal;
using Wellanex.Model;

namespace JalvaFen.Xiaoshou
{
    /// <summary>
    /// XiaoShouEditUI.xaml 的交互逻辑：收银台逐行录入商品，加入购物车并扣减库存
    /// </summary>
    public partial class XiaoShouEditUI : Window
    {
        public bool IsInsert { get; set; }

        public XiaoShouEditUI()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            tbSpbm.Focus();
        }

        /// <summary>
        /// 按商品编码找到商品，以售价加入购物车，库存减去数量；窗口不关，可接着录下一行
        /// </summary>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            bool flag = true;
            CommonHelper.CheckTextboxNotEmpty(ref flag, tbSpbm, tbShul);
            if (!flag)
            {
                return;
            }
            // The code is trimmed before the lookup, so spaces around it are ignored.
            ShangpinxinxiModel sp = new ShangpinxinxiDAL().GetBySpbm(tbSpbm.Text.Trim());
            if (sp == null)
            {
                MessageBox.Show("商品库中没有此商品！", "提示", MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }
            double shuliang = Convert.ToDouble(tbShul.Text);
            GouwucheModel gwc = new GouwucheModel();
            gwc.Riqi = DateTime.Today;
            gwc.Shangpinmingcheng = sp.Shangpinmingcheng;
            // The cart row copies the name, price and unit at this moment, so later product edits
            // do not change it.
            gwc.Danjia = sp.Shangpinshoujia;
            gwc.Shuliang = shuliang;
            gwc.Danwei = sp.Shangpindanwei;
            new GouwucheDAL().Insert(gwc);
            // The new stock is the old stock minus the quantity, for example 10 in stock and 3
            // sold stores 7.
            new ShangpinxinxiDAL().Update(sp.Shangpinshuliang - shuliang, sp.Shangpinbianma);
            tblYjr.Text = "已加入：" + sp.Shangpinmingcheng + " " + shuliang + sp.Shangpindanwei;
            tbSpbm.Text = "";
            // The quantity goes back to 1 as the default for the next item.
            tbShul.Text = "1";
            tbSpbm.Focus();
        }

        private void btnExit_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            this.DialogResult = true;
        }
    }
}
