/*
 * Edits one operator in a dialog. The caller sets IsInsert, and EditingId when editing, before
 * ShowDialog. Window_Loaded binds either a new model or the row from CaozuoyuanDAL to czyGrid, and
 * btnOK writes that bound model back. Both btnExit and Window_Closing set DialogResult to true, so
 * the caller's ShowDialog returns true however the dialog ends and the list reloads.
 */
using System.ComponentModel;
using System.Windows;
using Wellanex.Dal;
using Wellanex.Model;

namespace JalvaFen.Caozuoyuan
{
    /// <summary>
    /// CaozuoyuanEditWindow.xaml 的交互逻辑
    /// </summary>
    public partial class CaozuoyuanEditWindow : Window
    {
        /// <summary>
        /// Id of the operator to load; it is read only when IsInsert is false.
        /// </summary>
        public int EditingId { get; set; }

        public bool IsInsert { get; set; }

        public CaozuoyuanEditWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 库中只存密码的 MD5，所以修改时密码框为空，要重新输入密码
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            CaozuoyuanModel model = IsInsert ? new CaozuoyuanModel() : new CaozuoyuanDAL().GetById(EditingId);
            // Update hashes whatever Mima holds, so keeping the loaded hash here would store a
            // hash of that hash.
            model.Mima = "";
            czyGrid.DataContext = model;
            tbYhm.Focus();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            bool flag = true;
            // tbMima is required, so every save, edit included, carries a newly typed password.
            CommonHelper.CheckTextboxNotEmpty(ref flag, tbYhm, tbMima);
            if (!flag)
            {
                MessageBox.Show("红色框为必填项");
                return;
            }
            CaozuoyuanModel model = (CaozuoyuanModel)czyGrid.DataContext;
            if (IsInsert)
            {
                new CaozuoyuanDAL().Insert(model);
                // After an insert the dialog stays open with empty boxes for the next operator.
                tbYhm.Text = "";
                tbMima.Text = "";
            }
            else
            {
                new CaozuoyuanDAL().Update(model);
                MessageBox.Show("数据修改成功。");
            }
        }

        private void btnExit_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            this.DialogResult = true;
        }
    }
}
