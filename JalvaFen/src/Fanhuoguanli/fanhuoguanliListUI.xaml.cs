/*
 * Shows the records returned by FanhuobiaoDAL in a grid and lets the user add, edit, delete,
 * search and print the selected one. Loading fetches every record with ListAll, and searching
 * replaces the grid source with what GetByGsm returns for the search box text. Add and edit both
 * open FanhuoEditUI modally, setting IsInsert and, for edits, EditingId, and reload the grid only
 * when the dialog returns true. Printing builds a PrintDocument whose page handler reads the
 * grid's current selection at print time and draws it as a text label.
 */
namespace JalvaFen.Fanhuoguanli {
    using Wellanex.Dal;
    using Wellanex.Model;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    
    
    /// <summary>
    /// FanhuoguanliListUI
    /// </summary>
    public partial class FanhuoguanliListUI : System.Windows.Window {
        
        public FanhuoguanliListUI() {
            this.InitializeComponent();
        }
        
        private void btnAdd_Click(object sender, RoutedEventArgs e) {
            FanhuoEditUI frm = new FanhuoEditUI();
            //设置为新增方式
            frm.IsInsert = true;
            // ShowDialog blocks until the edit window closes, and its nullable result is true only
            // when that window set DialogResult to true, so cancelling or closing it leaves the
            // grid untouched.
            bool? rs = frm.ShowDialog();
            //修改数据后重新装载
            if (rs == true) {
                this.LoadData();
            }
        }
        
        private void btnEdit_Click(object sender, RoutedEventArgs e) {
            this.FanhuobiaoEdit();
        }

        private void FanhuobiaoEdit() {
            //确定是否选中了需要选择的数据
            FanhuobiaoModel fhgl;
            // The grid only ever holds FanhuobiaoModel arrays from LoadData or the search, so a
            // null here means no row is selected.
            fhgl = ((FanhuobiaoModel)(this.fanhuobiaoGrid.SelectedItem));
            if ((fhgl == null)) {
                MessageBox.Show("没有选中任何行！");
                return ;
            }
            //显示修改的用户框
            FanhuoEditUI frm = new FanhuoEditUI();
            //设置为修改方式
            frm.IsInsert = false;
            //记录要修改的记录的id
            frm.EditingId = fhgl.Id;
            // EditingId is assigned before ShowDialog, so it is already set while the dialog runs.
            bool? rs = frm.ShowDialog();
            //修改数据后重新装载
            if (rs == true) {
                this.LoadData();
            }
        }
        
        private void btnDelete_Click(object sender, RoutedEventArgs e) {
            this.Delete();
        }

        private void Delete() {
            FanhuobiaoModel fhgl;
            fhgl = ((FanhuobiaoModel)(this.fanhuobiaoGrid.SelectedItem));
            if ((fhgl == null)) {
                MessageBox.Show("没有选中任何行！");
                return ;
            }
            // The prompt names the selected row's jiehuogongsi, and only a Yes answer deletes by
            // Id and reloads; any other answer changes nothing.
            if ((MessageBox.Show((("真的要删除:" 
                            + (fhgl.jiehuogongsi + "的这个返货记录吗？"))), 
                    "提醒", 
                    MessageBoxButton.YesNo) == MessageBoxResult.Yes)) {
                //调用DAL写的方法，传入要删除的记录的id
                FanhuobiaoDAL dal = new FanhuobiaoDAL();
                dal.DeleteById(fhgl.Id);
                this.LoadData();
            }
        }
        
        private void Exit_Click(object sender, RoutedEventArgs e) {
            this.Close();
        }
        
        private void btnSearch_Click(object sender, RoutedEventArgs e) {
            //根据公司名查询返货表记录
            FanhuobiaoDAL dal = new FanhuobiaoDAL();
            FanhuobiaoModel[] fhbs;
            // Typing abc sends %abc% to GetByGsm, and an empty box sends %%.
            fhbs = dal.GetByGsm(("%" 
                            + (this.tbGsmch.Text + "%")));
            //显示查询结果
            this.fanhuobiaoGrid.ItemsSource = fhbs;
            // Focusing and selecting the search text lets the next query be typed straight over
            // the old one.
            this.Sskgs();
        }
        
        private void fhglGrid_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e) {
            this.FanhuobiaoEdit();
        }
        
        private void Window_Loaded(object sender, RoutedEventArgs e) {
            this.Sskgs();
            this.LoadData();
        }
        
        private void Sskgs() {
            this.tbGsmch.Focus();
            this.tbGsmch.SelectAll();
        }
        
        private void LoadData() {
            //调用Dal方法查询所有返货表记录
            FanhuobiaoDAL dal = new FanhuobiaoDAL();
            FanhuobiaoModel[] fhbs;
            fhbs = dal.ListAll();
            // Assigning a fresh array replaces any search result that was showing, so every add,
            // edit or delete drops the current filter.
            this.fanhuobiaoGrid.ItemsSource = fhbs;
        }

        private void btFht_Click(object sender, RoutedEventArgs e) {
            FanhuobiaoModel fhb = (FanhuobiaoModel)fanhuobiaoGrid.SelectedItem;
            if (fhb == null) {
                MessageBox.Show("没有选中任何行！");
                return;
            }
            // 以下是打印的
            System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
            // StandardPrintController prints without the status dialog that PrintDocument
            // otherwise shows.
            pd.PrintController = new System.Drawing.Printing.StandardPrintController();
            // The handler never sets HasMorePages, so each print produces exactly one page.
            pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.fhtpd_PrintPage);
            // No PrinterSettings are set, so the document goes to the default printer. Print
            // raises PrintPage before it returns, which is why disposing right after is in order.
            pd.Print(); 
            pd.Dispose();
        }

        private void fhtpd_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // The selection is read again here rather than passed in; btFht_Click has just checked
            // that it is not null.
            FanhuobiaoModel fhb = (FanhuobiaoModel)fanhuobiaoGrid.SelectedItem;

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("邮:" + fhb.jiehuodizhi + "\n");
            sb.Append(fhb.jiehuogongsi + "\n");
            sb.Append(fhb.jiehuoren + "     （收）\n");
            sb.Append("-----------------------------------\n");
            sb.Append("发货公司：" + fhb.fahuogongsi + "\n");
            sb.Append("发货地址：" + fhb.fahuorendizhi + "\n");
            // The run of newlines after the phone line leaves blank space between the address
            // block and the cut line.
            sb.Append("发货电话：" + fhb.fahuorendianhuo + "\n\n\n\n\n\n\n\n\n\n\n\n");
            sb.Append("-----------沿此线上面裁下，以下内容做返货说明备注-------------\n\n");
            sb.Append("备注说明：\n");
            sb.Append(fhb.fahuobeizhu);

            System.Drawing.Graphics g = e.Graphics;
            System.Drawing.SolidBrush sbh = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            System.Drawing.Font font = new System.Drawing.Font("宋体", 15);
            // The whole text is drawn from the page's top-left corner in one call. With only a
            // start point given, lines break only at the newlines, and text running past the page
            // edge is cut off.
            g.DrawString(sb.ToString(), font, sbh, 0, 0);
            sbh.Dispose(); font.Dispose();
        }
    }
}
