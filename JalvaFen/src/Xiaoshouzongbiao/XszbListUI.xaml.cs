/*
 * Lists sales records and filters them by a date range. On load, and again after every delete,
 * LoadData resets the range to the last month and shows the full list from
 * XiaoshoubiaoDAL.ListAll. A search sends both picker dates to ListDateAll as yyyy-MM-dd strings
 * and shows only what that call returns.
 */
using System;
using System.Windows;

using Wellanex.Dal;
using Wellanex.Model;

namespace JalvaFen.Xiaoshouzongbiao
{
    /// <summary>
    /// XszbListUI.xaml 的交互逻辑
    /// </summary>
    public partial class XszbListUI : Window
    {
        public XszbListUI()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            this.LoadData();
        }

        private void LoadData()
        {
            // AddMonths clamps the day, so going back from the 31st into a 30-day month gives the
            // 30th.
            dpStar.SelectedDate = DateTime.Today.AddMonths(-1);
            dpEnd.SelectedDate = DateTime.Today;
            
            XiaoshoubiaoModel[] all = new XiaoshoubiaoDAL().ListAll();
            xszbGrid.ItemsSource = all;
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            this.Delete();
        }

        private void Delete()
        {
            XiaoshoubiaoModel selXsbmodel = (XiaoshoubiaoModel)xszbGrid.SelectedItem;

            if (selXsbmodel == null)
            {
                MessageBox.Show("没有选中任何行！");
            }
            else
            {
                if (MessageBox.Show("真的要删除:" + selXsbmodel.xiaoshoushangpinmingcheng + "这条销售记录吗？", "提醒", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    XiaoshoubiaoDAL xsbDal = new XiaoshoubiaoDAL();
                    xsbDal.DeleteById(selXsbmodel.Id);
                    // This reload also resets both date pickers, so a filtered view is lost after
                    // a delete.
                    this.LoadData();
                }
            }
        }

        private void btnExit_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btnSerch_Click(object sender, RoutedEventArgs e)
        {
            // The user can clear either picker; when a date is missing the search is skipped and
            // the grid is left as it is.
            if (dpStar.SelectedDate == null || dpEnd.SelectedDate == null)
                return;
            // The format gives a four-digit year, a two-digit month and a two-digit day,
            // zero-padded, with no time part.
            XiaoshoubiaoModel[] all = new XiaoshoubiaoDAL().ListDateAll(dpStar.SelectedDate.Value.ToString("yyyy-MM-dd"), dpEnd.SelectedDate.Value.ToString("yyyy-MM-dd"));
            xszbGrid.ItemsSource = all;
        }
      
    }
}
