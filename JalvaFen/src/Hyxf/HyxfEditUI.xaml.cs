/*
 * Edits one membership renewal record through a form whose grid DataContext holds the model. The
 * caller sets IsInsert and EditingId before showing the window. Window_Loaded then binds either a
 * fresh model dated today or the record fetched by id. Leaving the card box looks up the member.
 * OK checks the required boxes, passes the bound model to the data layer to insert or update, and
 * resets the form.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Wellanex.Model;
using Wellanex.Dal;

namespace JalvaFen.Hyxf
{
    /// <summary>
    /// Interaction logic for HyxfEditUI.xaml
    /// </summary>
    public partial class HyxfEditUI : Window
    {
        public HyxfEditUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Id of the record to load; it is read only in Window_Loaded, and only when IsInsert is
        /// false.
        /// </summary>
        private int _editingid;
        public int EditingId
        {
            get { return _editingid; }
            set { _editingid = value; }
        }

        /// <summary>
        /// Chooses between inserting a new record and updating the loaded one; btnOK_Click sets it
        /// to true after an update.
        /// </summary>
        private bool _isinsert;
        public bool IsInsert
        {
            get { return _isinsert; }
            set { _isinsert = value; }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Both branches put the model on the grid's DataContext, which btnOK_Click later casts
            // back to HyxfModel to save.
            if (IsInsert)
            {
                HyxfModel hyxf = new HyxfModel();
                // 使用当前日期做会员续费日期的默认值
                hyxf.Rq = DateTime.Today;
                hyxfeditGrid.DataContext = hyxf;
            }
            else
            {
                HyxfDAL hyxfdal = new HyxfDAL();
                HyxfModel hyxf = hyxfdal.GetById(EditingId);
                this.hyxfeditGrid.DataContext = hyxf;
            }
            // 因为刚从其它窗口调用此窗口。要把焦点定位在此窗口的第一个输入控件上。
            tbKh.Focus();
        }

        /// <summary>
        /// 恢复控件为初始状态
        /// </summary>
        private void Kongzhi()
        {
            // The date goes back to today, matching the insert default, while the member name
            // label tblXm is left as it is.
            dpRq.SelectedDate = DateTime.Today;
            tbKh.Text = "";
            tbChzje.Text = "";
            tbZsjf.Text = "";
            tbZy.Text = "";
            tbJfxf.Text = "";
            tbZhk.Text = "";
            tbShsje.Text = "";
            tbBzhu.Text = "";
 
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            bool done = true;
            // done starts true and is passed by ref so the helper can report an empty box; saving
            // goes ahead only if it is still true afterwards.
            CommonHelper.CheckTextboxNotEmpty(ref done, tbKh, tbChzje,
                    tbZsjf, tbZy, tbJfxf, tbZhk, tbShsje,tbBzhu);
            if (!done)
            {
                MessageBox.Show("红色框为必填项，无内容可填可按空格键");
            }
            else
            {
                // 接收最新 数据
                if (IsInsert)
                {
                    HyxfModel hyxfnew = (HyxfModel)hyxfeditGrid.DataContext;
                    HyxfDAL hyxfdal = new HyxfDAL();
                    hyxfdal.Insert(hyxfnew);
                    Kongzhi();
                }
                else
                {
                    HyxfModel hyxfnew = (HyxfModel)hyxfeditGrid.DataContext;
                    HyxfDAL hyxfdal = new HyxfDAL();

                    hyxfdal.Update(hyxfnew);
                    Kongzhi();
                    // 表单已清空，再保存就是新增一条，不再改写刚修改的记录
                    IsInsert = true;

                    MessageBox.Show("数据修改成功。");
                }
            }
        }

        private void hyxfGrid_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // As a Preview handler on the grid, this catches Enter pressed in any child control
            // first; marking it handled keeps the control from acting on it, and focus moves to
            // the next control in tab order.
            UIElement u = e.OriginalSource as UIElement;
            if (e.Key == System.Windows.Input.Key.Enter)
            {
                e.Handled = true;
                u.MoveFocus(new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.Next));
            }

        }

        /// <summary>
        /// This runs each time the card box loses focus, even when it is empty. With no matching
        /// member the warning shows, and name and discount are cleared.
        /// </summary>
        private void tbKh_LostFocus(object sender, RoutedEventArgs e)
        {
            Wellanex.Dal.HyzlDAL hyzldal = new Wellanex.Dal.HyzlDAL();
            HyzlModel hyzl = hyzldal.GetByKh(tbKh.Text.Trim());
            if (hyzl == null)
            {
                MessageBox.Show("该会员不存在，请到会员资料管理中添加此会员。","警告！",MessageBoxButton.OK,MessageBoxImage.Exclamation);
                tblXm.Text = "";
                tbZhk.Text = "";
            }
            else
            { 
            tblXm.Text = hyzl.Xm;
            tbZhk.Text = hyzl.Zhekou.ToString();
            }
        }

        private void btnExit_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window shown with ShowDialog and makes that call
            // return true.
            DialogResult = true;
        }



    }
}
