/*
 * Runs a WPF edit window for one FahuoshangModel record, either new or loaded through
 * FahuoshangDAL by EditingId. The caller sets EditingId together with IsInsert before the window
 * loads. Window_Loaded puts the model in fhsGrid.DataContext. btnOK_Click checks five text boxes,
 * then either inserts that object and clears the form, or updates it and leaves the form as it is.
 * Enter moves focus to the next control, and both the exit button and closing set DialogResult to
 * true.
 */
using System.Windows;
using System.Windows.Controls;
using Wellanex.Dal;
using Wellanex.Model;
using System.ComponentModel;


namespace JalvaFen.Gonghuoshang
{
    /// <summary>
    /// GhsEditUI.xaml 的交互逻辑
    /// </summary>
    public partial class GhsEditUI : Window
    {
        #region 字段和属性

        private int id;
        public int EditingId
        {
            get { return id; }
            set { id = value; }
        }

        private bool isinsert;
        public bool IsInsert
        {
            get { return isinsert; }
            set { isinsert = value; }
        }

        #endregion

        #region 构造方法

        public GhsEditUI()
        {
            InitializeComponent();
        }

        #endregion

        #region 方法：窗口加载、新建窗口初始化、数据绑定窗口初始化

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //如果是修改数据，则把详细内容显示在页面控件上
            if (IsInsert)
            {
                // A new record starts as an empty model, and no field gets a default value here.
                FahuoshangModel model = new FahuoshangModel();
                fhsGrid.DataContext = model;
            }
            else
            {
                FahuoshangModel model = new FahuoshangDAL().GetById(EditingId);
                this.fhsGrid.DataContext = model;
            }
            //将焦点自动移至控件
            tbgsmch.Focus();
        }
        #endregion
        
        #region 控件：保存、返回按钮事件

        /// <summary>
        /// Blanks only the five text boxes. fhsGrid.DataContext still holds the object that was
        /// just inserted.
        /// </summary>
        private void Kongzhi()
        {
            tbgsmch.Text = "";
            tbdizhi.Text = "";
            tbdh.Text = "";
            tblxr.Text = "";
            tbbzh.Text = "";
        }
        
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            bool flag = true;
            CommonHelper.CheckTextboxNotEmpty(ref flag,
                tbgsmch,
                tbdizhi,
                tbdh,
                tblxr,
                tbbzh);
            if (!flag)
            {
                MessageBox.Show("红色框为必填项，无内容可填可按空格键");
                return;
            }
            if (IsInsert)
            {
                FahuoshangModel model = (FahuoshangModel)fhsGrid.DataContext;
                new FahuoshangDAL().Insert(model);
                Kongzhi();
            }
            else
            {
                FahuoshangModel model = (FahuoshangModel)fhsGrid.DataContext;
                // After an update, IsInsert stays false and the form is not cleared, so saving
                // again updates the same record once more.
                new FahuoshangDAL().Update(model);
                MessageBox.Show("数据修改成功。");
            }
        }

        private void btnExit_Click(object sender, RoutedEventArgs e)
        {
            // Closes the dialog and returns true to the caller of ShowDialog.
            this.DialogResult = true;
        }

        #endregion

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Closing from the title bar reports the same true result as the exit button.
            this.DialogResult = true;
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
        }

        private void Window_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            UIElement element = e.OriginalSource as UIElement;
            if (e.Key == System.Windows.Input.Key.Enter)
            {
                // Enter is handled here so the focused control ignores it, and focus moves on in
                // tab order.
                e.Handled = true;
                element.MoveFocus(new System.Windows.Input.TraversalRequest(System.Windows.Input.
                    FocusNavigationDirection.Next));
            }
        }
    }
}
