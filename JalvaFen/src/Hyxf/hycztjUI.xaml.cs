/*
 * Looks up a member by the text in tbKh and fills text blocks with figures from HyzlDAL and
 * GetHyData, then can print them. btCx_Click fetches the HyzlModel for the trimmed text. If it
 * finds one, it shows Bkjf, Xm and several sums and derives two balances from them. If not, it
 * clears every field. Printing pairs each label block with its value and draws them on one page.
 * It is skipped while tblXm is empty, that is, before any member has been found.
 */
namespace JalvaFen.Hyxf {
    using System;
    using System.Windows;
    using System.Windows.Controls;
    
    
    /// <summary>
    /// HycztjUI
    /// </summary>
    public partial class HycztjUI : System.Windows.Window {
        
        public HycztjUI() {
            this.InitializeComponent();
        }
        
        private void btCx_Click(object sender, RoutedEventArgs e) {
            // Focus and select-all run before the lookup, so the box is ready for the next entry
            // whether or not the member exists.
            this.tbKh.Focus();
            this.tbKh.SelectAll();
            // 新建会员查询所需对象
            Wellanex.Dal.HyzlDAL hyzlDAL = new Wellanex.Dal.HyzlDAL();
            Wellanex.Dal.GetHyData getHyData = new Wellanex.Dal.GetHyData();
            // The text is trimmed so surrounding spaces do not affect the match, and every later
            // query gets the same trimmed text.
            Wellanex.Model.HyzlModel hyzl = hyzlDAL.GetByKh(tbKh.Text.Trim());
            // 显示会员卡的充值、消费及积分情况
            if (hyzl != null) {
                this.tblBkssjf.Text = hyzl.Bkjf.ToString();
                this.tblXm.Text = hyzl.Xm;
                this.tblBkscz.Text = hyzlDAL.Hysccz(tbKh.Text.Trim()).ToString();
                this.tblHqcz.Text = getHyData.Hycz(tbKh.Text.Trim()).ToString();
                this.tblCzkxf.Text = getHyData.Hyczxf(tbKh.Text.Trim()).ToString();
                this.tblJfxf.Text = getHyData.Hyjfxf(tbKh.Text.Trim()).ToString();
                this.tblHdjf.Text = getHyData.Hyjfzj(tbKh.Text.Trim()).ToString();
                // Points balance is Bkjf plus Hyjfzj minus Hyjfxf; for example 100 + 50 − 30 shows
                // 120.
                this.tblJfye.Text = (hyzl.Bkjf + getHyData.Hyjfzj(tbKh.Text.Trim()) - getHyData.Hyjfxf(tbKh.Text.Trim())).ToString();
                // Card balance is Hysccz plus Hycz minus Hyczxf; for example 200 + 300 − 150 shows
                // 350.
                this.tblCzkye.Text = (hyzlDAL.Hysccz(tbKh.Text.Trim()) + getHyData.Hycz(tbKh.Text.Trim()) - getHyData.Hyczxf(tbKh.Text.Trim())).ToString();
            }
            else {
                MessageBox.Show("此会员不存在！", "提示！");
                // Clearing the fields, tblXm in particular, matters because button1_Click refuses
                // to print when tblXm is empty.
                tblBkssjf.Text = "";
                tblXm.Text = "";
                tblBkscz.Text = "";
                tblHqcz.Text = "";
                tblCzkxf.Text = "";
                tblJfxf.Text = "";
                tblHdjf.Text = "";
                tblJfye.Text = "";
                tblCzkye.Text = "";
            }

        }
        
        private void Window_Loaded(object sender, RoutedEventArgs e) {
            this.tbKh.Focus();
        }

        private void PrintCountData(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Each line joins a label TextBlock's text with the value block beside it, so the
            // printout carries the on-screen captions.
            string i0 = this.textBlock2.Text + this.tblXm.Text;
            string i1 = this.textBlock10.Text + this.tblBkssjf.Text;
            string i2 = this.textBlock5.Text + this.tblHdjf.Text;
            string i3 = this.textBlock7.Text + this.tblJfxf.Text;
            string i4 = this.textBlock3.Text + this.tblBkscz.Text;
            string i5 = this.textBlock4.Text + this.tblHqcz.Text;
                string i6 = this.textBlock9.Text + this.tblCzkxf.Text;
                string i7 = this.textBlock8.Text + this.tblCzkye.Text;
                string i8 = this.textBlock6.Text + this.tblJfye.Text;
            // The nine pairs appear in the order i0 to i8, each followed by a blank line.
            sb.Append("\n\n" + i0 + "\n\n" + i1 + "\n\n" + i2 + "\n\n" + i3 + "\n\n" + i4 + "\n\n" + i5 +
                      "\n\n" + i6 + "\n\n" + i7 + "\n\n" + i8 + "\n\n");


            System.Drawing.Graphics g = e.Graphics;
           System.Drawing.SolidBrush sbh = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            System.Drawing.Font font = new System.Drawing.Font("宋体",15);
            // Everything is drawn from the page origin in a single call, one page only.
            g.DrawString(sb.ToString(), font, sbh, 0, 0); 
            sbh.Dispose(); font.Dispose();
        }
        private void button1_Click(object sender, RoutedEventArgs e)
        {
            // An empty name means no member is currently displayed, so nothing is printed.
            if (tblXm.Text != "") {
                System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
                // StandardPrintController suppresses the printing status dialog, and the output
                // goes to the default printer.
                pd.PrintController = new System.Drawing.Printing.StandardPrintController();
                pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrintCountData);
                pd.Print();
                pd.Dispose();
            }
        }
    }
}
