/*
 * Runs a WPF edit window for one FanhuobiaoModel record, either a new one or one loaded through
 * FanhuobiaoDAL by EditingId. The caller must set IsInsert and EditingId before the window loads,
 * because Window_Loaded reads them once to choose the object it places in fhbGrid.DataContext.
 * btnOK_Click checks nine text boxes, then inserts or updates that same object and clears the form
 * with Kongzhi. Enter moves focus through the grid, and both the exit button and closing set
 * DialogResult to true.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using Wellanex.Dal;
using Wellanex.Model;

namespace JalvaFen.Fanhuoguanli 
{
    /// <summary>
    /// FanhuoEditUI.xaml 的交互逻辑
    /// </summary>
    public partial class FanhuoEditUI : Window
    {
       public FanhuoEditUI()
        {
            InitializeComponent();
        }

        #region 字段和属性

       private bool isinsert;
       public bool IsInsert
       {
           get { return isinsert; }
           set { isinsert = value; }
       }

       private int id;
       public int EditingId
       {
           get { return id; }
           set { id = value; }
       }

        #endregion

        #region 方法：窗口加载、新建窗口初始化、数据绑定窗口初始化

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //如果是修改数据，则把详细内容显示在页面控件上
            if (IsInsert)
            {
                FanhuobiaoModel model = new FanhuobiaoModel();
                // A new record starts dated today.
                model.fanhuoriqi = System.DateTime.Today;
                fhbGrid.DataContext = model;
            }
            else
            {
                FanhuobiaoModel model = new FanhuobiaoDAL().GetById(EditingId);
                fhbGrid.DataContext = model;
            }
            tbJhgs.Focus();
            
        }
        #endregion

        #region 控件：保存、返回按钮事件

        /// <summary>
        /// Resets the date picker to today and blanks the nine text boxes. fhbGrid.DataContext is
        /// left holding the object that was just saved.
        /// </summary>
        private void Kongzhi()
        {
            dpFanhuoriqi.SelectedDate = System.DateTime.Today;
            tbJhgs.Text = "";
            tbJhr.Text = "";
            tbJhdh.Text = "";
            tbJhdzh.Text = "";
            tbFhgs.Text = "";
            tbFhr.Text = "";
            tbFhdh.Text = "";
            tbFhdzh.Text = "";
            tbBzh.Text = "";
        }
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            bool flag = true;
            CommonHelper.CheckTextboxNotEmpty(ref flag,
                tbJhgs,
                tbJhr,
                tbJhdh,
                tbJhdzh,
                tbFhgs,
                tbFhr,
                tbFhdh,
                tbFhdzh,
                tbBzh);
            // The prompt tells the user that a single space is enough to pass the check for a
            // field that has nothing to enter.
            if (!flag)
            {
                MessageBox.Show("红色框为必填项，无内容可填可按空格键");
                return;
            }
            if (IsInsert)
            {
                FanhuobiaoModel model = (FanhuobiaoModel)fhbGrid.DataContext;
                new FanhuobiaoDAL().Insert(model);
                Kongzhi();
            }
            else
            {
                FanhuobiaoModel model = (FanhuobiaoModel)fhbGrid.DataContext;
                new FanhuobiaoDAL().Update(model);
                Kongzhi();
                // 表单已清空，再保存就是新增一条，不再改写刚修改的记录
                IsInsert = true;
                MessageBox.Show("数据修改成功。");
            }
        }
        private void btnExit_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult on a window opened with ShowDialog closes it and returns true
            // to the caller.
            this.DialogResult = true;
        }
        #endregion

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Closing from the title bar also reports true, so the caller gets the same result
            // however the window is closed.
            this.DialogResult = true;
        }

        private void btnFht_Click(object sender, RoutedEventArgs e)
        {
             
            
        }

       
        private void fhbGrid_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            UIElement element = e.OriginalSource as UIElement; 
           
  
            if (e.Key == System.Windows.Input.Key.Enter)
            {
                // Enter is marked handled so the focused control does not act on it. Focus then
                // moves to the next control in tab order, so Enter steps through the form like
                // Tab.
                e.Handled = true;
                element.MoveFocus(new System.Windows.Input.TraversalRequest(System.Windows.Input.
                    FocusNavigationDirection.Next)); 
            }
        }
       
        private void fhbGrid_PreviewKeyDown_1(object sender, System.Windows.Input.KeyEventArgs e)
        {
           
        }
    }
        
}
