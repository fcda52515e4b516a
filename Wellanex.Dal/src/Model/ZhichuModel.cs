/*
 * Plain data row for table zhichu, shaped like ShouruModel: key, date, text item and double
 * amount.
 */
using System;

namespace Wellanex.Model
{
    /// <summary>
    /// 资金支出，表 zhichu
    /// </summary>
    public class ZhichuModel
    {
        public int Id { get; set; }
        public DateTime Rq { get; set; }
        public string Xm { get; set; }
        public double Jine { get; set; }
    }
}
