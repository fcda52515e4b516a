/*
 * Carrier for one shezhang row. shezhangjine is int, so amounts hold whole numbers only.
 * shezhangzhuangtai is free text that ShezhangEditUI sets to "未结帐" for new records.
 */
using System;

namespace Wellanex.Model
{
    /// <summary>
    /// 赊账，表 shezhang
    /// </summary>
    public class ShezhangModel
    {
        public int Id { get; set; }
        public DateTime shezhangriqi { get; set; }
        public string shezhangdanwei { get; set; }
        public string shezhangxiangmu { get; set; }
        public string shezhangren { get; set; }
        public int shezhangjine { get; set; }
        public string shezhangzhuangtai { get; set; }
        public string shezhangbeizhu { get; set; }
    }
}
