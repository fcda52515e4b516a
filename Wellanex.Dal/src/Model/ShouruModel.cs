/*
 * Plain data row for table shouru: an integer key, a non-nullable date, a text item and a double
 * amount.
 */
using System;

namespace Wellanex.Model
{
    /// <summary>
    /// 资金收入，表 shouru
    /// </summary>
    public class ShouruModel
    {
        public int Id { get; set; }
        public DateTime Rq { get; set; }
        public string Xm { get; set; }
        public double Jine { get; set; }
    }
}
