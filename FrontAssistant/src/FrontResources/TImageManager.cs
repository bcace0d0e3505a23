using System.Drawing;
using System.IO;
using System.Reflection;

namespace FrontResources
{
	/// <summary>
	/// Images embedded in this assembly as manifest resources named "&lt;baseName&gt;.&lt;key&gt;",
	/// e.g. "FrontResources.Main.login.png".
	/// </summary>
	public class TImageManager
	{
		public TImageManager(string baseName)
		{
			m_strBaseName = baseName;
		}

		/// <summary>
		/// Returns a new image for the key; a key without art gives a blank 16x16 image.
		/// </summary>
		public Image GetImage(string strKey)
		{
			using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(m_strBaseName + "." + strKey))
			{
				if (stream == null)
					return new Bitmap(16, 16);
				// The copy does not depend on the stream, which is closed here.
				using (Image image = Image.FromStream(stream))
					return new Bitmap(image);
			}
		}

		private string m_strBaseName;
	}
}
