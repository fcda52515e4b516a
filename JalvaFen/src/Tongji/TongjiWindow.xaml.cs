/*
 * Statistics window. On load it asks TongjiDAL for six totals, each once, and shows them with
 * default ToString formatting.
 */
using System.Windows;
using Wellanex.Dal;

namespace JalvaFen.Tongji
{
    /// <summary>
    /// TongjiWindow.xaml 的交互逻辑：统计中心的六项总额
    /// </summary>
    public partial class TongjiWindow : Window
    {
        public TongjiWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            TongjiDAL tj = new TongjiDAL();
            // The values are read only at load; they do not change while the window stays open.
            tblSpjjze.Text = tj.Spjjzetj().ToString();
            tblSpsjze.Text = tj.Spsjzetj().ToString();
            tblXsze.Text = tj.Spsxstj().ToString();
            tblSzze.Text = tj.Shezhangjine().ToString();
            tblQtsr.Text = tj.Qtsr().ToString();
            tblQtzc.Text = tj.Qtzc().ToString();
        }
    }
}
