/*
 * Defines a messenger message type that carries no data beyond its sender.
 */
using MvvmCross.Plugins.Messenger;

namespace QuasaDex.Resources.Core
{
    public class NMPreferredLanguageDidChangeMessage : MvxMessage
    {
        public NMPreferredLanguageDidChangeMessage(object sender) : base(sender)
        {
        }
    }
}
