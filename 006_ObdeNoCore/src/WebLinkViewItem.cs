/*
 * List item for a web link; adds nothing to ActivityViewItem.
 */
namespace ObdeNo.Core
{
    public class WebLinkViewItem : ActivityViewItem
    {
        public WebLinkViewItem()
        {
        }
    }
}
