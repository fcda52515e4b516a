/*
 * Edit dialog for one Kehutuihuo record. The caller sets IsInsert, and EditingId when editing,
 * before showing the window. Window_Loaded then binds a new model, or one loaded by id, to thGrid.
 * The OK button checks that the five text boxes are filled, sends the bound model to Insert or
 * Update, and clears the boxes. After an update the window switches to insert mode. The exit
 * button and closing both set DialogResult to true, and Enter moves focus to the next control.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Wellanex.Model;
using Wellanex.Dal;

namespace JalvaFen.Kehutuihuo
{
    /// <summary>
    /// KehutuihuoEditUI.xaml 的交互逻辑
    /// </summary>
    public partial class KehutuihuoEditUI : Window
    {
        public KehutuihuoEditUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Read only in Window_Loaded and btnOK_Click; the default false means edit mode, so a
        /// caller that adds records must set it before ShowDialog.
        /// </summary>
        private bool _isInsert;

        public bool IsInsert
        {
            get { return _isInsert; }
            set { _isInsert = value; }
        }

        /// <summary>
        /// Used only when IsInsert is false, to load the record that gets bound to thGrid.
        /// </summary>
        private int _editingId;

        public int EditingId
        {
            get { return _editingId; }
            set { _editingId = value; }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (IsInsert == true)
            {
                KehutuihuoModel model = new KehutuihuoModel();
                thGrid.DataContext = model;
            }
            else
            {
                KehutuihuoModel model = new KehutuihuoDAL().GetById(EditingId);
                thGrid.DataContext = model;
            }
            tbSpmch.Focus();
        }

        /// <summary>
        /// Clears the five boxes but keeps the same DataContext object, so the next insert passes
        /// that same model instance to Insert again.
        /// </summary>
        private void Kongzhi()
        {
            tbSpmch.Text = "";
            tbSl.Text = "";
            tbThr.Text = "";
            tbThyy.Text = "";
            tbThbzh.Text = "";
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            bool result = true;
            // result starts true and goes by ref so the helper can turn it false; the message
            // tells the user that a single space counts as filled.
            CommonHelper.CheckTextboxNotEmpty(ref result, tbSpmch, tbSl, tbThr, tbThyy, tbThbzh);
            if (result == false)
            {
                MessageBox.Show("红色框为必填项，无内容可填可按空格键");
                return;
            }
            else if (IsInsert == true)
            {
                KehutuihuoModel model = (KehutuihuoModel)this.thGrid.DataContext;
                new KehutuihuoDAL().Insert(model);
                Kongzhi();
            }
            else
            {
                KehutuihuoModel model = (KehutuihuoModel)this.thGrid.DataContext;
                new KehutuihuoDAL().Update(model);
                Kongzhi();
                // 表单已清空，再保存就是新增一条，不再改写刚修改的记录
                IsInsert = true;
                MessageBox.Show("数据修改成功。");
            }
        }

        private void btnExit_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.DialogResult = true;
        }

        private void tbSl_GotFocus(object sender, RoutedEventArgs e)
        {
            // Selecting the whole value lets typing replace the old quantity instead of adding to
            // it.
            tbSl.SelectAll();
        }

        private void thGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter is marked handled and turned into a move to the next focusable control, so
            // each box can be confirmed in turn.
            UIElement keyboardFocus = e.OriginalSource as UIElement;
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                keyboardFocus.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
        }
    }
}
