/*
 * The window has no behaviour in code; it only loads its XAML.
 */
using System.Windows;

namespace JalvaFen
{
    /// <summary>
    /// WxskWindow.xaml 的交互逻辑：显示本店的微信收款二维码（程序目录下的 Images/wxsk.png）
    /// </summary>
    public partial class WxskWindow : Window
    {
        public WxskWindow()
        {
            InitializeComponent();
        }
    }
}
