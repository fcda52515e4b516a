/*
 * Property-only carrier for one fanhuobiao row. fanhuoriqi is a non-nullable DateTime, so a new
 * instance starts at DateTime.MinValue until it is set.
 */
using System;

namespace Wellanex.Model
{
    /// <summary>
    /// 返货记录，表 fanhuobiao
    /// </summary>
    public class FanhuobiaoModel
    {
        public int Id { get; set; }
        public DateTime fanhuoriqi { get; set; }
        public string jiehuogongsi { get; set; }
        public string jiehuoren { get; set; }
        public string jiehuodianhua { get; set; }
        public string jiehuodizhi { get; set; }
        public string fahuogongsi { get; set; }
        public string fahuoren { get; set; }
        public string fahuorendizhi { get; set; }
        public string fahuorendianhuo { get; set; }
        public string fahuobeizhu { get; set; }
    }
}
