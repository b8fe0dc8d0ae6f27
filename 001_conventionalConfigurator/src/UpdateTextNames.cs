/*
 * Relays name and status-text notifications from any thread to handlers on the main form's thread.
 * When a ThreadSafe method is called off MainWin's UI thread, it calls itself again through a
 * synchronous Invoke. On that second pass, or whenever MainWin is null, it raises its event
 * directly. The refresh_ methods only forward to the matching ThreadSafe method.
 */
using System.Windows.Forms;

namespace conventional_Configurator
{
    public static class UpdateTextNames
    {
        /// <summary>
        /// Must be set to the form whose thread should run the handlers; while it is null, events
        /// fire on whichever thread calls in.
        /// </summary>
        public static Form MainWin;

        public static event UpdateTextNamesDelegate OnUpdateTextNames;

        public static event UpdatePanelNamesDelegate OnUpdatePanelNames;

        public static event UpdateCompanyNameDelegate OnUpdateCompanyName;

        public static event refresh_current_Text_name_delegate OnTextNameChange;

        /// <summary>
        /// Status and receive text share one delegate type but are separate events, so a handler on
        /// one does not see the other.
        /// </summary>
        public static event refresh_comms_status_bar_text_delegate OnCommsStatusChange;

        public static event refresh_comms_status_bar_text_delegate OnCommsRxChange;


        public static void refresh_text_names(int zone_number)
        {
            ThreadSafeUpdateTextNames(zone_number);
        }

        public static void refresh_panel_names(int offset)
        {
            ThreadSafeUpdatePanelNames(offset);
        }

        public static void refresh_company_name()
        {
            ThreadSafeUpdateCompanyName();
        }

        public static void ThreadSafeUpdateTextNames(int zone_number)
        {
            // Invoke blocks the caller until every handler has finished on the UI thread.
            if (MainWin != null && MainWin.InvokeRequired)
            {
                MainWin.Invoke(new UpdateTextNamesDelegate(ThreadSafeUpdateTextNames), zone_number);
            }
            else
            {
                // The event is raised without a null check, so at least one handler must be
                // attached before any call, or this throws NullReferenceException; the same holds
                // for every event here.
                OnUpdateTextNames(zone_number);
            }
        }

        public static void ThreadSafeUpdatePanelNames(int offset)
        {
            if (MainWin != null && MainWin.InvokeRequired)
            {
                MainWin.Invoke(new UpdatePanelNamesDelegate(ThreadSafeUpdatePanelNames), offset);
            }
            else
            {
                OnUpdatePanelNames(offset);
            }
        }

        public static void ThreadSafeUpdateCompanyName()
        {
            if (MainWin != null && MainWin.InvokeRequired)
            {
                MainWin.Invoke(new UpdateCompanyNameDelegate(ThreadSafeUpdateCompanyName));
            }
            else
            {
                OnUpdateCompanyName();
            }
        }

        public static void ThreadSafeTextNameChange(string value)
        {
            if (MainWin != null && MainWin.InvokeRequired)
            {
                MainWin.Invoke(new refresh_current_Text_name_delegate(ThreadSafeTextNameChange), value);
            }
            else
            {
                OnTextNameChange(value);
            }
        }

        public static void ThreadSafeComms_status_change(string value)
        {
            if (MainWin != null && MainWin.InvokeRequired)
            {
                MainWin.Invoke(new refresh_comms_status_bar_text_delegate(ThreadSafeComms_status_change), value);
            }
            else
            {
                OnCommsStatusChange(value);
            }
        }

        public static void ThreadSafeComms_rx_change(string value)
        {
            if (MainWin != null && MainWin.InvokeRequired)
            {
                MainWin.Invoke(new refresh_comms_status_bar_text_delegate(ThreadSafeComms_rx_change), value);
            }
            else
            {
                OnCommsRxChange(value);
            }
        }
    }
}
