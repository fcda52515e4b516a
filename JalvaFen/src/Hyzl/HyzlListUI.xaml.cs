/*
 * Member-data window. On load, hyzlGrid shows all rows from HyzlDAL. btnSearch replaces them with
 * a pattern match. Add and edit open HyzlEditUI and reload the full list when it returns true.
 * Delete asks for confirmation by member name and removes by ID. After a load or search, Sskgs
 * focuses and selects the search box, so the next query is typed straight over the old one.
 */
using System.Windows;
using Wellanex.Dal;
using Wellanex.Model;

namespace JalvaFen.Hyzl
{
    /// <summary>
    /// HyzlListUI.xaml 的交互逻辑：会员资料的列表、查询、新增、修改、删除
    /// </summary>
    public partial class HyzlListUI : Window
    {
        public HyzlListUI()
        {
            InitializeComponent();
        }

        private void LoadData()
        {
            hyzlGrid.ItemsSource = new HyzlDAL().ListAll();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            LoadData();
            Sskgs();
        }

        /// <summary>
        /// 按卡号或姓名模糊查询
        /// </summary>
        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            // The text is wrapped in % on both sides, for example "13" becomes "%13%", so a match
            // anywhere in the value counts. An empty box sends "%%".
            hyzlGrid.ItemsSource = new HyzlDAL().GetByGsm("%" + tbHykhXm.Text + "%");
            Sskgs();
        }

        private void Sskgs()
        {
            tbHykhXm.Focus();
            tbHykhXm.SelectAll();
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            HyzlEditUI frm = new HyzlEditUI();
            frm.IsInsert = true;
            if (frm.ShowDialog() == true)
            {
                LoadData();
            }
        }

        /// <summary>
        /// Shared by the Edit button and double-click. When the dialog returns true, the full list
        /// is reloaded, so any search filter is dropped.
        /// </summary>
        private void HyzlEdit()
        {
            HyzlModel hyzl = (HyzlModel)hyzlGrid.SelectedItem;
            if (hyzl == null)
            {
                MessageBox.Show("没有选中任何行！");
                return;
            }
            HyzlEditUI frm = new HyzlEditUI();
            frm.IsInsert = false;
            frm.EditingId = hyzl.ID;
            if (frm.ShowDialog() == true)
            {
                LoadData();
            }
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            HyzlEdit();
        }

        private void hyzlGrid_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            HyzlEdit();
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            HyzlModel hyzl = (HyzlModel)hyzlGrid.SelectedItem;
            if (hyzl == null)
            {
                MessageBox.Show("没有选中任何行！");
                return;
            }
            if (MessageBox.Show("真的要删除:" + hyzl.Xm + "的会员资料吗？", "提醒", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                new HyzlDAL().DeleteById(hyzl.ID);
                // Reloading after a delete also shows all rows again, not the last search result.
                LoadData();
            }
        }

        private void Exit_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
