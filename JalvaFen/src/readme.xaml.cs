/*
 * Plain window whose only button closes it.
 */
using System.Windows;
using System.Windows.Controls;

namespace JalvaFen
{
    /// <summary>
    /// readme.xaml 的交互逻辑
    /// </summary>
    public partial class ReadMe : Window
    {
        public ReadMe()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
