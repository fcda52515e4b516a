// Stand-in for the report viewer control (namespace Microsoft.Reporting.WinForms, assembly
// Microsoft.ReportViewer.WinForms), whose report renderer cannot be had here. It holds just the
// members the program calls. RefreshReport reads the report file at ReportPath and shows, for each
// DataSet defined there, a grid with a column per field of that DataSet; its rows come from the data
// source of the same name, and a DataSet that no data source names shows no rows.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public enum DisplayMode
    {
        PrintLayout
    }

    public enum ZoomMode
    {
        Percent
    }

    public class ReportDataSource
    {
        public string Name { get; set; }

        public object Value { get; set; }
    }

    public class LocalReport
    {
        public string ReportPath { get; set; }

        public List<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();
    }

    public class ReportViewer : UserControl
    {
        public LocalReport LocalReport { get; } = new LocalReport();

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ZoomMode ZoomMode { get; set; }

        /// <summary>
        /// The grid looks the same in every display mode.
        /// </summary>
        public void SetDisplayMode(DisplayMode mode)
        {
        }

        public void RefreshReport()
        {
            Controls.Clear();
            XDocument report = XDocument.Load(LocalReport.ReportPath);
            foreach (XElement dataSet in report.Descendants().Where(e => e.Name.LocalName == "DataSet"))
            {
                List<string> fields = dataSet.Descendants().Where(e => e.Name.LocalName == "DataField").Select(e => e.Value).ToList();
                DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
                foreach (string field in fields)
                {
                    grid.Columns.Add(field, field);
                }
                ReportDataSource source = LocalReport.DataSources.FirstOrDefault(s => s.Name == (string)dataSet.Attribute("Name"));
                if (source != null)
                {
                    foreach (object item in (IEnumerable)source.Value)
                    {
                        grid.Rows.Add(fields.Select(f => item.GetType().GetProperty(f).GetValue(item)).ToArray());
                    }
                }
                Controls.Add(grid);
            }
        }
    }
}
