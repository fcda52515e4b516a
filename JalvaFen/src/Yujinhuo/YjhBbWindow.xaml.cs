/*
 * Report window. On load it points the ReportViewer at YjhRpt.rdlc, fills the YjhDs dataset with
 * the rows from ShangpinxinxiDAL.GetByYjh, and renders the report in print layout.
 */
using System.Windows;
using Microsoft.Reporting.WinForms;
using Wellanex.Dal;

namespace JalvaFen.Yujinhuo
{
    /// <summary>
    /// YjhBbWindow.xaml 的交互逻辑：打印库存不高于报警数量的商品
    /// </summary>
    public partial class YjhBbWindow : Window
    {
        public YjhBbWindow()
        {
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            yjhRpt.SetDisplayMode(DisplayMode.PrintLayout);
            yjhRpt.ZoomMode = ZoomMode.Percent;
            yjhRpt.LocalReport.ReportPath = "YjhRpt.rdlc";
            ReportDataSource dataSource = new ReportDataSource();
            // 名称须与报表文件中的数据集名称一致
            dataSource.Name = "YjhDs";
            dataSource.Value = new ShangpinxinxiDAL().GetByYjh();
            yjhRpt.LocalReport.DataSources.Add(dataSource);
            // RefreshReport runs after the data source is added, so the report is rendered with
            // the rows already attached.
            yjhRpt.RefreshReport();
        }
    }
}
