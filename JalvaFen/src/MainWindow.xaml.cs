/*
 * Main window of the program: at load it chooses between a registration dialog and the normal
 * login, then acts as a hub whose menu items and toolbar buttons mostly open one module window
 * modally through ShowDialog. The choice uses three inputs: a stored registration code compared
 * with a hash of the hard disk ID, a first-run date kept under the current user's registry key,
 * and a flag setting. Before login, company name, address and phone settings must be present, or
 * the settings editor opens and the application shuts down. Most modules are reachable from two
 * handlers that share one helper method, and every close path passes through the confirmation in
 * Window_Closing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using JalvaFen.Caozuoyuan;
using Wellanex.Model;
using System.Data;
using System.Windows.Threading;
using System.Security.Cryptography;
using Microsoft.Win32;
using JalvaFen.Gonghuoshang;
using JalvaFen.Kehutuihuo;
using JalvaFen.Fanhuoguanli;
using JalvaFen.SysSet;
using JalvaFen.Yujinhuo;
using JalvaFen.Xiaoshou;
using System.Diagnostics;
using JalvaFen.Shezhang;
using JalvaFen.Xiaoshouzongbiao;
using JalvaFen.Reg;
using Wellanex.Dal;
using JalvaFen.XtFormat;
using JalvaFen.Shouru;
using JalvaFen.Zhichu;
using JalvaFen.Tongji;
using JalvaFen.Hyzl;
using JalvaFen.Hyxf;
using JalvaFen.Zxzj;

namespace JalvaFen
{
    /// <summary>
    /// MainWindow.xaml 的交互逻辑
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Settings store shared by the load check: it reads the "Zcm" and "abcdefg" values and
        /// also writes the "abcdefg" flag once the trial period is over.
        /// </summary>
        SetDal dal = new SetDal();

   
        /// <summary>
        /// Supplies the hard disk ID that the stored registration code is checked against in
        /// Window_Loaded.
        /// </summary>
        GetHdd hddstr = new GetHdd();

        public MainWindow()
        {
            InitializeComponent();
        }
        private void gly_Click(object sender, RoutedEventArgs e)
        {
            CaozuoyuanListUI(); 
        }


        /// <summary>
        /// Returns true only when the company name, address and phone settings are all non-empty.
        /// Otherwise it opens the settings editor and asks the user to log in again. It then
        /// requests shutdown and returns false, so that Zcdl skips the login window.
        /// </summary>
        private bool CheckSys()
        {
            SetDal sd = new SetDal();
            string gsmc = sd.GetValue("公司名称");
            string dz = sd.GetValue("地址");
            string dh = sd.GetValue("电话");
            if (gsmc == "" || dz == "" || dh == "")
            {
                SysSetEditUi ss = new SysSetEditUi();
                ss.ShowDialog();
                MessageBox.Show("设置成功！请退出系统重新登陆。");
                App.Current.Shutdown();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Decides at startup whether to show registration or login. When the stored "Zcm" value
        /// matches GetMD5(hard disk ID + "a1*B"), login follows directly. Otherwise the days
        /// between the first-run date and today are counted. For example, a first run 10 days ago
        /// gives ts = 10, which leads to login unless the flag is already set. A count of 15 or
        /// more sets the flag and shows the registration window. Once the flag is set, registration
        /// is shown even if the day count later drops below 15.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            RegistryKey Rd = Registry.CurrentUser.OpenSubKey("Software", true);
            RegistryKey LmKey;
            // On the first run the SystemMain subkey is missing. It is created and today's date is
            // stored as FistTime, so the day count below starts at 0.
            if (Rd.OpenSubKey("SystemMain", true) == null)
            {
                Rd.CreateSubKey("SystemMain");
                LmKey = Rd.OpenSubKey("SystemMain", true);
                LmKey.SetValue("FistTime", DateTime.Today.ToString());
            }
            // Reopened in both branches, so LmKey is a writable handle whether or not the subkey
            // already existed.
            LmKey = Rd.OpenSubKey("SystemMain", true);
            
            string hdstr = hddstr.GetHardDiskID();
            RegWindow rw = new RegWindow();

            string FistTime = (String)LmKey.GetValue("FistTime");
            
            string zcm = dal.GetValue("Zcm");
            string z1 = dal.GetValue("abcdefg");
            DateTime sj = DateTime.Today;
            // Convert.ToDateTime returns DateTime.MinValue for a null string. If the key exists
            // without a FistTime value, ts therefore becomes very large and the 15-day branch is
            // taken.
            DateTime dk = Convert.ToDateTime(FistTime);
            TimeSpan sub = dk.Subtract(sj);
            // Math.Abs makes a first-run date in the future count the same as one in the past. A
            // date 20 days ahead gives ts = 20.
            int ts = Math.Abs(sub.Days);
            if (zcm != CommonHelper.GetMD5( hdstr+"a1*B"))
            {
                if (ts >= 15)
                {
                    // Persisting this flag keeps the registration prompt appearing on later
                    // starts, through the z1 check below.
                    dal.SetValue("abcdefg", CommonHelper.GetMD5("1"));
                    // After the registration dialog closes, this method does not go on to CheckSys
                    // or the login window.
                    rw.ShowDialog();

                }
                else
                {
                    if (z1 == CommonHelper.GetMD5("1"))
                    {
                        rw.ShowDialog();
                    }
                    else { Zcdl(); }
                }
            
            }
            else
            {
                Zcdl();
            }
          
        }


        /// <summary>
        /// Runs the login window only after CheckSys confirms the required company settings exist.
        /// </summary>
        private void Zcdl()
        {
            if (CheckSys())
                LoginSys();
        }
        private void LoginSys()
        {
           
            wdl.Text = "请登陆后使用";
            LoginWindow lgw = new LoginWindow();


            // Any result other than true, including closing the login window, collapses the status
            // texts and requests application shutdown.
            if (lgw.ShowDialog() != true)
            {
                wdl.Visibility = Visibility.Collapsed;
                ydl.Visibility = Visibility.Collapsed;
                 App.Current.Shutdown();
            }
           
            this.Title = new SetDal().GetValue("软件名称");
            wdl.Visibility = Visibility.Collapsed;
            ydl.Text = "欢迎您："+new SetDal().GetValue("开发公司");
            banquan.Text = new SetDal().GetValue("软件版权");
            shijian.Text = "当前日期：" + DateTime.Now.ToShortDateString();

        }

        /// <summary>
        /// Any call to Close from the exit buttons and menu items ends up here. Answering Yes shuts
        /// the whole application down, while No sets Cancel so the window stays open.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (MessageBox.Show("真的要退出程序吗？", "提示!", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
            {
               App.Current.Shutdown();
                   }
           else
                e.Cancel = true;
        }



        /// <summary>
        /// Exit button; goes through the confirmation in Window_Closing rather than closing
        /// directly.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void tuichuxitong_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void czygl_Click(object sender, RoutedEventArgs e)
        {
            CaozuoyuanListUI();

        }

        /// <summary>
        /// Public, unlike the other window helpers, and reached from both the gly and czygl
        /// handlers.
        /// </summary>
        public void CaozuoyuanListUI()
        {
            CaozuoyuanListWindow czyListUI = new CaozuoyuanListWindow();
            czyListUI.ShowDialog();
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            Guanyu(); 
        }
        /// <summary>
        /// Shared by Button_Click_1 and guanyu_Click, so both open the same dialog.
        /// </summary>
        private void Guanyu()
        {
            Guanyu gydh = new Guanyu();
            gydh.ShowDialog();
        }
        private void guanyu_Click(object sender, RoutedEventArgs e)
        {
            Guanyu();
        }

        private void rjsz_Click(object sender, RoutedEventArgs e)
        {
            Xtsz();
        }

        /// <summary>
        /// Opens the same settings editor that CheckSys uses when required settings are missing.
        /// </summary>
        private void Xtsz()
        {
            SysSetEditUi ssEdit = new SysSetEditUi();
            ssEdit.ShowDialog();
        }

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            Xtsz();
        }

        private void Fhsgl_Click(object sender, RoutedEventArgs e)
        {
            GhsJiemian();
        }
        /// <summary>
        /// Shared by Fhsgl_Click and Button_Click_3.
        /// </summary>
        private void GhsJiemian()
        {

            GhsListUI ghsListUI = new GhsListUI();
            ghsListUI.ShowDialog();
        }

        /// <summary>
        /// Shared by Fhgl_Click and Button_Click_4.
        /// </summary>
        private void FhJiemian()
        {

            FanhuoguanliListUI fanhuoguanliListUI = new FanhuoguanliListUI();
            fanhuoguanliListUI.ShowDialog();
        }
        private void Button_Click_3(object sender, RoutedEventArgs e)
        {
            GhsJiemian();
        }

        private void Fhgl_Click(object sender, RoutedEventArgs e)
        {
            FhJiemian();
        }

        private void Button_Click_4(object sender, RoutedEventArgs e)
        {
            FhJiemian();
        }

        /// <summary>
        /// Shared by Khthgl_Click and Button_Click_5.
        /// </summary>
        private void KhthJiemian()
        {

            KehutuihuoListUI kehutuihuoListUI = new KehutuihuoListUI();
            kehutuihuoListUI.ShowDialog();
        }
        private void Khthgl_Click(object sender, RoutedEventArgs e)
        {
            KhthJiemian();
        }

        private void Button_Click_5(object sender, RoutedEventArgs e)
        {
            KhthJiemian();
        }

        private void Sprk_Click(object sender, RoutedEventArgs e)
        {
            SpkListJiemian();
        }
        /// <summary>
        /// Shared by Sprk_Click and Button_Click_6.
        /// </summary>
        private void SpkListJiemian()
        {

            SpglyWIN spglyWin = new SpglyWIN();
            spglyWin.ShowDialog();
        }
        private void Button_Click_6(object sender, RoutedEventArgs e)
        {
            SpkListJiemian();
        }

        private void Yjh_Click(object sender, RoutedEventArgs e)
        {
            Yjhjiemian();
        }
        private void Yjhjiemian()
        {
            YujinhuoListUI yujinhuoListUI = new YujinhuoListUI();
            yujinhuoListUI.ShowDialog();
        }

        private void Button_Click_7(object sender, RoutedEventArgs e)
        {
            Yjhjiemian();
        }

        private void Button_Click_8(object sender, RoutedEventArgs e)
        {
            Shangpinxs();
        }
        /// <summary>
        /// Shared by Button_Click_8 and Spxs_Click.
        /// </summary>
        private void Shangpinxs()
        {


            DanbiXiaoshouListUI danbiXiaoshouListUI = new DanbiXiaoshouListUI();
            danbiXiaoshouListUI.ShowDialog();
        }

        private void Xscx_Click(object sender, RoutedEventArgs e)
        {
            XiaoshouCx();
        }

        /// <summary>
        /// Reached from three handlers: Xscx_Click, Xscx_Click_1 and Button_Click_9.
        /// </summary>
        private void XiaoshouCx()
        {

            XszbListUI xiaoshouWindow = new XszbListUI();
            xiaoshouWindow.ShowDialog();
        }

        private void ShezhangJiemian()
        {

            ShezhangListUI shezhangListUI = new ShezhangListUI();
            shezhangListUI.ShowDialog();
        }

        private void Spxs_Click(object sender, RoutedEventArgs e)
        {
            Shangpinxs();
        }

        private void Button_Click_9(object sender, RoutedEventArgs e)
        {
            XiaoshouCx();
        }

        private void Xscx_Click_1(object sender, RoutedEventArgs e)
        {
            XiaoshouCx();
        }

        private void Szcx_Click_1(object sender, RoutedEventArgs e)
        {
            ShezhangJiemian();
        }

        private void Button_Click_10(object sender, RoutedEventArgs e)
        {
            ShezhangJiemian();
        }

        /// <summary>
        /// Opens the same registration window that Window_Loaded shows, but from the menu at any
        /// time after login.
        /// </summary>
        private void rjzc_Click(object sender, RoutedEventArgs e)
        {
            RegWindow rw = new RegWindow();
            rw.ShowDialog();


        }

        private void tuichuxitong_Click_1(object sender, RoutedEventArgs e)
        {
            this.Close();

        }

        private void xtcsh_Click(object sender, RoutedEventArgs e)
        {
            Format();
        }

        /// <summary>
        /// Shared by xtcsh_Click and Button_Click_11.
        /// </summary>
        private void Format()
        {
            FormatWindow frw = new FormatWindow();
            frw.ShowDialog();

        }

        private void Zjsr_Click(object sender, RoutedEventArgs e)
        {
            Srjm();

        }

        /// <summary>
        /// Shared by Zjsr_Click and shou_Click.
        /// </summary>
        private void Srjm()
        {
            SrListUIWindow srlw = new SrListUIWindow();
            srlw.ShowDialog();
        }

        private void Zjzc_Click(object sender, RoutedEventArgs e)
        {
            Zcjm();
        }

        /// <summary>
        /// Shared by Zjzc_Click and zhi_Click.
        /// </summary>
        private void Zcjm()
        {
            ZcListUIWindow zclw = new ZcListUIWindow();
            zclw.ShowDialog();

        }

        private void Cctj_Click(object sender, RoutedEventArgs e)
        {
            Cctjjm();
        }

        /// <summary>
        /// Shared by Cctj_Click and tongji_Click.
        /// </summary>
        private void Cctjjm()
        {
            TongjiWindow twi = new TongjiWindow();
            twi.ShowDialog();

        }

        private void Button_Click_11(object sender, RoutedEventArgs e)
        {
            Format();
        }

        private void shou_Click(object sender, RoutedEventArgs e)
        {
            Srjm();
        }

        private void zhi_Click(object sender, RoutedEventArgs e)
        {
            Zcjm();
        }

        private void tongji_Click(object sender, RoutedEventArgs e)
        {
            Cctjjm();
        }

        private void ZgcZj_Click(object sender, RoutedEventArgs e)
        {
            ZxzjBrowseUI zxzjBrowseUI = new ZxzjBrowseUI();
            zxzjBrowseUI.ShowDialog();

        }

        private void JdZj_Click(object sender, RoutedEventArgs e)
        {
            JdZxzjBrowseUI zxzjBrowseUI = new JdZxzjBrowseUI();
            zxzjBrowseUI.ShowDialog();

        }

        /// <summary>
        /// Opens the same list window as Hyzlgl_Click, but builds it inline instead of through a
        /// helper.
        /// </summary>
        private void Button_Click_12(object sender, RoutedEventArgs e)
        {
            HyzlListUI hw = new HyzlListUI();
            hw.ShowDialog();

        }

        private void Hyzlgl_Click(object sender, RoutedEventArgs e)
        {
            HyzlListUI hw = new HyzlListUI();
            hw.ShowDialog();

        }

        private void Hyywgl_Click(object sender, RoutedEventArgs e)
        {
            HyywUI();

        }

        /// <summary>
        /// Shared by Hyywgl_Click and Button_Click_13.
        /// </summary>
        private void HyywUI()
        {
            HyxfListUI hw = new HyxfListUI();
            hw.ShowDialog();

        }

        private void Button_Click_13(object sender, RoutedEventArgs e)
        {
            HyywUI();
        }

        /// <summary>
        /// Shared by Hycxtj_Click and Button_Click_14.
        /// </summary>
        private void Hytj()
        {
            HycztjUI hw = new HycztjUI();
            hw.ShowDialog();

        }

        private void Hycxtj_Click(object sender, RoutedEventArgs e)
        {
            Hytj();
        }

        private void Button_Click_14(object sender, RoutedEventArgs e)
        {
            Hytj();
        }

        /// <summary>
        /// Shared by Wxsk_Click and wxsk_Click_1.
        /// </summary>
        private void Wxskcx()
        {
            WxskWindow Wxskwin = new WxskWindow();
            Wxskwin.ShowDialog();
        }
        private void Wxsk_Click(object sender, RoutedEventArgs e)
        {
            Wxskcx();
        }

        private void Zfbsk_Click(object sender, RoutedEventArgs e)
        {
            Zfbskcx();
        }
        /// <summary>
        /// Shared by Zfbsk_Click and zfbsk_Click_1.
        /// </summary>
        private void Zfbskcx()
        {
            ZfbfkWindow zfbfkwin = new ZfbfkWindow();
            zfbfkwin.ShowDialog();
        }

        private void zfbsk_Click_1(object sender, RoutedEventArgs e)
        {
            Zfbskcx();
        }

        private void wxsk_Click_1(object sender, RoutedEventArgs e)
        {
            Wxskcx();
        }

        /// <summary>
        /// Process.Start with a URL and UseShellExecute opens it in the system's default browser.
        /// </summary>
        private void qtrj_Click(object sender, RoutedEventArgs e)
        {
            Process.Start(new ProcessStartInfo("http://software.example/files/other") { UseShellExecute = true });
        }

        /// <summary>
        /// Opens the ReadMe window modally, the same way as the module windows above.
        /// </summary>
        private void readme_Click(object sender, RoutedEventArgs e)
        {
            ReadMe win = new ReadMe();
            win.ShowDialog();
        }
    }

}
