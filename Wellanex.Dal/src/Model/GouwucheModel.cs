/*
 * One cart row, written by the checkout dialog. Danjia is decimal and Shuliang is double, so
 * multiplying them needs an explicit cast.
 */
using System;

namespace Wellanex.Model
{
    /// <summary>
    /// 购物车中的一行，表 Gouwuche
    /// </summary>
    public class GouwucheModel
    {
        public int Id { get; set; }
        public DateTime Riqi { get; set; }
        public string Shangpinmingcheng { get; set; }
        public decimal Danjia { get; set; }
        public double Shuliang { get; set; }
        public string Danwei { get; set; }
    }
}
