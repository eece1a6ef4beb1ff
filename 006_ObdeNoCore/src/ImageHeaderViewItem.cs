/*
 * Holds a settable title, with no change notification and no other state.
 */
namespace ObdeNo.Core
{
    /// <summary>
    /// View item that encapsulates a title
    /// </summary>
    public class ImageHeaderViewItem : IViewItem
    {
        public string Title { get; set; }

        public ImageHeaderViewItem()
        {
        }
    }
}
