/*
 * Edits one ZhichuModel record through controls bound to zcEditGrid.DataContext. The caller must
 * set IsInsert, and EditingId when editing, before showing the window, because Window_Loaded reads
 * them to choose between a new model dated today and ZhichuDAL.GetById. Saving checks that two
 * text boxes are filled, then inserts or updates the bound model and clears the form, leaving the
 * window open for another entry. DialogResult is set to true whenever the window closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Wellanex.Model;
using Wellanex.Dal;

namespace JalvaFen.Zhichu
{
    /// <summary>
    /// ZcEditUIWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ZcEditUIWindow : Window
    {
        public ZcEditUIWindow()
        {
            this.InitializeComponent();
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
             this.DialogResult = true;
        }

        private bool _IsInsert = false;
        public bool IsInsert
        {
            get { return _IsInsert; }
            set { _IsInsert = value; }
        }

        private int _EditingId;

        public int EditingId
        {
            get { return _EditingId; }
            set { _EditingId = value; }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.IsInsert)
            {
                //  设定新增状态       
                ZhichuModel zcModel = new ZhichuModel();
                zcModel.Rq = System.DateTime.Today;
                zcEditGrid.DataContext = zcModel;
            }
            else
            {
                //  修改状态
                ZhichuModel zcModel = new ZhichuDAL().GetById(this.EditingId);
                zcEditGrid.DataContext = zcModel;
            }

            tbZcxm.Focus();
        }

        private void btExit_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult on a window opened with ShowDialog closes it, so this button
            // both closes the window and reports true.
            this.DialogResult = true;
        }

        private void Kongzhi()
        {
            dpRq.SelectedDate = DateTime.Today;
            tbZcxm.Text = "";
            tbZcJine.Text = "";
        }

        private void btOK_Click(object sender, RoutedEventArgs e)
        {
            
       //  添加一个空值检查器 
            bool ok = true;
            // The helper gets ok by reference; if it leaves ok false, nothing is saved and the
            // form is left unchanged.
            CommonHelper.CheckTextboxNotEmpty(ref ok, tbZcxm, tbZcJine);
            
            if(!ok)
            {
                return;
            }

            if (IsInsert)
            {     
               //获取界面数据     
                    ZhichuModel zcModel = (ZhichuModel)zcEditGrid.DataContext;
                //调用数据访问方法    
                    ZhichuDAL zcDal = new ZhichuDAL();
                    zcDal.Insert(zcModel);
                  
                    // Clearing the controls and resetting the date to today prepares the form for
                    // the next entry while the window stays open.
                    this.Kongzhi();
            }
            else
            {
                ZhichuModel zcModel = (ZhichuModel)zcEditGrid.DataContext;

                ZhichuDAL zcDal = new ZhichuDAL();
                zcDal.Update(zcModel);
                this.Kongzhi();
                // 表单已清空，再保存就是新增一条，不再改写刚修改的记录
                IsInsert = true;

                MessageBox.Show("数据修改成功。"); 
            }
        }

        private void zcEditGrid_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            UIElement element = e.OriginalSource as UIElement;
            // Enter is marked handled and turned into a move to the next focusable control, so it
            // steps through the fields instead of reaching the focused control.
            if (e.Key == System.Windows.Input.Key.Return)
            {
                e.Handled = true;
                element.MoveFocus(new System.Windows.Input.TraversalRequest(System.Windows.Input.FocusNavigationDirection.Next));
            }
        }
    }
}
