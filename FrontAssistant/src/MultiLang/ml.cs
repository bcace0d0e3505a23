namespace MultiLang
{
	/// <summary>
	/// Same strings as FrontAssistant.MultiLang.ml, for code that imports this namespace.
	/// </summary>
	public class ml
	{
		public static string ml_string(int nId, string strDefault)
		{
			return FrontAssistant.MultiLang.ml.ml_string(nId, strDefault);
		}
	}
}
