/*
 * Carrier for one kehutuihuo row. shuliang is decimal here, unlike the double quantities in the
 * product and cart models.
 */
namespace Wellanex.Model
{
    /// <summary>
    /// 客户退货，表 kehutuihuo
    /// </summary>
    public class KehutuihuoModel
    {
        public int Id { get; set; }
        public string shangpinmingcheng { get; set; }
        public decimal shuliang { get; set; }
        public string tuihuoyuanyin { get; set; }
        public string tuihuoren { get; set; }
        public string beizhu { get; set; }
    }
}
