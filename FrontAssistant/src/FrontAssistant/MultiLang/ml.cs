namespace FrontAssistant.MultiLang
{
	/// <summary>
	/// Localized strings by number, from the resource set "FrontAssistant" (key: the number, e.g. "296").
	/// </summary>
	public class ml
	{
		/// <summary>
		/// Returns the resource string for the id, or strDefault when the set or the id is missing.
		/// The first call makes the resource manager when none was made yet.
		/// </summary>
		public static string ml_string(int nId, string strDefault)
		{
			if (m_ResMngr == null)
				new TResManager("FrontAssistant");
			string strText = m_ResMngr.GetString(nId.ToString(), strDefault);
			return strText ?? strDefault;
		}

		internal static FrontAssistant.TResManager m_ResMngr;
	}

	/// <summary>
	/// Resource manager whose creation makes it the source of ml.ml_string.
	/// </summary>
	public class TResManager : FrontAssistant.TResManager
	{
		public TResManager(string baseName)
			: base(baseName)
		{
			ml.m_ResMngr = this;
		}
	}
}
