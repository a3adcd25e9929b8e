using System;
using System.Windows.Automation;

namespace RalroNia
{
    /// <summary>
    /// Carries the contact entry under the pointer and the element that holds its name.
    /// </summary>
    public class LyncMouseEventArgs : EventArgs
    {
        public AutomationElement Entry { get; set; }
        public AutomationElement NameElement { get; set; }
    }
}
