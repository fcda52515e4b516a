/*
 * Lists operators in czyGrid and opens CaozuoyuanEditWindow to add or edit them. Every change is
 * followed by LoadData, which re-reads the whole caozuoyuan table. Add and edit reload only when
 * ShowDialog returns true, and the edit dialog sets that on every close. Delete asks for
 * confirmation, showing the user name, then deletes by Id.
 */
using System.Windows;
using Wellanex.Dal;
using Wellanex.Model;

namespace JalvaFen.Caozuoyuan
{
    /// <summary>
    /// CaozuoyuanListWindow.xaml 的交互逻辑：操作员的列表、新增、修改、删除
    /// </summary>
    public partial class CaozuoyuanListWindow : Window
    {
        public CaozuoyuanListWindow()
        {
            InitializeComponent();
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            CaozuoyuanEditWindow frmCzyEdt = new CaozuoyuanEditWindow();
            frmCzyEdt.IsInsert = true;
            if (frmCzyEdt.ShowDialog() == true)
                this.LoadData();
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            this.CaozuoyuanEdit();
        }

        /// <summary>
        /// Shared by the Edit button and double-click on the grid. Only the selected row's Id is
        /// passed, so the dialog reads the operator again from the database.
        /// </summary>
        private void CaozuoyuanEdit()
        {
            CaozuoyuanModel selCzymodel = (CaozuoyuanModel)czyGrid.SelectedItem;
            if (selCzymodel == null)
            {
                MessageBox.Show("没有选中任何行！");
            }
            else
            {
                CaozuoyuanEditWindow frmCzyEdt = new CaozuoyuanEditWindow();
                frmCzyEdt.IsInsert = false;
                frmCzyEdt.EditingId = selCzymodel.Id;
                if (frmCzyEdt.ShowDialog() == true)
                    this.LoadData();
            }
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            CaozuoyuanModel selCzymodel = (CaozuoyuanModel)czyGrid.SelectedItem;
            if (selCzymodel == null)
            {
                MessageBox.Show("没有选中任何行！");
            }
            else if (MessageBox.Show("真的要删除操作员:" + selCzymodel.Yonghuming + "吗？", "提醒", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                // Deletion goes by Id, so two operators with the same user name are still told
                // apart.
                new CaozuoyuanDAL().DeleteById(selCzymodel.Id);
                this.LoadData();
            }
        }

        private void czyGrid_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            this.CaozuoyuanEdit();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.LoadData();
        }

        private void LoadData()
        {
            // Replaces ItemsSource with a newly read array instead of changing rows in place.
            czyGrid.ItemsSource = new CaozuoyuanDAL().ListAll();
        }

        private void Exit_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
