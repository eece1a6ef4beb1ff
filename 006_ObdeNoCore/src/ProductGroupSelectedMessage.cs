/*
 * Messenger message carrying the id of the chosen product group. The id cannot change after the
 * message is built.
 */
using MvvmCross.Plugins.Messenger;

namespace ObdeNo.Core
{
    public class ProductGroupSelectedMessage : MvxMessage
    {
        public ProductGroupSelectedMessage(object sender, string productGroupId) : base(sender)
        {
            ProductGroupId = productGroupId;
        }

        public string ProductGroupId { get; private set; }
    }
}
