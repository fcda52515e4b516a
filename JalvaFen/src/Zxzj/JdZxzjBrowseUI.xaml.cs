/*
 * On load, sets the title to a price-list caption followed by today's date in the current
 * culture's short date format, and points the Jd browser control at a fixed web address.
 */
using System;
using System.Windows;

namespace JalvaFen.Zxzj
{
    /// <summary>
    /// JdZxzjBrowseUI.xaml 的交互逻辑
    /// </summary>
    public partial class JdZxzjBrowseUI : Window
    {
        public JdZxzjBrowseUI()
        {
            this.InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.Title = "京东电脑销售报价，报价日期：" + System.DateTime.Today.ToShortDateString();
            Jd.Navigate("http://diy.jd.com/");
        }
    }
}
