/*
 * Checkout window for the Gouwuche cart. On load it opens XiaoShouEditUI in insert mode and
 * reloads the grid and total when that dialog returns true. Paying parses tbFukuan and shows the
 * receipt text from GetPrintStr.Print, optionally printing it. Jiezhang then copies the cart into
 * the Xiaoshoubiao table, empties the cart and reloads. Delete removes the selected cart row after
 * confirmation, and closing asks before leaving.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Wellanex.Dal;
using Wellanex.Model;
using System.Printing;
using System.Drawing.Printing;
using System.Drawing;

namespace JalvaFen.Xiaoshou
{
    /// <summary>
    /// DanbiXiaoshouListUI.xaml 的交互逻辑
    /// </summary>
    public partial class DanbiXiaoshouListUI : Window
    {
        public DanbiXiaoshouListUI()
        {
            InitializeComponent();
        }

        private void Exit_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Xsgwc();
        }

        /// <summary>
        /// Rebinds the grid to all cart rows, shows the total from Dedaozongji, and clears
        /// tbFukuan, so the payment must be typed again after each reload.
        /// </summary>
        private void LoadData()
        {
            gwcGrid.ItemsSource = new GouwucheDAL().ListAll();
            GetPrintStr hpos = new GetPrintStr();
            tblTotal.Text = "";
            tbFukuan.Text = "";
            tblTotal.Text += "应收金额：" + hpos.Dedaozongji();
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            GetPrintStr hpos = new GetPrintStr();
            double fukuan;
            // 付款金额须是数字，空着或不是数字都提示重输
            if (double.TryParse(tbFukuan.Text, out fukuan))
            {
                // Print builds the receipt text from the amount paid; here it is only shown on
                // screen, with no paper output.
                string p = hpos.Print(fukuan);
                MessageBox.Show(p);
            }
            else
            {
                MessageBox.Show("请输入付款金额");
                return;
            }
            // Reached only after a valid amount, because the else branch returns before checkout.
            Jiezhang();
        }

        private void Jiezhang()
        {
            // Sales rows are copied before the cart is emptied; doing it the other way round would
            // leave nothing to copy.
            new XiaoshoubiaoDAL().InsertFromGouwuche();
            new GouwucheDAL().Delete();
            LoadData();
            System.Windows.MessageBox.Show("结帐完毕，谢谢！");
        }

        private void fhglGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {

        }

        private void btnXsck_Click(object sender, RoutedEventArgs e)
        {
            Xsgwc();
        }

        /// <summary>
        /// Used both on load and by btnXsck, so the add dialog opens as soon as the window appears.
        /// </summary>
        private void Xsgwc()
        {
            XiaoShouEditUI ui = new XiaoShouEditUI();
            ui.IsInsert = true;
            bool? dr = ui.ShowDialog();
            if (dr == true)
            {
                LoadData();
            }
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Setting Cancel to true on No keeps the window open.
            if (MessageBox.Show("真的要退出购物车吗？", "提示!", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
            }
        }

        private void btnDyxiaopiao_Click(object sender, RoutedEventArgs e)
        {
            GetPrintStr hpos = new GetPrintStr();
            double fukuan;
            // 付款金额须是数字，空着或不是数字都提示重输
            if (double.TryParse(tbFukuan.Text, out fukuan))
            {
                string p = hpos.Print(fukuan);
                MessageBox.Show(p);
                PrintDocument pd = new PrintDocument();
                // StandardPrintController sends the pages without a progress dialog.
                pd.PrintController = new StandardPrintController();
                //设置打印事件
                pd.PrintPage += new PrintPageEventHandler(this.pd_PrintPage);
                //开始打印
                pd.Print();
                pd.Dispose();
            }
            else
            {
                MessageBox.Show("请输入付款金额");
                return;
            }
            Jiezhang();
        }
        private void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            SetDal setdal = new SetDal();
            GetPrintStr hpos = new GetPrintStr();    //创建打印内容
            // Parses the text again; the caller has already checked it with TryParse.
            string print = hpos.Print(Convert.ToDouble(tbFukuan.Text));   //获取打印字符
            Graphics g = e.Graphics;
            SolidBrush sbrush = new SolidBrush(System.Drawing.Color.Black);
            // The first line is the company name stored under the "公司名称" setting.
            string str = setdal.GetValue("公司名称"); //第一行
            Font sfootu = new System.Drawing.Font("黑体", 15);
            Font sfoot = new System.Drawing.Font("宋体", 9);
            g.DrawString(str, sfootu, sbrush, 0, 0);
            g.DrawString(print, sfoot, sbrush, 0, 0);   //打印内容
            // The brush and fonts are created for each page and released here.
            sbrush.Dispose(); sfootu.Dispose(); sfoot.Dispose();
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            Delete();
        }

        /// <summary>
        /// SelectedItem is null when no row is chosen; after a confirmed delete, LoadData refreshes
        /// the grid and total and also clears the payment box.
        /// </summary>
        private void Delete()
        {
            GouwucheModel model = (GouwucheModel)gwcGrid.SelectedItem;
            if (model == null)
            {
                MessageBox.Show("没有选中任何行！");
                return;
            }
            else if (MessageBox.Show("真的要删除:" + model.Shangpinmingcheng + "商品吗？",
                "提醒", MessageBoxButton.YesNo) == MessageBoxResult.Yes) //提示用户是否确认删除
            {
                GouwucheDAL dal = new GouwucheDAL();
                dal.DeleteById(model.Id);
                LoadData();
            }
        }
    }
}
