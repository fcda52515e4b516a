/*
 * Lists ShezhangModel records in a grid with add, edit, delete and three search modes. Add and
 * edit open ShezhangEditUI modally and reload the full list only when it returns true. Delete
 * first asks for confirmation by name. Three radio buttons choose the search mode, and each search
 * text box checks its own radio button when it gets focus, so typing into a box selects that mode.
 * The print button opens SzWjzPrt as a modal dialog.
 */
using System.Windows;
using System.Windows.Controls;
using Wellanex.Model;
using Wellanex.Dal;

namespace JalvaFen.Shezhang
{
    /// <summary>
    /// ShezhangListUI.xaml 的交互逻辑
    /// </summary>
    public partial class ShezhangListUI : Window
    {
        public ShezhangListUI()
        {
            InitializeComponent();
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            ShezhangEditUI frmDetailEdit = new ShezhangEditUI();
            frmDetailEdit.IsInsert = true;
            if (frmDetailEdit.ShowDialog() == true)
                this.LoadData();   
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            this.ShezhangEdit();   
        }

        private void ShezhangEdit()
        {
            ShezhangModel selDetailModel = (ShezhangModel)shezhangGrid.SelectedItem;
            if (selDetailModel == null)
            {
                MessageBox.Show("没有选中任何行！");
            }
            else
            {
                ShezhangEditUI frmDetailEdit = new ShezhangEditUI();
                frmDetailEdit.IsInsert = false;
                frmDetailEdit.EditingId = selDetailModel.Id;
                if (frmDetailEdit.ShowDialog() == true)
                    this.LoadData();
            }
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            this.Delete();
        }

        private void Delete()
        {
            ShezhangModel selDetailModel = (ShezhangModel)shezhangGrid.SelectedItem;

            if (selDetailModel == null)
            {
                MessageBox.Show("没有选中任何行！");
            }
            else
            {
                // The prompt shows the selected row's shezhangren value, so the user confirms the
                // right record before it is deleted.
                if (MessageBox.Show("真的要删除:" + selDetailModel.shezhangren + "的欠帐记录吗？", "提醒", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    ShezhangDAL detailDal = new ShezhangDAL();
                    detailDal.DeleteById(selDetailModel.Id);
                    this.LoadData();
                }
            }
        }

        private void Exit_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void shezhangGrid_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.ShezhangEdit();
        }

        private void btSercher_Click(object sender, RoutedEventArgs e)
        {
            // Only one branch runs, picked by whichever radio button is checked; with none checked
            // the click does nothing and the grid keeps its current rows.
            if (rdbJsr.IsChecked == true)
            {
                tbJsr.Focus();
                // The name and unit searches wrap the trimmed text in % wildcards, so typing " ab
                // " sends %ab%.
                ShezhangModel[] all = new ShezhangDAL().GetByGsm("%" + tbJsr.Text.Trim() + "%");
                shezhangGrid.ItemsSource = all;
            }
            else if (rdbtSzzt.IsChecked == true)
            {
                tbSzzt.Focus();
                // This mode sends the trimmed text with no wildcards added, unlike the other two
                // modes.
                ShezhangModel[] all = new ShezhangDAL().ListAllSzzt(tbSzzt.Text.Trim());
                shezhangGrid.ItemsSource = all;
            }
            else if (rdbSzdw.IsChecked == true)
            {
                tbSzdw.Focus();
                ShezhangModel[] all = new ShezhangDAL().ListAllSzdw("%" + tbSzdw.Text.Trim() + "%");
                shezhangGrid.ItemsSource = all;
            }
        }

         private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.LoadData();
        }

        private void LoadData()
        {
            // Reloading after an add, edit or delete replaces any search result with the full
            // list.
            ShezhangModel[] all = new ShezhangDAL().ListAll();
            shezhangGrid.ItemsSource = all;
        }

        private void excelOut_Click(object sender, RoutedEventArgs e)
        {
            SzWjzPrt szWjzPrt = new SzWjzPrt();
            szWjzPrt.ShowDialog();
        }

        /// <summary>
        /// Checking the radio button on focus keeps the search mode in step with the box being
        /// typed into.
        /// </summary>
        private void tbSzdw_GotFocus(object sender, RoutedEventArgs e)
        {
            rdbSzdw.IsChecked = true;
        }

        private void tbJsr_GotFocus(object sender, RoutedEventArgs e)
        {
            rdbJsr.IsChecked = true;
        }

        private void tbSzzt_GotFocus(object sender, RoutedEventArgs e)
        {
            rdbtSzzt.IsChecked = true;
        }

        /// <summary>
        /// Sets the same radio button as tbSzdw_GotFocus.
        /// </summary>
        private void tbSzdw_GotFocus_1(object sender, RoutedEventArgs e)
        {
            rdbSzdw.IsChecked = true;
        }
    }
}
