/*
 * A reset window that asks for one Yes/No confirmation, then calls DeleteAll on the DAL of each
 * data set whose check box is ticked, and reports success.
 */
using System.Windows;
using System.Windows.Controls;
using Wellanex.Dal;

namespace JalvaFen.XtFormat
{
    /// <summary>
    /// FormatWindow.xaml 的交互逻辑
    /// </summary>
    public partial class FormatWindow : Window
    {
        public FormatWindow()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // Any answer other than Yes deletes nothing.
            if (MessageBox.Show("只有在新安装软件记帐初期才进行初始化。真的要初始吗？", "警告!", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
                // Each box is tested separately, so any combination of sets can be cleared. A box
                // that is unticked or in the indeterminate (null) state is skipped.
                if (chkFhs.IsChecked == true)
                {
                    new FahuoshangDAL().DeleteAll();
                }
                if (chkFhxx.IsChecked == true)
                {
                    new FanhuobiaoDAL().DeleteAll();
                }
                if (chkKhth.IsChecked == true)
                {
                    new KehutuihuoDAL().DeleteAll();
                }
                if (chkSpk.IsChecked == true)
                {
                    new ShangpinxinxiDAL().DeleteAll();
                }
                if (chkSz.IsChecked == true)
                {
                    new ShezhangDAL().DeleteAll();
                }
                if (chkXs.IsChecked == true)
                {
                    new XiaoshoubiaoDAL().DeleteAll();
                }
                if (chkSr.IsChecked == true)
                {
                    new ShouruDAL().DeleteAll();
                }
                if (chkZc.IsChecked == true)
                {
                    new ZhichuDAL().DeleteAll();
                }
                if (chkHyzl.IsChecked == true)
                {
                    new HyzlDAL().DeleteAll();
                }
                if (chkHyyw.IsChecked == true)
                {
                    new HyxfDAL().DeleteAll();
                }
                // The success message appears once every selected delete call has returned,
                // including when no box was ticked and nothing was deleted.
                MessageBox.Show("系统初始化成功，可以重新记帐。", "提示", MessageBoxButton.OK);
            }
        }
    }
}
