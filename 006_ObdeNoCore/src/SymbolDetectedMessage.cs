/*
 * Messenger message carrying the id of a detected symbol. The id is read-only after construction.
 */
using MvvmCross.Plugins.Messenger;

namespace ObdeNo.Core
{
    public class SymbolDetectedMessage : MvxMessage
    {
        public SymbolDetectedMessage(object sender, string symbolId) : base(sender)
        {
            SymbolId = symbolId;
        }

        public string SymbolId { get; private set; }
    }
}
