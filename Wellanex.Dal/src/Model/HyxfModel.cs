/*
 * Carrier for one Hyxf row. Most numeric fields are nullable, so a record can leave them unset; ID
 * and Rq are the non-nullable value types.
 */
using System;

namespace Wellanex.Model
{
    /// <summary>
    /// 会员业务（充值、消费、积分），表 Hyxf
    /// </summary>
    public class HyxfModel
    {
        public int ID { get; set; }
        public DateTime Rq { get; set; }
        public string Kahao { get; set; }
        public decimal? ChzYe { get; set; }
        public string Xfxm { get; set; }
        public int? Hdjf { get; set; }
        public int? Jfxf { get; set; }
        public double? Zhekou { get; set; }
        public decimal? Shishoujine { get; set; }
        public string Beizhu { get; set; }
        public decimal? Czkxf { get; set; }
    }
}
