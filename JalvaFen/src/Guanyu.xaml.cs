/*
 * An about window that, on load, reads two setting values from SetDal by key and shows them in two
 * text blocks.
 */
using System.Windows;
using System.Windows.Controls;
using Wellanex.Dal;

namespace JalvaFen
{
    /// <summary>
    /// Interaction logic for Guanyu.xaml
    /// </summary>
    public partial class Guanyu : Window
    {
        public Guanyu()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Each lookup uses its own new SetDal instance.
            string kaifagongsi = new SetDal().GetValue("软件名称");
            string shiyonggongsi = new SetDal().GetValue("公司名称");
            tblKaifagongsi.Text = kaifagongsi;
            tblShiyonggongsi.Text = shiyonggongsi;
        }
    }
}
