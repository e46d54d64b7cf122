/*
 * A wizard panel with a main button, an optional second button and a list of existing items, which
 * relays clicks and list selections to subscribers as events. The setters run their changes on the
 * control's creating thread through SynchronizedInvokeHelper, so callers on other threads can push
 * text, visibility and list contents. The designer file wires the two button clicks to
 * OnCreateClicked and OnSecondaryAction and the list selection to OnItemSelected, which raise
 * ActionClickedEvent, SecondaryActionClickedEvent and OptionSelectedEvent.
 */
using System;
using System.Collections.Generic;
using XRite.Utility;
using XRite.UI.Scalable.Control;

namespace Editors
{
    public partial class PnlWizardCreateOrSelect : XRite.UI.Scalable.Control.ScalablePanel
    {
        public event GenericEventHandler ActionClickedEvent;
        public event GenericEventHandler SecondaryActionClickedEvent;
        public event GenericEventWithStringHandler OptionSelectedEvent;

        public PnlWizardCreateOrSelect()
        {
            // This must run before the title line below, because that line dereferences the list
            // box this call creates; the designer's fixed title is then replaced with the
            // resource-bundle text.
            InitializeComponent();

            // Set listbox title.
            m_ctrlListBoxLibrary.ListBoxTitle = IntelliTraxEditors.Resources.ResourceBundleIntelliTraxEditors.GetResourceBundleIntelliTraxEditors().GetString("Existing Items");
        }

        public string ActionText
        {
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => btnAction.Text = value); }
        }

        public string SecondaryActionText
        {
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => btnSecondaryAction.Text = value); }
        }

        public bool SecondaryActionVisible
        {
            set { SynchronizedInvokeHelper.ExecuteOnCreateThread(this, () => btnSecondaryAction.Visible = value); }
        }

        public List<string> Options
        {
            set
            {
                SynchronizedInvokeHelper.ExecuteOnCreateThread(this, 
                    () =>
                    {
                        // The existing items are cleared first, so each assignment replaces the
                        // list instead of appending to it.
                        m_ctrlListBoxLibrary.RemoveAllItems();
                        foreach (string option in value)
                        {
                            // Items are added in the list's order, so a string's position in the
                            // value becomes its index for SelectedOptionIndex.
                            m_ctrlListBoxLibrary.AddItem(option, XRite.UI.Enums.EListBoxItemType.Normal);
                        }
                    });
            }
        }

        public int SelectedOptionIndex
        {
            get { return m_ctrlListBoxLibrary.GetSelectedIndex(); }
            // The index goes straight to the list box.
            set { m_ctrlListBoxLibrary.SelectListBoxIndex(value); }
        }

        private void OnCreateClicked(object sender, EventArgs e)
        {
            GenericEventHandlerHelper.FireEvent(ActionClickedEvent);
            // This is cleared after the handlers have run, so the button drops its selected state
            // once the event completes.
            btnAction.Selected = false;
        }

        private void OnSecondaryAction(object sender, EventArgs e)
        {
            GenericEventHandlerHelper.FireEvent(SecondaryActionClickedEvent);
            btnSecondaryAction.Selected = false;
        }

        private void OnItemSelected(Object sender, EventArgs e)
        {
            CtrlScalableListBox.CtrlScalableListViewItem item = m_ctrlListBoxLibrary.GetSelectedItem();

            // Subscribers get the selected item's ToString() text rather than its index.
            GenericEventWithStringHandlerHelper.FireEvent(OptionSelectedEvent, item.ToString());
        }
    }
}
