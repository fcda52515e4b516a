/*
 * Opens a ReportViewer in print layout, rendering WjzRpt.rdlc from the ShezhangModel records that
 * ListAllSzzt returns for the status 未结帐, bound as data source SzDs.
 */
namespace JalvaFen.Shezhang {
    using Microsoft.Reporting.WinForms;
    using Wellanex.Dal;
    using Wellanex.Model;
    using System.Windows;
    
    
    /// <summary>
    /// SzWjzPrt
    /// </summary>
    public partial class SzWjzPrt : System.Windows.Window {
        
        public SzWjzPrt() {
            this.InitializeComponent();
        }
        
        private void Window_Loaded(object sender, RoutedEventArgs e) {
            wjzPrt.SetDisplayMode(DisplayMode.PrintLayout);
            wjzPrt.ZoomMode = ZoomMode.Percent;
            wjzPrt.LocalReport.ReportPath = "WjzRpt.rdlc";
            ShezhangDAL szDAL = new ShezhangDAL();
            ShezhangModel[] szs;
            szs = szDAL.ListAllSzzt("未结帐");
            ReportDataSource ddata = new ReportDataSource();
            // This name must match the dataset name defined in the rdlc file, or the report cannot
            // find its data.
            ddata.Name = "SzDs";
            ddata.Value = szs;
            wjzPrt.LocalReport.DataSources.Add(ddata);
            // RefreshReport runs after the data source is added, so the first render already has
            // the records.
            wjzPrt.RefreshReport();
        }
    }
}
