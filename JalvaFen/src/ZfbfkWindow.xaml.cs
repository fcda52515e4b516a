/*
 * The window has no behaviour in code; it only loads its XAML.
 */
using System.Windows;

namespace JalvaFen
{
    /// <summary>
    /// ZfbfkWindow.xaml 的交互逻辑：显示本店的支付宝收款二维码（程序目录下的 Images/zfbsk.png）
    /// </summary>
    public partial class ZfbfkWindow : Window
    {
        public ZfbfkWindow()
        {
            InitializeComponent();
        }
    }
}
