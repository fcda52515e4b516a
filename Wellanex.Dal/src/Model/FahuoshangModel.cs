/*
 * Property-only carrier for one fahuoshang row; it holds no logic.
 */
namespace Wellanex.Model
{
    /// <summary>
    /// 供货商，表 fahuoshang
    /// </summary>
    public class FahuoshangModel
    {
        public int Id { get; set; }
        public string fahuoshangmingcheng { get; set; }
        public string fashuoshangdizhi { get; set; }
        public string fahuoshangdianhua { get; set; }
        public string fahuoshanglianxiren { get; set; }
        public string fahuoshangbeizhu { get; set; }
    }
}
