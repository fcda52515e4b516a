/*
 * Shows HyxfModel records in a grid with load, search, add, edit and delete. Loading fetches all
 * records with ListAll, and searching replaces the grid source with GetByGsm results for the
 * search box. Double-clicking runs HyEdit and the Edit button runs HyxfEdit. Both open HyxfEditUI
 * with IsInsert false and EditingId taken from the row's ID, and reload when the dialog returns
 * true. Delete asks for confirmation, naming the row's Kahao, before deleting by ID.
 */
namespace JalvaFen.Hyxf {
    using Wellanex.Dal;
    using Wellanex.Model;
    using System.Windows;
    using System.Windows.Controls;
    
    
    /// <summary>
    /// HyxfListUI
    /// </summary>
    public partial class HyxfListUI : System.Windows.Window {
        
        public HyxfListUI() {
            this.InitializeComponent();
        }
        
        private void LoadData() {
            HyxfDAL dal = new HyxfDAL();
            // The returned array is bound directly as the grid's items, replacing whatever was
            // shown.
            this.hyxfGrid.ItemsSource = dal.ListAll();
        }
        
        private void Window_Loaded(object sender, RoutedEventArgs e) {
            // The grid is filled before focus moves to the search box.
            this.LoadData();
            this.Sskgs();
        }
        
        private void btnSearch_Click(object sender, RoutedEventArgs e) {
            HyxfDAL dal = new HyxfDAL();
            HyxfModel[] hyxfs;
            // Searches by card number (Kahao); the text is wrapped in % wildcards before GetByGsm sees it,
            // and an empty box sends "%%".
            hyxfs = dal.GetByGsm(("%" 
                            + (this.tbHyxm.Text + "%")));
            // These results stay until the next LoadData; after an add, edit or delete the full
            // list returns and the filter is lost.
            this.hyxfGrid.ItemsSource = hyxfs;

            // Focusing and selecting the search text lets the next query overwrite it.
            this.Sskgs();
        }

        private void Sskgs() {
            this.tbHyxm.Focus();
            this.tbHyxm.SelectAll();
        }
        
        private void hyxfGrid_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            this.HyEdit();
        }

        private void HyEdit() {
            //获取选中未行
            HyxfModel hyxf;
            // SelectedItem is null when no row is selected, so the null check is the only guard
            // before ID is read.
            hyxf = ((HyxfModel)(this.hyxfGrid.SelectedItem));
            if ((hyxf == null)) {
                MessageBox.Show("没有选中任何行！");
                return;
            }
            //显示修改会员信息用户窗口
            HyxfEditUI frm = new HyxfEditUI();
            //设置为修改方式
            frm.IsInsert = false;
            //记录要修改的记录的id
            frm.EditingId = hyxf.ID;
            // Only a true result from the dialog triggers a reload; a cancelled edit leaves the
            // grid as it was.
            bool? rs = frm.ShowDialog();
            //修改数据后重新装载
            if (rs == true) {
                this.LoadData();
            }
        }
        
        private void btnAdd_Click(object sender, RoutedEventArgs e) {
            HyxfEditUI frm = new HyxfEditUI();
            //设置为新增方式
            frm.IsInsert = true;
            // New records appear only after the reload that follows a true result.
            bool? rs = frm.ShowDialog();
            //修改数据后重新装载
            if (rs == true) {
                this.LoadData();
            }
        }

        private void HyxfEdit()
        {
            //获取选中行
            HyxfModel hyxf;
            // Same selection check and dialog flow as HyEdit, but reached from the Edit button.
            hyxf = ((HyxfModel)(this.hyxfGrid.SelectedItem));
            if ((hyxf == null))
            {
                MessageBox.Show("没有选中任何行！");
                return;
            }
            //显示修改会员信息用户窗口
            HyxfEditUI frm = new HyxfEditUI();
            //设置为修改方式
            frm.IsInsert = false;
            //记录要修改的记录的id
            frm.EditingId = hyxf.ID;
            bool? rs = frm.ShowDialog();
            //修改数据后重新装载
            if (rs == true)
            {
                this.LoadData();
            }
        }
        
        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            HyxfEdit();
        }

        private void Delete() {
            HyxfModel hyxfMx;
            hyxfMx = ((HyxfModel)(this.hyxfGrid.SelectedItem));
            if ((hyxfMx == null)) {
                MessageBox.Show("没有选中任何行！");
                return ;
            }
            // The prompt shows Kahao for the user to recognise, while the deletion itself uses ID.
            if ((MessageBox.Show((("真的要删除卡号为:" 
                            + (hyxfMx.Kahao + "的会员吗？"))), 
                    "提醒", 
                    MessageBoxButton.YesNo) == MessageBoxResult.Yes)) {
                //调用DAL写的方法，传入要删除的记录的id
                HyxfDAL dal = new HyxfDAL();
                dal.DeleteById(hyxfMx.ID);
                // Reloading after the delete removes the row from view and clears any active
                // search filter.
                this.LoadData();
            }
        }
        
        private void btnDelete_Click(object sender, RoutedEventArgs e) {
            this.Delete();
        }
        
        private void Exit_Click(object sender, RoutedEventArgs e) {
            this.Close();
        }
    }
}
