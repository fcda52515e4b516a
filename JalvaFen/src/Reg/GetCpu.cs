/*
 * Reads a processor ID through the WMI Win32_Processor class and returns its first eight
 * characters. If any step throws, the exception's message text is returned instead.
 */
using System;
using System.Management;

namespace JalvaFen.Reg
{

    public class GetCpu
    {
        public string GetProcessID()
        {

            try
            {
                string str1 = string.Empty;
                ManagementClass mc = new ManagementClass("win32_Processor");//通过 WMI 获取计算机信息
                ManagementObjectCollection moc = mc.GetInstances();
                // With several processors, each pass overwrites str1, so the last one listed wins.
                foreach (ManagementObject mo in moc)
                {
                    str1 = mo["Processorid"].ToString().Trim().Substring(0, 8);//得到CPU的序列号  
                }
                return str1;
            }
            catch (Exception ex)
            { return ex.Message; }
        }
    }



}
