/*
 * Messenger message reporting which symbol's info was shown and for how long, as a TimeSpan. Both
 * values are read-only.
 */
using System;
using MvvmCross.Plugins.Messenger;

namespace ObdeNo.Core
{
    public class SymbolInfoShownMessage : MvxMessage
    {
        public SymbolInfoShownMessage(object sender, string symbolId, TimeSpan duration) : base(sender)
        {
            SymbolId = symbolId;
            Duration = duration;
        }

        public string SymbolId { get; private set; }

		public TimeSpan Duration { get; private set; }
    }
}
