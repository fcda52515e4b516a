/*
 * Stock list for products. spxxGrid loads every row from ShangpinxinxiDAL, and btnSearch filters
 * by a name pattern wrapped in %. Add and edit go through SpkcEditUI and reload the full list when
 * that dialog returns true. Delete asks for confirmation by product name and removes by Id.
 * printOut opens SpkcRptUI modally. Sskgs leaves the search box focused with its text selected
 * after every load and search.
 */
using System.Windows;
using Wellanex.Dal;
using Wellanex.Model;

namespace JalvaFen.ShangpinKucun
{
    /// <summary>
    /// ShangpinkunListUI.xaml 的交互逻辑：商品库存的列表、查询、入库、修改、删除和打印
    /// </summary>
    public partial class ShangpinkunListUI : Window
    {
        public ShangpinkunListUI()
        {
            InitializeComponent();
        }

        private void LoadData()
        {
            spxxGrid.ItemsSource = new ShangpinxinxiDAL().ListAll();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            LoadData();
            Sskgs();
        }

        /// <summary>
        /// 按商品名称模糊查询
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            // For example, "tea" becomes "%tea%", so any name containing it is returned. An empty
            // box sends "%%".
            spxxGrid.ItemsSource = new ShangpinxinxiDAL().GetByGsm("%" + tbSpmch.Text + "%");
            Sskgs();
        }

        private void Sskgs()
        {
            tbSpmch.Focus();
            tbSpmch.SelectAll();
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            SpkcEditUI frm = new SpkcEditUI();
            frm.IsInsert = true;
            if (frm.ShowDialog() == true)
            {
                LoadData();
            }
        }

        /// <summary>
        /// Shared by the Edit button and double-click. With nothing selected it only warns.
        /// Otherwise it passes just the row's Id to SpkcEditUI.
        /// </summary>
        private void SpxxEdit()
        {
            ShangpinxinxiModel spxx = (ShangpinxinxiModel)spxxGrid.SelectedItem;
            if (spxx == null)
            {
                MessageBox.Show("没有选中任何行！");
                return;
            }
            SpkcEditUI frm = new SpkcEditUI();
            frm.IsInsert = false;
            frm.EditingId = spxx.Id;
            if (frm.ShowDialog() == true)
            {
                LoadData();
            }
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            SpxxEdit();
        }

        private void spxxGrid_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            SpxxEdit();
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            ShangpinxinxiModel spxx = (ShangpinxinxiModel)spxxGrid.SelectedItem;
            if (spxx == null)
            {
                MessageBox.Show("没有选中任何行！");
                return;
            }
            // The confirmation shows the product name, but the delete itself goes by Id.
            if (MessageBox.Show("真的要删除:" + spxx.Shangpinmingcheng + "这个商品吗？", "提醒", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                new ShangpinxinxiDAL().DeleteById(spxx.Id);
                // LoadData lists every row, so a filter from an earlier search is not kept after a
                // delete.
                LoadData();
            }
        }

        private void printOut_Click(object sender, RoutedEventArgs e)
        {
            SpkcRptUI spkcRptUI = new SpkcRptUI();
            spkcRptUI.ShowDialog();
        }

        private void Exit_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
