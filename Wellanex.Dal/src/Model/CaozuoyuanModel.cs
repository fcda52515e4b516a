namespace Wellanex.Model
{
    /// <summary>
    /// 操作员，表 caozuoyuan。保存时 Mima 为密码原文，库中存它的 MD5，读出的也是 MD5
    /// </summary>
    public class CaozuoyuanModel
    {
        public int Id { get; set; }
        public string Yonghuming { get; set; }
        public string Mima { get; set; }
    }
}
