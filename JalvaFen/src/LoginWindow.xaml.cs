/*
 * Login dialog. btnOK passes the typed user name and password to CaozuoyuanDAL.Denglu, which
 * compares the MD5 of the password with the stored value.
 */
using System.Windows;
using Wellanex.Dal;

namespace JalvaFen
{
    /// <summary>
    /// LoginWindow.xaml 的交互逻辑：ShowDialog 只在用户名和密码都对时返回 true
    /// </summary>
    public partial class LoginWindow : Window
    {
        public LoginWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            tbYhm.Focus();
        }

        /// <summary>
        /// 用户名或密码不对时提示，窗口不关，可以再试
        /// </summary>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            if (new CaozuoyuanDAL().Denglu(tbYhm.Text, pwdMima.Password))
            {
                // Setting DialogResult closes the window and makes ShowDialog return true.
                this.DialogResult = true;
            }
            else
            {
                MessageBox.Show("用户名或密码错误！", "提示", MessageBoxButton.OK, MessageBoxImage.Information);
                // Only the password is cleared; the user name stays in place for the next try.
                pwdMima.Clear();
                pwdMima.Focus();
            }
        }
    }
}
