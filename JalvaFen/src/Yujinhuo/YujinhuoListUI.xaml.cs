/*
 * On load, shows the product rows returned by ShangpinxinxiDAL.GetByYjh in a grid. One button
 * opens YjhBbWindow as a modal dialog for printing, and another closes the window.
 */
using System.Windows;

using Wellanex.Dal;
using Wellanex.Model;

namespace JalvaFen.Yujinhuo
{
    /// <summary>
    /// YujinhuoListUI.xaml 的交互逻辑
    /// </summary>
    public partial class YujinhuoListUI : Window
    {
        public YujinhuoListUI()
        {
            InitializeComponent();

        }

        private void printOut_Click(object sender, RoutedEventArgs e)
        {
            YjhBbWindow yjhBbWindow = new YjhBbWindow();
            yjhBbWindow.ShowDialog();
        }

        private void Exit_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void Window_Loaded_1(object sender, RoutedEventArgs e)
        {
            ShangpinxinxiModel[] shangpinxinxiModels = new ShangpinxinxiDAL().GetByYjh();
            spxxlistGrid.ItemsSource = shangpinxinxiModels;
        }
    }
}
