/*
 * A list window for customer return records. On open it loads all records into a grid; it can also
 * filter by the text in a search box and delete the selected row after confirmation. Adding and
 * editing open KehutuihuoEditUI modally, passing IsInsert and, for edits, the selected record's
 * Id. The grid is reloaded only when that dialog returns true.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Wellanex.Model;
using Wellanex.Dal;

namespace JalvaFen.Kehutuihuo
{
    /// <summary>
    /// KehutuihuoListUI.xaml 的交互逻辑
    /// </summary>
    public partial class KehutuihuoListUI : Window
    {
        public KehutuihuoListUI()
        {
            InitializeComponent();
        }
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            KehutuihuoEditUI win = new KehutuihuoEditUI();
            win.IsInsert = true;
            bool? bl = win.ShowDialog();
            if (bl == true)
            {
                LoadData();
            }
        }

        /// <summary>
        /// Shared by the Edit button and the grid double-click; both need a selected row.
        /// </summary>
        private void KehutuihuoEdit()
        {
            KehutuihuoModel model = (KehutuihuoModel)khthGrid.SelectedItem;
            if (model == null)
            {
                MessageBox.Show("没有选中任何行！");
                return;
            }
            KehutuihuoEditUI win = new KehutuihuoEditUI();
            win.IsInsert = false;
            win.EditingId = model.Id;
            bool? bl1 = win.ShowDialog();
            if (bl1 == true)
            {
                LoadData();
            }
        }

        private void btnEdit_Click(object sender, RoutedEventArgs e)
        {
            KehutuihuoEdit();
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            Delete();
        }

        private void Delete()
        {
            KehutuihuoModel model = (KehutuihuoModel)khthGrid.SelectedItem;
            if (model == null)
            {
                MessageBox.Show("没有选中任何行！");
                return;
            }
            // Deletion proceeds only on Yes, and the list is then reloaded from the DAL rather
            // than changed in place.
            if (MessageBox.Show("真的要删除:" + model.tuihuoren + "的退货记录吗？", "提醒", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                KehutuihuoDAL d = new KehutuihuoDAL();
                d.DeleteById(model.Id);
                LoadData();
            }
        }

        private void Exit_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btnSearch_Click(object sender, RoutedEventArgs e)
        {

            // The typed text is wrapped in percent signs before it reaches GetByGsm: typing Li
            // sends %Li%, and an empty box sends %%.
            KehutuihuoModel[] tuihuos = new KehutuihuoDAL().GetByGsm("%" + tbTuihuoren.Text + "%");
            khthGrid.ItemsSource = tuihuos;
            // Refocusing the search box and selecting its text lets the next query overwrite it
            // directly.
            Sskgs();
        }

        private void khthGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            KehutuihuoEdit();
        }

        private void LoadData()
        {
            KehutuihuoModel[] tuihuos = new KehutuihuoDAL().ListAll();
            khthGrid.ItemsSource = tuihuos;
        }

        private void Sskgs()
        {
            tbTuihuoren.Focus();
            tbTuihuoren.SelectAll();
        }

        private void printOut_Click(object sender, RoutedEventArgs e)
        {
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The search box gets focus first, then the grid is filled with every record.
            Sskgs();
            LoadData();
        }

    }
}
