// Stand-in for the UI Automation client (UIAutomationClient, UIAutomationTypes), which Mono does not have.
// Written from its callers: an element for a top-level window that can be given the focus.
using System;
using System.Runtime.InteropServices;

namespace System.Windows.Automation
{
    public class ElementNotAvailableException : InvalidOperationException
    {
    }

    public sealed class AutomationElement
    {
        private readonly IntPtr handle;

        private AutomationElement(IntPtr handle)
        {
            this.handle = handle;
        }

        [DllImport("user32.dll")]
        private static extern bool IsWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        public static AutomationElement FromHandle(IntPtr hwnd)
        {
            if (!IsWindow(hwnd))
                throw new ElementNotAvailableException();
            return new AutomationElement(hwnd);
        }

        public void SetFocus()
        {
            if (!SetForegroundWindow(handle))
                throw new InvalidOperationException("The window could not take the focus.");
        }
    }
}
