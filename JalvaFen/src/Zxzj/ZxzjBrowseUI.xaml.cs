/*
 * Shows a web page in the window's browser control when it loads, and sets the window title to
 * show today's date in the short local date format.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace JalvaFen.Zxzj
{
    /// <summary>
    /// Interaction logic for ZxzjBrowseUI.xaml
    /// </summary>
    public partial class ZxzjBrowseUI : Window
    {

       

        public ZxzjBrowseUI()
        {
            InitializeComponent();
            
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.Title = "中关村实时报价，报价日期：" + DateTime.Today.ToShortDateString();
            this.webZxzj.Navigate("http://zj.zol.com.cn/");         
          
        }

    }
}
