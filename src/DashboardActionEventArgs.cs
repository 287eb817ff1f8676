/*
 * Event data holding one feature name, set once in the constructor and read-only afterwards.
 */
using System;

namespace LorveLio
{
    public sealed class DashboardActionEventArgs : EventArgs
    {
        public DashboardActionEventArgs(string feature)
        {
            Feature = feature;
        }

        public string Feature { get; private set; }
    }
}
