/*
 * Guards the goods-management screen with a password whose hash is kept in the "Kgymm" setting.
 * Window_Loaded seeds a default when the setting is empty. Both buttons then hash pwdPassword and
 * compare it with the stored value: OK opens the stock list, and Set stores the hash of
 * setPassword.
 */
using System.Windows;
using System.Windows.Controls;
using Wellanex.Dal;

namespace JalvaFen
{
    /// <summary>
    /// SpglyWIN.xaml 的交互逻辑
    /// </summary>
    public partial class SpglyWIN : Window
    {
        /// <summary>
        /// 商品管理密码存在软件设置 Kgymm 里，存的是 MD5，不存明文
        /// </summary>
        private SetDal setdal = new SetDal();
        public SpglyWIN()
        {
            InitializeComponent();                  
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {

            string pass = setdal.GetValue("Kgymm");
            if (pass == CommonHelper.GetMD5(pwdPassword.Password))
            {
                ShangpinKucun.ShangpinkunListUI spl = new ShangpinKucun.ShangpinkunListUI();
                // This gate window closes before the stock list is shown, so the list runs as its
                // own modal dialog.
                this.Close();
                spl.ShowDialog();
            }
            else
            {
                MessageBox.Show("密码错误！", "提示", MessageBoxButton.OK, MessageBoxImage.Information);
                // A wrong password closes the window, so each attempt means reopening it.
                this.Close();
            }


        }

        private void btnSet_Click(object sender, RoutedEventArgs e)
        {
            string pass = setdal.GetValue("Kgymm");
            if (pass == CommonHelper.GetMD5(pwdPassword.Password))
            {
                // The current password in pwdPassword authorizes the change, and setPassword
                // supplies the new one.
                setdal.SetValue("Kgymm", CommonHelper.GetMD5(setPassword.Password));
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
            string pass = setdal.GetValue("Kgymm");
            if (pass == null || pass == "")
            {
                // A null or empty setting gets a built-in default so that the first comparison has
                // a stored hash to match.
                setdal.SetValue("Kgymm", CommonHelper.GetMD5("8888"));
            }        
        }
    }
}
