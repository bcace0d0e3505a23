/*
 * Names the call action ids as int constants for code that passes or compares them as plain
 * integers.
 */
namespace DorbeNor
{
	/// <summary>
	/// Call action ids of the console's action buttons; each equals the console's ACTION_* value.
	/// </summary>
	public class SelvatorWTConst
	{
		/// <summary>
		/// Being const, each value is compiled into the code that uses it, so changing one means
		/// rebuilding those callers.
		/// </summary>
		public const int VOISSWT_MAKE_CALL = 0;
		public const int VOISSWT_GROUP_PICKUP = 1;
		public const int VOISSWT_ANSWER_CALL = 2;
		public const int VOISSWT_HOLD = 3;
		public const int VOISSWT_DROP = 4;
		public const int VOISSWT_RESUME_CALL = 5;
		public const int VOISSWT_PARK = 6;
		/// <summary>
		/// The ids skip 7, 10 and 14, so not every number from 0 to 20 has a name here.
		/// </summary>
		public const int VOISSWT_DND_OFF = 8;
		public const int VOISSWT_DND_ON = 9;
		public const int VOISSWT_SETUP_TRANSFER = 11;
		public const int VOISSWT_COMPLETE_TRANSFER = 12;
		public const int VOISSWT_TRANSFER_TO_ONHOLD = 13;
		public const int VOISSWT_REDIRECT = 15;
		public const int VOISSWT_CONF_LEAVE = 16;
		public const int VOISSWT_VRING = 17;
		public const int VOISSWT_SETUP_CONF = 18;
		public const int VOISSWT_COMPLETE_CONF = 19;
		public const int VOISSWT_CONF_SHOWLIST = 20;
	}
}
