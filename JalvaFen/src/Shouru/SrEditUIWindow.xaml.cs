/*
 * Edit dialog for one Shouru record, bound to srEditGrid. The caller sets IsInsert, and EditingId
 * when editing, before showing it. A new record starts with Rq set to today, while edit mode loads
 * the record by id. Save checks two text boxes and quietly returns if either is empty. Otherwise
 * it inserts or updates the bound model and resets the form. After an update the window switches
 * to insert mode, so later saves add new records.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Wellanex.Model;
using Wellanex.Dal;

namespace JalvaFen.Shouru
{
    /// <summary>
    /// SrEditUIWindow.xaml 的交互逻辑
    /// </summary>
    public partial class SrEditUIWindow : Window
    {
        public SrEditUIWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Default false means edit mode, and Window_Loaded reads it once, so it must be set before
        /// the window is shown.
        /// </summary>
        private bool _isInsert;

        public bool IsInsert
        {
            get { return _isInsert; }
            set { _isInsert = value; }
        }

        /// <summary>
        /// Only used when IsInsert is false, as the id passed to GetById.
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
                ShouruModel sr = new ShouruModel();
                sr.Rq = DateTime.Today;
                srEditGrid.DataContext = sr;
            }
            else
            {
                ShouruDAL dal = new ShouruDAL();
                ShouruModel sr = dal.GetById(EditingId);
                srEditGrid.DataContext = sr;
            }
            tbSrxm.Focus();
        }

        /// <summary>
        /// Resets the date to today and empties the two boxes, keeping the same bound model, which
        /// the next save inserts again.
        /// </summary>
        private void Kongzhi()
        {
            dpRq.SelectedDate = DateTime.Today;
            tbSrxm.Text = "";
            tbJine.Text = "";
        }

        private void btOK_Click(object sender, RoutedEventArgs e)
        {
            bool result = true;
            // Unlike the other edit dialogs, a failed check shows no message; the save simply does
            // nothing.
            CommonHelper.CheckTextboxNotEmpty(ref result, tbSrxm, tbJine);
            if (result == false)
            {
                return;
            }
            else if (IsInsert == true)
            {
                ShouruModel sr = (ShouruModel)this.srEditGrid.DataContext;
                new ShouruDAL().Insert(sr);
                Kongzhi();
            }
            else
            {
                ShouruModel sr = (ShouruModel)this.srEditGrid.DataContext;
                new ShouruDAL().Update(sr);
                Kongzhi();
                // 表单已清空，再保存就是新增一条，不再改写刚修改的记录
                IsInsert = true;
                MessageBox.Show("数据修改成功。");
            }
        }

        private void btExit_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Every way of closing returns true, so a caller cannot tell a cancel from a save.
            this.DialogResult = true;
        }

        private void srEditGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter is swallowed and focus moves to the next control, so entry can go from field
            // to field without the mouse.
            UIElement keyboardFocus = e.OriginalSource as UIElement;
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                keyboardFocus.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
        }
    }
}
