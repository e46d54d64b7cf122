/*
 * Bundles one editor's panel, selection-list reloader and help source so the controller can store
 * them as a single map entry. The constructor rejects any null argument with
 * ArgumentNullException. No member reassigns the fields afterwards, so the three read-only
 * properties never return null.
 */
using System;
using ATSIICore.Library;
using XRite.Help.UI;
using XRite.UI.Scalable.Control;

namespace IntelliTraxEditors
{
    /// <summary>
    /// keeps track of the controller editor objects.
    /// </summary>
    public class IntelliTraxEditorItem
    {
        ScalablePanel            m_panel;
        IReloadList              m_reloadList;
        HelpEvent                m_helpEvent;

        public IntelliTraxEditorItem(ScalablePanel panel,
                                     IReloadList reloadList,
                                     HelpEvent helpEvent)
        {
            if (panel == null)
            {
                throw new ArgumentNullException("panel");
            }
            if (reloadList == null)
            {
                throw new ArgumentNullException("reloadList");
            }
            if (helpEvent == null)
            {
                throw new ArgumentNullException("helpEvent");
            }

            m_panel      = panel;
            m_reloadList = reloadList;
            m_helpEvent  = helpEvent;
        }

        public IReloadList ReloadList
        {
            get
            {
                return m_reloadList;
            }
        }

        public ScalablePanel ScalablePanel
        {
            get
            {
                return m_panel;
            }
        }

        public HelpEvent HelpEvent
        {
            get
            {
                return m_helpEvent;
            }
        }
    }
}
