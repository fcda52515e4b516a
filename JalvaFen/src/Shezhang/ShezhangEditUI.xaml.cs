/*
 * Credit-record dialog. The caller sets IsInsert and EditingId. Window_Loaded binds to szGrid
 * either a new model dated today with status "未结帐" or the row from ShezhangDAL. btnOK saves the
 * bound model: an insert clears the fields for the next record, while an edit keeps them and
 * reports success. Pressing Enter inside szGrid moves focus to the next control, and any close
 * sets DialogResult to true.
 */
using System;
using System.ComponentModel;
using System.Windows;
using Wellanex.Dal;
using Wellanex.Model;

namespace JalvaFen.Shezhang
{
    /// <summary>
    /// ShezhangEditUI.xaml 的交互逻辑
    /// </summary>
    public partial class ShezhangEditUI : Window
    {
        #region 字段和属性

        /// <summary>
        /// Backing field of EditingId; it is used only when IsInsert is false.
        /// </summary>
        private int id;
        public int EditingId
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// Backing field of IsInsert. It must be set before the window loads, because Window_Loaded
        /// reads it once.
        /// </summary>
        private bool isinsert;
        public bool IsInsert
        {
            get { return isinsert; }
            set { isinsert = value; }
        }

        #endregion

        #region 构造方法

        public ShezhangEditUI()
        {
            InitializeComponent();
        }

        #endregion

        #region 方法：窗口加载

        /// <summary>
        /// 新增时日期为今天；新赊账一律按未结帐保存（见 ShezhangDAL.Insert）
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (IsInsert)
            {
                ShezhangModel model = new ShezhangModel();
                model.shezhangriqi = DateTime.Today;
                model.shezhangzhuangtai = "未结帐";
                szGrid.DataContext = model;
            }
            else
            {
                szGrid.DataContext = new ShezhangDAL().GetById(EditingId);
            }
            tbSzdw.Focus();
        }

        #endregion

        #region 控件：保存、返回按钮事件

        /// <summary>
        /// Resets the inputs after an insert. tbSzzt is not cleared, so the status text carries
        /// over to the next record.
        /// </summary>
        private void Kongzhi()
        {
            dpSzrq.SelectedDate = DateTime.Today;
            tbSzdw.Text = "";
            tbSzxm.Text = "";
            tbSzr.Text = "";
            tbSzje.Text = "";
            tbSzbz.Text = "";
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            bool flag = true;
            // All six boxes are required, tbSzzt and tbSzbz included. A single space counts as
            // filled, which is why the message suggests pressing space.
            CommonHelper.CheckTextboxNotEmpty(ref flag, tbSzdw, tbSzxm, tbSzr, tbSzje, tbSzzt, tbSzbz);
            if (!flag)
            {
                MessageBox.Show("红色框为必填项，无内容可填可按空格键");
                return;
            }
            ShezhangModel model = (ShezhangModel)szGrid.DataContext;
            if (IsInsert)
            {
                new ShezhangDAL().Insert(model);
                Kongzhi();
            }
            else
            {
                new ShezhangDAL().Update(model);
                MessageBox.Show("数据修改成功。");
            }
        }

        private void btnExit_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        #endregion

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            this.DialogResult = true;
        }

        private void szGrid_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Only Enter is caught. Marking it handled keeps the key from reaching the focused
            // control, and focus moves to the next element in tab order.
            UIElement element = e.OriginalSource as UIElement;
            if (e.Key == System.Windows.Input.Key.Enter)
            {
                e.Handled = true;
                element.MoveFocus(new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.Next));
            }
        }
    }
}
