/*
 * Lets the user view and change five system settings stored by key through SetDal. Window_Loaded
 * reads each key into its text box. OK writes all five back, confirms and closes, and Cancel
 * closes without writing.
 */
using System.Windows;
using System.Windows.Controls;
using System.Data;

namespace JalvaFen.SysSet
{
    /// <summary>
    /// Interaction logic for SysSetEditUi.xaml
    /// </summary>
    public partial class SysSetEditUi : Window
    {
        public SysSetEditUi()
        {
            InitializeComponent();
         
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            Wellanex.Dal.SetDal setdal = new Wellanex.Dal.SetDal();
            // Every box is written on OK, changed or not, under the same key it was loaded from.
            setdal.SetValue("软件名称", tbRjmch.Text);
            setdal.SetValue("公司名称", tbGsmch.Text);
            setdal.SetValue("地址", tbDzh.Text);
            setdal.SetValue("电话", tbDh.Text);
            setdal.SetValue("广告", tbGg.Text);
            MessageBox.Show("系统信息修改成功。", "提示!", MessageBoxButton.OK, MessageBoxImage.Question);
            this.Close();
        }

        private void btnCac_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Wellanex.Dal.SetDal setdal = new Wellanex.Dal.SetDal();

            // These keys must match the ones written in btnOk_Click for edits to show up on the
            // next load.
            tbGsmch.Text = setdal.GetValue("公司名称");
            tbDzh.Text = setdal.GetValue("地址");
            tbDh.Text = setdal.GetValue("电话");
            tbRjmch.Text = setdal.GetValue("软件名称");
            tbGg.Text = setdal.GetValue("广告");
        }


    }
}
