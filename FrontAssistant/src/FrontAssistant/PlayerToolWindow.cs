/*
 * Passes player notifications from window messages to PlayerDll: the control receives
 * WM_USER-based messages and turns each handled one into a call on the PlayerDll given to its
 * constructor.
 */
using System.Windows.Forms;

namespace FrontAssistant
{
    public class PlayerToolWindow : Control
    {
        // Application-defined messages
        public const int WM_USER = 1024;
        /// <summary>
        /// Message ids sit 100 to 108 above WM_USER (1024), so WM_VM_START is 1124 and WM_VM_PAUSED
        /// is 1132.
        /// </summary>
        public const int WM_VM_START = WM_USER + 100;
        public const int WM_VM_STOP = WM_USER + 101;
        public const int WM_VM_OPEN = WM_USER + 102;
        public const int WM_VM_CLOSE = WM_USER + 103;
        public const int WM_VM_LEFTVOLUMECHANGE = WM_USER + 104; // wParam - volume
        public const int WM_VM_RIGHTVOLUMECHANGE = WM_USER + 105; // wParam - volume
        public const int WM_VM_POSITIONCHANGE = WM_USER + 106; // lParam - position in milliseconds
        public const int WM_VM_DECODEDONE = WM_USER + 107;
        public const int WM_VM_PAUSED = WM_USER + 108;

        private PlayerDll m_player;

        public PlayerToolWindow(PlayerDll player)
        {
            m_player = player;
        }

        /// <summary>
        /// A handled message first calls its matching Fire method; every message, handled or not,
        /// then goes on to base.DefWndProc.
        /// </summary>
        protected override void DefWndProc(ref System.Windows.Forms.Message m)
        {
            switch (m.Msg)
            {
                case WM_VM_START: m_player.FireStart(); break;
                case WM_VM_STOP: m_player.FireStop(); break;
                case WM_VM_OPEN: m_player.FireOpen(); break;
                case WM_VM_CLOSE: m_player.FireClose(); break;
                case WM_VM_POSITIONCHANGE: m_player.FirePositionChange(m.LParam.ToInt32()); break;
                case WM_VM_PAUSED: m_player.FirePaused(); break;
            }
            base.DefWndProc(ref m);
        }
    }
}
