/*
 * Edits one product record through a form whose grid DataContext holds the model. Window_Loaded
 * binds a blank model for a new product, or the one fetched by EditingId. Leaving the code box
 * swaps in the stored product when that code already exists. OK checks the required boxes and
 * looks the code up again. It then inserts or updates the bound model and resets the form.
 */
using System.Windows;
using System.Windows.Controls;
using Wellanex.Model;
using Wellanex.Dal;

namespace JalvaFen.ShangpinKucun
{
    /// <summary>
    /// Interaction logic for SpkcEditUI.xaml
    /// </summary>
    public partial class SpkcEditUI : Window
    {
        public SpkcEditUI()
        {
            InitializeComponent();
        }

        private bool _isinsert;
        public bool IsInsert
        {
            get { return _isinsert; }
            set { _isinsert = value; }
        }

        /// <summary>
        /// Read only in Window_Loaded, and only when IsInsert is false.
        /// </summary>
        private int _editingid;
        public int EditingId
        {
            get { return _editingid; }
            set { _editingid = value; }
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (IsInsert)
            {
                ShangpinxinxiModel spxx = new ShangpinxinxiModel();
                spxxGrid.DataContext = spxx;
            }
            else
            {
                ShangpinxinxiDAL spxxdal = new ShangpinxinxiDAL();
                ShangpinxinxiModel spxx = spxxdal.GetById(EditingId);
                this.spxxGrid.DataContext = spxx;
            }
            // 因为刚从其它窗口调用此窗口。要把焦点定位在此窗口的第一个输入控件上。
            tbSpbm.Focus();
        }

        /// <summary>
        /// 恢复控件为初始状态
        /// </summary>
        private void Kongzhi()
        {
            // Only the text boxes are cleared; the DataContext keeps the same model object.
            tbSpbm.Text = "";
            tbSpmch.Text = "";
            tbSpdw.Text = "";
            tbSpgg.Text = "";
            tbSpxh.Text = "";
            tbSpjj.Text = "";
            tbSpsj.Text = "";
            tbSpbj.Text = "";
            tbSpbzh.Text = "";

        }
        /// <summary>
        /// Only a new product (IsInsert) whose code is not stored yet is inserted; a product being
        /// edited, or a code already stored, is written through Update.
        /// </summary>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            bool done = true;
            // done is passed by ref so the helper can flag an empty box; the save continues only
            // if it is still true.
            CommonHelper.CheckTextboxNotEmpty(ref done, tbSpbm, tbSpmch,
                    tbSpjj, tbSpsj, tbSpbj, tbSpjj, tbSpsj, tbSpbzh);
            if (!done)
            {
                MessageBox.Show("红色框为必填项，无内容可填可按空格键");
            }
            else
            {
                ShangpinxinxiDAL db = new ShangpinxinxiDAL();
                // Example: with IsInsert true but the typed code already stored, sp is non-null,
                // so the Update branch runs instead of Insert.
                ShangpinxinxiModel sp = db.GetBySpbm(tbSpbm.Text);
                if (IsInsert && sp == null)
                {
                    ShangpinxinxiModel spnew = (ShangpinxinxiModel)spxxGrid.DataContext;
                    new ShangpinxinxiDAL().Insert(spnew);
                    Kongzhi();
                }
                else
                {
                    // When the code already exists or a product is being edited, the notice is shown
                    // first and then the current data context is written through Update.
                    MessageBox.Show("商品库中已有此商，请修改相应的商品数量即可。", "注意", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    // The model saved is whatever the DataContext holds, which tbSpbm_LostFocus
                    // may already have replaced with the stored product.
                    ShangpinxinxiModel spnew = (ShangpinxinxiModel)spxxGrid.DataContext;
                    new ShangpinxinxiDAL().Update(spnew);
                    Kongzhi();
                    // 表单已清空，再保存就是新增一条，不再改写刚修改的记录
                    IsInsert = true;
                    MessageBox.Show("数据修改成功。");
                }
            }
        }

        private void btnExit_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Setting DialogResult here makes ShowDialog return true however the window is closed,
            // including from the title bar.
            DialogResult = true;
        }

        private void tbSpbm_LostFocus(object sender, RoutedEventArgs e)
        {
            Wellanex.Dal.ShangpinxinxiDAL db = new Wellanex.Dal.ShangpinxinxiDAL();

            // On a match the form switches to the stored product so its fields can be adjusted;
            // with no match the current model stays bound.
            Wellanex.Model.ShangpinxinxiModel sp = db.GetBySpbm(tbSpbm.Text);
            //注意，首先判断查找是否有此商品
            if (sp != null)
            {
                spxxGrid.DataContext = sp;
            }


        }

        private void spxxGrid_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Enter pressed in any child of the grid is caught while tunnelling, marked handled,
            // and turned into a move to the next control in tab order.
            UIElement u = e.OriginalSource as UIElement;
            if (e.Key == System.Windows.Input.Key.Enter)
            {
                e.Handled = true;
                u.MoveFocus(new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.Next));
            }
        }

    }
}
