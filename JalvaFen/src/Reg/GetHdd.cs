/*
 * Reads the volume serial number of drive C: through a WMI query and returns it trimmed. On any
 * exception it returns the exception's Message text instead, so callers always get a string back.
 */
using System;
using System.Management;

namespace JalvaFen.Reg
{
    public class GetHdd
    {
        public string GetHardDiskID()
        {
            try
            {
                string HDid = "";
                //获取指定驱动器的序列号,"c"为指定的驱动器盘符
                ManagementObject disk = new ManagementObject("win32_logicaldisk.deviceid=\"c:\"");
                //通过屬性“VolumeSerialNumber”获取C:盘的序列号
                HDid = disk.Properties["VolumeSerialNumber"].Value.ToString();

                disk = null;
                return HDid.Trim();
            }
            catch(Exception FE)
            {
                return FE.Message;
            }
        }
    }
}
