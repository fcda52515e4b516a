/*
 * Registration window. On load it shows the disk identifier returned by GetHdd in tbYjdm and a
 * fixed notice with registration instructions in tbJg. OK stores the trimmed code under the "Zcm"
 * setting and then shuts the whole application down, and closing the window also ends the
 * application, so the code is only read on the next start.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Wellanex.Dal;
using System.Management;

namespace JalvaFen.Reg
{
    /// <summary>
    /// regwindow.xaml 的交互逻辑
    /// </summary>
    public partial class RegWindow : Window
    {
        public RegWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            GetHdd hdd = new GetHdd();
            tbYjdm.Text = hdd.GetHardDiskID();
            string a = "       您好！" + '\n';
            string b = "       感谢您对本软件的支持。我们检测到本软件被暴力破解，对此我们深表歉意。" + '\n';
            string c = "       如您还需要使用，我们为您提供了以下注册方式，注册后即可成为正版用户，终身免费使用(注：仅限注册的1台电脑使用，购买的注册码可用于本软件以后的任意版本，购买注册码后我们将以邮件或QQ方式发送注册码给您，帮助完成注册，可提供远程协助)，谢谢合作。" + '\n';
            string d = "联系方式：电话：010-00000000或13800000000 /QQ:10000/旺旺：shopowner /微信：shopowner";
            tbJg.Text = a + b + c + d;
        }

        private void btOK_Click(object sender, RoutedEventArgs e)
        {
            SetDal setdal = new SetDal();
            setdal.SetValue("Zcm", tbZcm.Text.Trim());
            MessageBox.Show("注册码输入完毕，请重新打开程序。");
            Application.Current.Shutdown();
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Application.Current.Shutdown();
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // UseShellExecute is set so the URL opens in the default browser and is not started as
            // an executable.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("https://shop.example/") { UseShellExecute = true });
        }
    }
}
