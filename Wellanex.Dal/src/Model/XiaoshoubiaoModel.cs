/*
 * Plain data row for one sale in table xiaoshoubiao; the date is nullable because rows inserted
 * without one read back null.
 */
using System;

namespace Wellanex.Model
{
    /// <summary>
    /// 销售记录，表 xiaoshoubiao
    /// </summary>
    public class XiaoshoubiaoModel
    {
        public int Id { get; set; }
        public DateTime? xiaoshouriqi { get; set; }
        public string xiaoshoushangpinmingcheng { get; set; }
        public decimal xiaoshoushangpindanjia { get; set; }
        public double xiaoshoushangpinshuliang { get; set; }
    }
}
