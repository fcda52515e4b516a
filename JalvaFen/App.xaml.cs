using System.Windows;

namespace JalvaFen
{
    /// <summary>
    /// App.xaml 的交互逻辑：程序从 MainWindow 启动
    /// </summary>
    public partial class App : Application
    {
    }
}
