/*
 * Carrier for one product row. Prices are decimal, while stock and alarm quantity are double. The
 * checkout copies Shangpinshoujia into the cart's Danjia and subtracts the sold quantity from
 * Shangpinshuliang.
 */
namespace Wellanex.Model
{
    /// <summary>
    /// 商品信息（库存），表 shangpinxinxi
    /// </summary>
    public class ShangpinxinxiModel
    {
        public int Id { get; set; }
        /// <summary>
        /// Shangpinbianma is the key the checkout uses to look up a product and to update its
        /// stock.
        /// </summary>
        public string Shangpinbianma { get; set; }
        public string Shangpinmingcheng { get; set; }
        public string Shangpindanwei { get; set; }
        public string Shangpinguige { get; set; }
        public string Shangpinxinghao { get; set; }
        public decimal Shangpinjinjia { get; set; }
        public decimal Shangpinshoujia { get; set; }
        public double Shangpinshuliang { get; set; }
        public double Shangpinbaojing { get; set; }
        public string Shangpinbeizhu { get; set; }
    }
}
