/*
 * When the window loads, a ReportViewer is set to print layout and pointed at a local .rdlc file.
 * It is then given the full ShangpinxinxiDAL.ListAll array as its data and refreshed.
 */
using System.Windows;
using Microsoft.Reporting.WinForms;

using Wellanex.Model;
using Wellanex.Dal;

namespace JalvaFen.ShangpinKucun
{
    /// <summary>
    /// SpkcRptUI.xaml 的交互逻辑
    /// </summary>
    public partial class SpkcRptUI : Window
    {
        public SpkcRptUI()
        {
            this.InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //rptKcsp初始化设置
            rptKcsp.SetDisplayMode(DisplayMode.PrintLayout);
            rptKcsp.ZoomMode = ZoomMode.Percent;
            //装入报表
            rptKcsp.LocalReport.ReportPath = "KcRptBb.rdlc";
            //装入数据集
            ShangpinxinxiDAL spxxDal = new ShangpinxinxiDAL();
            ShangpinxinxiModel[] spkcModel = spxxDal.ListAll();
            ReportDataSource dataSource = new ReportDataSource();
            // This name has to match the dataset name declared inside the .rdlc file, or the
            // report gets no rows for it.
            dataSource.Name = "KcRptDs";
            dataSource.Value = spkcModel;
            rptKcsp.LocalReport.DataSources.Add(dataSource);
            //显示报表
            rptKcsp.RefreshReport();
        }
    }
}
