/*
 * Event data carrying the Security just added; the constructor rejects null, so Security is never
 * null.
 */
using System;

namespace Pelberen.Windows.Controls.LineGraph
{
    public class SecurityAddedEventArgs : EventArgs
    {
        public SecurityAddedEventArgs(Security security)
            : base()
        {
            if (security == null)
                throw new ArgumentNullException("security");

            this.Security = security;
        }

        public Security Security { get; private set; }
    }
}
