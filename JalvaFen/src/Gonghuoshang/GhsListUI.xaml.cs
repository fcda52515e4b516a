/*
 * Lists supplier company records in a grid and lets the user add, edit, delete and search them.
 * Add and edit open GhsEditUI as a modal dialog, and the edit path passes it the selected row's
 * Id. The grid is reloaded from FahuoshangDAL.ListAll only when that dialog returns true. Delete
 * asks for confirmation by company name before calling the DAL. A search replaces the grid's
 * source with a filtered array, which stays until the next full reload.
 */
using System.Windows;
using System.Windows.Controls;

using Wellanex.Dal;
using Wellanex.Model;

namespace JalvaFen.Gonghuoshang
{
    /// <summary>
    /// GhsListUI.xaml 的交互逻辑
    /// </summary>
    public partial class GhsListUI : Window
    {
        public GhsListUI()
        {
            this.InitializeComponent();
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            GhsEditUI frmGhsEdt = new GhsEditUI();
            frmGhsEdt.IsInsert = true;
            // ShowDialog returns a nullable bool, so a dialog closed with false or no result
            // leaves the grid untouched and skips the reload.
            if (frmGhsEdt.ShowDialog() == true)
                this.LoadData();  
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            this.FahuoshangEdit();
        }

        private void FahuoshangEdit()
        {
            FahuoshangModel selFhsmodel = (FahuoshangModel)fahuoshangGrid.SelectedItem;
            if (selFhsmodel == null)
            {
                MessageBox.Show("没有选中任何行！");
            }
            else
            {
                GhsEditUI frmGhsEdt = new GhsEditUI();
                frmGhsEdt.IsInsert = false;
                // The dialog receives only the row's Id, not the model object shown in the grid.
                frmGhsEdt.EditingId = selFhsmodel.Id;
                if (frmGhsEdt.ShowDialog() == true)
                    this.LoadData();
            }
        }

        private void Delete()
        {
            FahuoshangModel selFhsmodel = (FahuoshangModel)fahuoshangGrid.SelectedItem;

            if (selFhsmodel == null)
            {
                MessageBox.Show("没有选中任何行！");
            }
            else
            {
                if (MessageBox.Show("真的要删除:" + selFhsmodel.fahuoshangmingcheng + "的这个公司信息吗？", "提醒", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    FahuoshangDAL fhsDal = new FahuoshangDAL();
                    fhsDal.DeleteById(selFhsmodel.Id);
                    // Reloading the full list here also discards any search result that was
                    // showing.
                    this.LoadData();
                }
            }
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            this.Delete();
        }

        private void excelOut_Click(object sender, RoutedEventArgs e)
        {

        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {
            // Wraps the typed text in % wildcards, so typing abc passes %abc% and an empty box
            // passes %%.
            FahuoshangModel[] all = new FahuoshangDAL().GetByGsm("%" + tbGsmch.Text + "%");
            fahuoshangGrid.ItemsSource = all;
            // Refocusing and selecting the search text lets the next search be typed straight over
            // the old one.
            this.Sskgs();
        }
        
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.Sskgs();
            this.LoadData();
        }

        private void Sskgs()
        {
            tbGsmch.Focus();
            tbGsmch.SelectAll();
        }
            
        /// <summary>
        /// A double-click takes the same path as the Edit button, including the message when no row
        /// is selected.
        /// </summary>
        private void yuangongGrid_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.FahuoshangEdit();
        }

        private void LoadData()
        {
            FahuoshangModel[] all = new FahuoshangDAL().ListAll();
            fahuoshangGrid.ItemsSource = all;
        }

        private void Exit_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
