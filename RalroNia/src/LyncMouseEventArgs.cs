using System;
using System.Windows.Automation;

namespace RalroNia
{
    /// <summary>
    /// Carries a pair of automation elements for a pointer event.
    /// </summary>
    public class LyncMouseEventArgs : EventArgs
    {
        public AutomationElement Item1 { get; set; }
        public AutomationElement Item2 { get; set; }
    }
}
