/*
 * Looks up localized strings through a ResourceManager bound to the executing assembly, using the
 * culture captured when the instance is built. GetString falls back to a caller-supplied default,
 * and UpdateUI walks a control tree to swap Label texts and ListView column headers for values
 * keyed by control name.
 */
using System;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Reflection;
using System.Windows.Forms;

namespace FrontAssistant
{
    public class TResManager : ResourceManager
    {

        private CultureInfo m_Culture;

        /// <summary>
        /// TresManager constructor with path to resource without cultureSpecific like en-US
        /// </summary>
        /// <param name="baseName">Without cultureSpecific name</param>
        public TResManager(string baseName)
            : base(baseName, System.Reflection.Assembly.GetExecutingAssembly())
        {
            // The culture is read once here, so later changes to the thread's culture do not
            // affect lookups by this instance.
            m_Culture = Thread.CurrentThread.CurrentCulture;
        }

        /// <summary>
        /// Faked overloaded method, make code a bit more easier to manage default value
        /// </summary>
        public string GetString(string strKey, string strDefault)
        {
            try
            {
                // A missing key gives null and becomes strDefault, and any exception during lookup
                // also yields strDefault.
                return base.GetString(strKey, m_Culture) ?? strDefault;
            }
            catch (Exception)
            {
                return strDefault;
            }
        }

        public void UpdateUI(Control.ControlCollection controls)
        {
            foreach( Control ctrl in controls )
            {
                // This is an exact type comparison, so subclasses of Label or ListView are not
                // matched.
                if( ctrl.GetType().Equals(typeof(Label)))
                {
                    Label label = (Label)ctrl;
                    label.Text = GetString(label.Name + ".Text", label.Text );
                }else
                if( ctrl.GetType().Equals(typeof(ListView)))
                {
                    ListView listview=(ListView) ctrl;
                    for( int i=0; i<listview.Columns.Count; i++ )
                    {
                        // For example, the third column of a list view named lvCalls uses the key
                        // "lvCalls.Col.2".
                        string key = listview.Name + ".Col." + i.ToString();
                        listview.Columns[i].Text = GetString(key, listview.Columns[i].Text);
                    }
                }
                // Recursion runs for any control with children, matched or not, so labels inside
                // nested containers are updated too.
                if (ctrl.Controls.Count > 0)
                {
                    UpdateUI(ctrl.Controls);
                }
            }
        }
    }
}
