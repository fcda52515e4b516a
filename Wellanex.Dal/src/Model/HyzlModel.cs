/*
 * Carrier for one Hyzl member row. ID is what the member list passes to HyzlEditUI as EditingId.
 * Shengri and the numeric fields are nullable.
 */
using System;

namespace Wellanex.Model
{
    /// <summary>
    /// 会员资料，表 Hyzl
    /// </summary>
    public class HyzlModel
    {
        public int ID { get; set; }
        public string Hykh { get; set; }
        public string Xm { get; set; }
        public string Dizhi { get; set; }
        public string Dianhua { get; set; }
        public DateTime? Shengri { get; set; }
        public string Jibie { get; set; }
        public decimal? Hycz { get; set; }
        public int? Bkjf { get; set; }
        public double? Zhekou { get; set; }
        public string Beizhu { get; set; }
    }
}
