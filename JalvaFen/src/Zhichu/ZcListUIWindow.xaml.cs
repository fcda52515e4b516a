/*
 * Expense records window. On load, the date pickers default to the past month up to today, but
 * LoadData still lists every row from ZhichuDAL; only btnSerch applies the range. Add and edit
 * open ZcEditUIWindow and reload the full list when it returns true. Delete confirms by the
 * record's Xm and removes by Id.
 */
using System;
using System.Windows;
using Wellanex.Dal;
using Wellanex.Model;

namespace JalvaFen.Zhichu
{
    /// <summary>
    /// ZcListUIWindow.xaml 的交互逻辑：资金支出的列表、按日期查询、新增、修改、删除
    /// </summary>
    public partial class ZcListUIWindow : Window
    {
        public ZcListUIWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // AddMonths clamps to the last valid day of the month, so starting from the 31st the
            // start date can land on the 30th or earlier.
            dpStar.SelectedDate = DateTime.Today.AddMonths(-1);
            dpEnd.SelectedDate = DateTime.Today;
            LoadData();
        }

        private void LoadData()
        {
            zcGrid.ItemsSource = new ZhichuDAL().ListAll();
        }

        private void btnSerch_Click(object sender, RoutedEventArgs e)
        {
            // If either picker is empty, the search does nothing and the grid keeps its rows.
            if (dpStar.SelectedDate == null || dpEnd.SelectedDate == null)
                return;
            // Both dates are sent as "yyyy-MM-dd" strings, so any time of day is dropped before
            // the DAL sees them.
            zcGrid.ItemsSource = new ZhichuDAL().ListDateAll(dpStar.SelectedDate.Value.ToString("yyyy-MM-dd"), dpEnd.SelectedDate.Value.ToString("yyyy-MM-dd"));
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            ZcEditUIWindow frm = new ZcEditUIWindow();
            frm.IsInsert = true;
            if (frm.ShowDialog() == true)
                LoadData();
        }

        /// <summary>
        /// Shared by the Edit button and double-click. Only the selected row's Id is passed to the
        /// dialog.
        /// </summary>
        private void ZcEdit()
        {
            ZhichuModel zc = (ZhichuModel)zcGrid.SelectedItem;
            if (zc == null)
            {
                MessageBox.Show("没有选中任何行！");
                return;
            }
            ZcEditUIWindow frm = new ZcEditUIWindow();
            frm.IsInsert = false;
            frm.EditingId = zc.Id;
            if (frm.ShowDialog() == true)
                LoadData();
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            ZcEdit();
        }

        private void zcGrid_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            ZcEdit();
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            ZhichuModel zc = (ZhichuModel)zcGrid.SelectedItem;
            if (zc == null)
            {
                MessageBox.Show("没有选中任何行！");
                return;
            }
            if (MessageBox.Show("真的要删除:" + zc.Xm + "这条支出记录吗？", "提醒", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                new ZhichuDAL().DeleteById(zc.Id);
                // The reload lists all rows, so a date filter from btnSerch is not kept after a
                // delete.
                LoadData();
            }
        }

        private void btnExit_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
