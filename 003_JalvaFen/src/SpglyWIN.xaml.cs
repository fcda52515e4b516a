using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;

namespace JalvaFen
{
    /// <summary>
    /// SpglyWIN.xaml 的交互逻辑
    /// </summary>
    public partial class SpglyWIN : Window
    {
        private RegistryKey hklm = Registry.LocalMachine;
        public SpglyWIN()
        {
            InitializeComponent();                  
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {

            RegistryKey swt = hklm.OpenSubKey("HARDWARE", true);
            string pass = (string)swt.GetValue("Kgymm");
            if (pass == pwdPassword.Password)
            {
                ShangpinKucun.ShangpinkunListUI spl = new ShangpinKucun.ShangpinkunListUI();
                this.Close();
                spl.ShowDialog();
            }
            else
            {
                MessageBox.Show("密码错误！", "提示", MessageBoxButton.OK, MessageBoxImage.Information);
                this.Close();
            }


        }

        private void btnSet_Click(object sender, RoutedEventArgs e)
        {
            RegistryKey swt = hklm.OpenSubKey("HARDWARE", true);
            string pass = (string)swt.GetValue("Kgymm");
            if (pass == pwdPassword.Password)
            {
                swt.SetValue("Kgymm", setPassword.Password);
                MessageBox.Show("密码修改成功，请牢记密码！", "提示", MessageBoxButton.OK, MessageBoxImage.Information);
                this.Close();
            }
            else
            {
                MessageBox.Show("密码错误！", "提示", MessageBoxButton.OK, MessageBoxImage.Information);
                this.Close();
            }


        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            RegistryKey swt = hklm.OpenSubKey("HARDWARE", true);
            string pass = (string)swt.GetValue("Kgymm");
            if (pass == null || pass == "")
            {
                swt.SetValue("Kgymm", "8888");
            }        
        }
    }
}
