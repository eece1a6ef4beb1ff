/*
 * Declares a list-item marker interface without members; MachineGroupViewItem implements it.
 */
namespace ObdeNo.Core
{
    public interface IViewItem
    {
    }
}
