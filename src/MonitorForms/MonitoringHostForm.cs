/*
 * Receives log events and writes each one into the rich-text LogBox. Each entry is coloured by its
 * level, and the form keeps running error, warning and info totals that drive three status labels.
 * Errors, warnings and fatal entries can also raise a popup. A call made off the UI thread is
 * wrapped in a LogEntryContext and re-invoked through its ForwardLog on the control's thread, so
 * the text and counter updates run only on the UI thread. The remaining handlers cover menu
 * actions, tray icon alternation, the evaluation-period notice and key handling in the log box.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using SyroNor.Core.Plugin;

namespace MonitorForms
{

    public sealed partial class MonitoringHostForm : Form, SyroNor.Core.Plugin.Contracts.IMonitoringPluginHost
    {
        /// <summary>
        /// Sender and args are copied into a context object so that the cross-thread path can hand
        /// the same pair to ForwardLog. Entries whose SharedSlot25 value has exactly the type named
        /// by ProblemReportTypeHandleProvider are ignored. The comparison uses type equality, not
        /// assignability, so derived types still get logged.
        /// </summary>
        private void AppendLogEntry(object sender, SyroNor.Core.Logging.LogEventArgs e) { MonitoringHostForm.LogEntryContext context = new MonitoringHostForm.LogEntryContext();
            context.Owner = this;
            context.Sender = sender;
            context.Args = e;
            if((SharedSlot25.Get(context.Args)) != null) {
            if(TypeEqualityChecker.TypesEqual(SharedSlot25.Get(context.Args).GetType(), System.Type.GetTypeFromHandle(ProblemReportTypeHandleProvider.GetProblemReportTypeHandle())))
            {
            return;
            }

            }

            // If this is called off the UI thread before LogBox has a window handle, neither
            // branch runs, and the entry is dropped without being written or counted.
            if(LogBox.InvokeRequired) {
            if(LogBox.IsHandleCreated) {
            ThreadHolder.Invoke(LogBox, new System.Action(context.ForwardLog));
            return;
            }

            } else { 
            // Any exception while writing the entry is swallowed, so a logging failure never
            // reaches the code that raised the event.
            try { 
            int selectionLength;
            // Once the text grows past a limit, a leading span is selected and replaced with a
            // formatted notice in orange, which keeps the box from growing without bound.
            if(LogBox.TextLength > IntTable.Get(5052))
            {
            // IndexOf returns -1 when the character is absent, and the check below swaps any
            // too-small length for a fixed fallback, so Select never gets a negative length.
            selectionLength = LogBox.Text.IndexOf((char)IntTable.Get(5056), IntTable.Get(5060)) + IntTable.Get(5064);
            if(selectionLength < IntTable.Get(5068))
            {
            selectionLength = IntTable.Get(5072);
            }

            LogBox.Select(IntTable.Get(5076), selectionLength);
            LogBox.SelectionFont = new System.Drawing.Font(LogBox.SelectionFont.FontFamily, LogBox.SelectionFont.SizeInPoints, (System.Drawing.FontStyle)IntTable.Get(5080));
            LogBox.SelectionColor = System.Drawing.Color.Orange;
            string noticeFormat = StringTable.GetString(36499);
            object[] noticeArgs = ObjectArrayFactory.CreateObjectArray(IntTable.Get(5084));
            noticeArgs[IntTable.Get(5088)] = InstanceSlot51.Invoke();
            LogBox.SelectedText = string.Format(System.Globalization.CultureInfo.CurrentCulture, noticeFormat, noticeArgs);
            }

            // Placing the caret at the end makes each later assignment to SelectedText append
            // rather than overwrite.
            LogBox.SelectionStart = LogBox.TextLength;
            LogBox.SelectionFont = new System.Drawing.Font(LogBox.SelectionFont.FontFamily, LogBox.SelectionFont.SizeInPoints, (System.Drawing.FontStyle)IntTable.Get(5092));
            // Each level picks its colour and, where counted, bumps a counter. Fatal adds to
            // ErrorCount, and Debug and Trace are not counted. A level without a case keeps
            // whatever colour is already selected.
            switch(ContactHolder.Get(context.Args))
            {
            case SyroNor.Core.Logging.LogLevel.Error:
            ErrorCount += IntTable.Get(5096);
            LogBox.SelectionColor = System.Drawing.Color.FromArgb(IntTable.Get(5100), IntTable.Get(5104), IntTable.Get(5108));
            // The popup shows only the first piece of the message after splitting on
            // Environment.NewLine, so a multi-line stack trace does not fill the dialog.
            if(SyroNor.DirectoryMonitor.UI.Config.ShowLogPopups) {
            string errorMessage = SharedSlot53.Get(context.Args);
            string[] errorSeparators = StringArrayFactory.CreateStringArray(IntTable.Get(5112));
            errorSeparators[IntTable.Get(5116)] = System.Environment.NewLine;
            ShowMessage2(errorMessage.Split(errorSeparators, (System.StringSplitOptions)IntTable.Get(5120)).First<string>(), Measurer.Invoke(), (HostMessageType)IntTable.Get(5124), (IntTable.Get(5128) != 0));
            }

            break;
            case SyroNor.Core.Logging.LogLevel.Warning:
            WarningCount += IntTable.Get(5132);
            LogBox.SelectionColor = System.Drawing.Color.FromArgb(IntTable.Get(5136), IntTable.Get(5140), IntTable.Get(5144));
            // Warnings use the same first-line popup as errors but with a different second
            // argument and message type.
            if(SyroNor.DirectoryMonitor.UI.Config.ShowLogPopups) {
            string warningMessage = SharedSlot53.Get(context.Args);
            string[] warningSeparators = StringArrayFactory.CreateStringArray(IntTable.Get(5148));
            warningSeparators[IntTable.Get(5152)] = System.Environment.NewLine;
            ShowMessage2(warningMessage.Split(warningSeparators, (System.StringSplitOptions)IntTable.Get(5156)).First<string>(), LayoutHolder.Invoke(), (HostMessageType)IntTable.Get(5160), (IntTable.Get(5164) != 0));
            }

            break;
            case SyroNor.Core.Logging.LogLevel.Info:
            InfoCount += IntTable.Get(5168);
            LogBox.SelectionColor = System.Drawing.Color.FromArgb(IntTable.Get(5172), IntTable.Get(5176), IntTable.Get(5180));
            break;
            case SyroNor.Core.Logging.LogLevel.Fatal:
            ErrorCount += IntTable.Get(5184);
            LogBox.SelectionColor = System.Drawing.Color.Black;
            if(SyroNor.DirectoryMonitor.UI.Config.ShowLogPopups) {
            string fatalMessage = SharedSlot53.Get(context.Args);
            string[] fatalSeparators = StringArrayFactory.CreateStringArray(IntTable.Get(5188));
            fatalSeparators[IntTable.Get(5192)] = System.Environment.NewLine;
            ShowMessage2(fatalMessage.Split(fatalSeparators, (System.StringSplitOptions)IntTable.Get(5196)).First<string>(), Measurer.Invoke(), (HostMessageType)IntTable.Get(5200), (IntTable.Get(5204) != 0));
            }

            break;
            case SyroNor.Core.Logging.LogLevel.Debug:
            LogBox.SelectionColor = System.Drawing.Color.FromArgb(IntTable.Get(5208), IntTable.Get(5212), IntTable.Get(5216));
            break;
            case SyroNor.Core.Logging.LogLevel.Trace:
            LogBox.SelectionColor = System.Drawing.Color.FromArgb(IntTable.Get(5220), IntTable.Get(5224), IntTable.Get(5228));
            break;
            }

            // The level name is written in the level's colour. Style and colour are then reset to
            // black, so the timestamp and message that follow are not tinted.
            LogBox.SelectedText = ContactHolder.Get(context.Args).ToString();
            LogBox.SelectionFont = new System.Drawing.Font(LogBox.SelectionFont.FontFamily, LogBox.SelectionFont.SizeInPoints, (System.Drawing.FontStyle)IntTable.Get(5232));
            LogBox.SelectionColor = System.Drawing.Color.Black;
            string entryFormat = StringTable.GetString(36516);
            object[] entryArgs = ObjectArrayFactory.CreateObjectArray(IntTable.Get(5236));
            // The timestamp uses the current culture and the time of writing, not the time the
            // event was raised, because marshalled calls can arrive later.
            entryArgs[IntTable.Get(5240)] = System.DateTime.Now.ToString(StringTable.GetString(36545), (System.IFormatProvider)System.Globalization.CultureInfo.CurrentCulture);
            entryArgs[IntTable.Get(5244)] = SharedSlot53.Get(context.Args);
            entryArgs[IntTable.Get(5248)] = System.Environment.NewLine;
            LogBox.SelectedText = string.Format(System.Globalization.CultureInfo.CurrentCulture, entryFormat, entryArgs);
            // The caret goes back to the end so the next entry appends after this one.
            LogBox.SelectionStart = LogBox.TextLength;
            // Auto-scroll happens only while the log tab is showing and the box lacks focus, so a
            // user who is selecting or reading text is not moved. A COMException from
            // ScrollToCaret is ignored.
            if(tabControl.SelectedTab == logTab) { if(!LogBox.ContainsFocus)
            {
            try
            {
            LogBox.ScrollToCaret();
            }

             catch(System.Runtime.InteropServices.COMException)
            {
            }

            }

            }

            // Each label is hidden until its count exceeds its threshold. Its text is refreshed
            // after every entry, even when the level did not change that count.
            ErrorLabel.Visible = ErrorCount > IntTable.Get(5252);
            ErrorLabel.Text = ErrorCount.ToString(System.Globalization.CultureInfo.CurrentCulture.NumberFormat);
            WarningLabel.Visible = WarningCount > IntTable.Get(5256);
            WarningLabel.Text = WarningCount.ToString(System.Globalization.CultureInfo.CurrentCulture.NumberFormat);
            InfoLabel.Visible = InfoCount > IntTable.Get(5260);
            InfoLabel.Text = InfoCount.ToString(System.Globalization.CultureInfo.CurrentCulture.NumberFormat);
            }

             catch(Exception)
            {
            }

            }
        }

        private void OnAboutMenuClick(object sender, EventArgs e) {
            ShowOptionsDialog(StringTable.GetString(36056));
        }

        private void OnShowLogTabClick(object sender, EventArgs e) {
            tabControl.SelectTab(logTab);
        }

        private void OnEnableLoggingClick(object sender, EventArgs e) {
            UpdateTrayIcon((IntTable.Get(5264) != 0));
        }

        private void OnDisableLoggingClick(object sender, EventArgs e) {
            UpdateTrayIcon((IntTable.Get(5268) != 0));
        }

        private void OnReloadClick(object sender, EventArgs e) {
            RevealWindow();
        }

        private void OnResetClick(object sender, EventArgs e) {
            RevealWindow();
        }

        private void ToggleTrayIcon(object sender, EventArgs e) {
            // Any icon other than DefaultIcon switches back to DefaultIcon, so repeated calls
            // alternate between DefaultIcon and alertIcon.
            trayIcon.Icon = trayIcon.Icon != DefaultIcon ? DefaultIcon : alertIcon;
        }

        private void ShowExpiryNotice(object sender, EventArgs e) {
            // The notice applies only to evaluation builds. Otherwise the handler does nothing.
            if(SyroNor.DirectoryMonitor.UI.Config.IsEvaluation) {
            System.TimeSpan remaining = InstanceSlot41.Invoke(Scheduler.Invoke());
            // TimeSpan.MinValue marks the case with no remaining time, which falls through to the
            // expired branch below.
            if(TimeSpanInequalityChecker.TimeSpansNotEqual(remaining, System.TimeSpan.MinValue)) {
            string remainingFormat = InstanceSlot12.Invoke();
            object[] remainingArgs = ObjectArrayFactory.CreateObjectArray(IntTable.Get(5272));
            // TotalDays is boxed as a double, so fractional days are formatted as the format
            // string dictates.
            remainingArgs[IntTable.Get(5276)] = (object)remaining.TotalDays;
            ShowMessage2(string.Format(System.Globalization.CultureInfo.CurrentCulture, remainingFormat, remainingArgs), InstanceSlot50.Invoke(), (HostMessageType)IntTable.Get(5280), (IntTable.Get(5284) != 0));
            return;
            }

            string expiredFormat = InstanceSlot12.Invoke();
            object[] expiredArgs = ObjectArrayFactory.CreateObjectArray(IntTable.Get(5288));
            expiredArgs[IntTable.Get(5292)] = (object)IntTable.Get(5296);
            ShowMessage2(string.Format(System.Globalization.CultureInfo.CurrentCulture, expiredFormat, expiredArgs), LayoutHolder.Invoke(), (HostMessageType)IntTable.Get(5300), (IntTable.Get(5304) != 0));
            // Only the fifteenth Update argument carries a value. Every other argument is an empty
            // nullable or a null string.
            System.Nullable<bool> noticeFlag = new System.Nullable<bool>(IntTable.Get(5308) != 0);
            SyroNor.DirectoryMonitor.UI.Config.Update(new System.Nullable<bool>(), new System.Nullable<bool>(), new System.Nullable<bool>(), new System.Nullable<bool>(), new System.Nullable<int>(), new System.Nullable<bool>(), new System.Nullable<int>(), new System.Nullable<bool>(), new System.Nullable<bool>(), (string)null, (string)null, (string)null, new System.Nullable<int>(), new System.Nullable<System.DateTime>(), noticeFlag, new System.Nullable<bool>());
            KernelProbe.Invoke(this, string.Empty, IntTable.Get(5312));
            }
        }

        private void OnLogKeyDown(object sender, KeyEventArgs e) {
            // The two recognised key codes each pass the log box's native handle and
            // table-supplied values to TimerWheel. Both results are discarded, and other keys are
            // ignored.
            if((int)e.KeyCode == IntTable.Get(5316)) {
            var firstResult = TimerWheel.Invoke(LogBox.Handle, IntTable.Get(5320), Int32ToNativeIntConverter.ConvertInt32ToNativeInt(IntTable.Get(5324)), System.IntPtr.Zero);
            } else if((int)e.KeyCode == IntTable.Get(5328)) {
            var secondResult = TimerWheel.Invoke(LogBox.Handle, IntTable.Get(5332), Int32ToNativeIntConverter.ConvertInt32ToNativeInt(IntTable.Get(5336)), System.IntPtr.Zero);
            }
        }
    }
}
