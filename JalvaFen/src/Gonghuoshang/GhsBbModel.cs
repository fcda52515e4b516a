/*
 * Holds four string values, each kept in a private field and read or replaced through a matching
 * public property with no checks or conversion.
 */
namespace JalvaFen.Gonghuoshang
{
	public class GhsBbModel
	{
		/// <summary>
		/// Each field stays null until its property is set, so readers must allow for null.
		/// </summary>
		private string _fahuoshangmingcheng;

		private string _fashuoshangdizhi;

		private string _fahuoshangdianhua;

		private string _fahuoshanglianxiren;

		public string fahuoshangmingcheng
		{
			get => _fahuoshangmingcheng;
			set => _fahuoshangmingcheng = value;
		}

		public string fashuoshangdizhi
		{
			get => _fashuoshangdizhi;
			set => _fashuoshangdizhi = value;
		}

		public string fahuoshangdianhua
		{
			get => _fahuoshangdianhua;
			set => _fahuoshangdianhua = value;
		}

		public string fahuoshanglianxiren
		{
			get => _fahuoshanglianxiren;
			set => _fahuoshanglianxiren = value;
		}
	}
}
