using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Text;
using System.Windows.Forms;

namespace FrontAssistant
{
	/// <summary>
	/// Shared helpers: alerting, grey images, the INI password scheme, drag data and phone formatting.
	/// </summary>
	public class Utils
	{
		#region Application
		/// <summary>
		/// Activates the main window (the first form opened). Activating a window of an application that is
		/// not in front makes the system flash it; false does nothing.
		/// </summary>
		public static void AlertApplication(bool bAlert)
		{
			if (bAlert && Application.OpenForms.Count > 0)
				Application.OpenForms[0].Activate();
		}
		#endregion

		#region Images
		/// <summary>
		/// Returns a grey copy of the image (luminance weights 0.3, 0.59, 0.11); alpha is kept.
		/// </summary>
		public static Bitmap CreateGrayscaledBitmap(Image image)
		{
			Bitmap bmp = new Bitmap(image.Width, image.Height);
			ColorMatrix cm = new ColorMatrix(new float[][] {
				new float[] {0.3f, 0.3f, 0.3f, 0, 0},
				new float[] {0.59f, 0.59f, 0.59f, 0, 0},
				new float[] {0.11f, 0.11f, 0.11f, 0, 0},
				new float[] {0, 0, 0, 1, 0},
				new float[] {0, 0, 0, 0, 1}});
			using (ImageAttributes ia = new ImageAttributes())
			using (Graphics g = Graphics.FromImage(bmp))
			{
				ia.SetColorMatrix(cm);
				g.DrawImage(image, new Rectangle(0, 0, bmp.Width, bmp.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, ia);
			}
			return bmp;
		}
		#endregion

		#region Password text
		/// <summary>
		/// Hides the password stored in the INI file: UTF-8 bytes XOR-ed with a fixed key, then Base64.
		/// It only keeps the text from being read at a glance; it is not a protection.
		/// </summary>
		public static string EncryptText(string strText)
		{
			return Convert.ToBase64String(Crypt(Encoding.UTF8.GetBytes(strText)));
		}
		/// <summary>
		/// Reverses EncryptText; text that EncryptText did not make gives "".
		/// </summary>
		public static string DecryptText(string strText)
		{
			try
			{
				return Encoding.UTF8.GetString(Crypt(Convert.FromBase64String(strText)));
			}
			catch (FormatException)
			{
				return "";
			}
		}
		private static byte[] Crypt(byte[] data)
		{
			for (int i = 0; i < data.Length; i++)
				data[i] ^= (byte) CRYPT_KEY[i % CRYPT_KEY.Length];
			return data;
		}
		private const string CRYPT_KEY = "FrontAssistant.ini";
		#endregion

		#region Drag and drop data
		/// <summary>
		/// Text dragged between modules: "&lt;source module&gt;,&lt;data&gt;", e.g. "DIRECTORY,1001"; the call list drags
		/// "CALL_CONTROL,", so underscores in the module's name are not significant.
		/// </summary>
		public static string MouseData_Encode(eModule module, string strData)
		{
			return module.ToString() + "," + strData;
		}
		/// <summary>
		/// Splits text made by MouseData_Encode; other text leaves both arguments as they are.
		/// </summary>
		public static void MouseData_Decode(string strMouseData, ref eModule module, ref string strData)
		{
			int nComma = strMouseData.IndexOf(',');
			string strModule = nComma <= 0 ? "" : strMouseData.Substring(0, nComma).Replace("_", "");
			if (!Enum.IsDefined(typeof(eModule), strModule))
				return;
			module = (eModule) Enum.Parse(typeof(eModule), strModule);
			strData = strMouseData.Substring(nComma + 1);
		}
		#endregion

		#region Phone numbers
		/// <summary>
		/// Formats a number of digits for display: 7 digits "555-1234", 10 digits "(555) 555-1234",
		/// 11 digits starting with 1 "1 (555) 555-1234". Anything else (extensions, dial strings) is unchanged.
		/// </summary>
		public static string NumberToPhone(string strNumber)
		{
			if (strNumber == null)
				return strNumber;
			foreach (char c in strNumber)
			{
				if (!char.IsDigit(c))
					return strNumber;
			}
			switch (strNumber.Length)
			{
				case 7:
					return strNumber.Substring(0, 3) + "-" + strNumber.Substring(3);
				case 10:
					return "(" + strNumber.Substring(0, 3) + ") " + strNumber.Substring(3, 3) + "-" + strNumber.Substring(6);
				case 11:
					return strNumber[0] == '1' ? "1 " + NumberToPhone(strNumber.Substring(1)) : strNumber;
			}
			return strNumber;
		}
		/// <summary>
		/// Removes the formatting NumberToPhone (or a user) adds: spaces, brackets, dashes and dots.
		/// </summary>
		public static string PhoneToNumber(string strPhone)
		{
			if (strPhone == null)
				return strPhone;
			StringBuilder sb = new StringBuilder(strPhone.Length);
			foreach (char c in strPhone)
			{
				if (" ()-.".IndexOf(c) < 0)
					sb.Append(c);
			}
			return sb.ToString();
		}
		#endregion
	}
}
