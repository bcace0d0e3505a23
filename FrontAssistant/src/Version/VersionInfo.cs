namespace Version
{
	using System.Collections;

	/// <summary>
	/// Version values for FrontAssistant.exe, taken from the assembly.
	/// </summary>
	public class VersionInfo : Hashtable
	{
		/// <summary>
		/// Product name.
		/// </summary>
		public const string AssemblyProductName = "FrontAssistant";

		private VersionInfo() : base(3)
		{
			string strVersion = typeof(VersionInfo).Assembly.GetName().Version.ToString();
			Add("ProductVersionNumber", strVersion);
			Add("AssemblyProductName", AssemblyProductName);
			Add("AssemblyVersionNumber", strVersion);
		}

		/// <summary>
		/// Singleton instance of this object.
		/// </summary>
		public static VersionInfo Instance
		{
			get
			{
				return instance;
			}
		}
		private static readonly VersionInfo instance = new VersionInfo();
	}
}
