/*
 * A member-record dialog that either creates a new HyzlModel or edits one loaded by EditingId, and
 * binds that model as the grid's DataContext. The caller sets IsInsert and EditingId before
 * showing the dialog, because Window_Loaded reads them to choose the mode. Saving checks the
 * required text boxes and rejects a card number that already exists. It then inserts or updates
 * the bound model and clears the form. Pressing Enter moves focus to the next field.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Wellanex.Model;
using Wellanex.Dal;

namespace JalvaFen.Hyzl
{
    /// <summary>
    /// HyzlEditUI.xaml 的交互逻辑
    /// </summary>
    public partial class HyzlEditUI : Window
    {
        public HyzlEditUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Used in edit mode to load the record and to exclude it from the duplicate check; it
        /// stays at its default of 0 unless the caller sets it.
        /// </summary>
        public int EditingId { get; set; }
        public bool IsInsert { get; set; }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            bool isTbEmpty = true;
            // The flag starts true. If it is false after the helper runs, the code treats that as
            // a blank required box and stops the save.
            CommonHelper.CheckTextboxNotEmpty(ref isTbEmpty, tbHykh, tbXm, tbHycz, tbDianhua, tbBkjf, tbZhekou, tbDizhi, tbHyjb, tbBzh);
            if (!isTbEmpty)
            {
                MessageBox.Show("红色框为必填项，无内容可填可按空格键");
                return;
            }
            if (IsInsert)
            {
                // The lost-focus check only warns, so the card number is checked again here before
                // inserting. On a match, the form switches to the existing record instead of
                // saving.
                HyzlModel m = new HyzlDAL().GetByKh(tbHykh.Text);
                if (m != null)
                {
                    MessageBox.Show("该会员已存在，不能重要添加。", "警告！", MessageBoxButton.OK, MessageBoxImage.Warning);
                    hyzlGrid.DataContext = m;
                    return;
                }
                HyzlModel model = (HyzlModel)hyzlGrid.DataContext;
                new HyzlDAL().Insert(model);
                Kongzhi();
            }
            else
            {
                HyzlModel model = (HyzlModel)hyzlGrid.DataContext;
                new HyzlDAL().Update(model);
                Kongzhi();
                // 表单已清空，再保存就是新增一条，不再改写刚修改的记录
                IsInsert = true;
                MessageBox.Show("数据修改成功。");

            }
        }
        private void Kongzhi()
        {
            dpShengri.SelectedDate = DateTime.Today;
            datePicker1.SelectedDate = DateTime.Today;
            tbHykh.Text = "";
            tbXm.Text = "";
            tbHycz.Text = "";
            tbDianhua.Text = "";
            tbBkjf.Text = "";
            tbZhekou.Text = "";
            tbDizhi.Text = "";
            tbHyjb.Text = "";
            tbBzh.Text = "";
        }

        private void btnExit_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the modal window and makes ShowDialog return true to the
            // caller.
            this.DialogResult = true;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (IsInsert)
            {
                HyzlModel model = new HyzlModel();
                model.Shengri = DateTime.Today;

                hyzlGrid.DataContext = model;
            }
            else
            {
                HyzlModel model = new HyzlDAL().GetById(EditingId);
                hyzlGrid.DataContext = model;
            }
            tbHykh.Focus();
        }

        private void tbHykh_LostFocus(object sender, RoutedEventArgs e)
        {
            Hysfcz();
        }

        private void Hysfcz()
        {
            HyzlModel model = new HyzlDAL().GetByKh(tbHykh.Text);
            // 正在修改的会员本身不算重复
            if (model != null && model.ID != EditingId)
            {
                MessageBox.Show("该会员已存在，不能重要添加。", "警告！", MessageBoxButton.OK, MessageBoxImage.Warning);
                hyzlGrid.DataContext = model;
                return;
            }
        }

        private void hyzlGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            UIElement uSource = e.OriginalSource as UIElement;

            if (e.Key == Key.Return)
            {
                // Marking the key as handled keeps Enter from reaching the focused control, so it
                // only moves focus to the next element.
                e.Handled = true;
                uSource.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }
        }
    }
}
