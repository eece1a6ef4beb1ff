namespace ObdeNo.Core
{
    public interface IViewItem
    {
    }
}

namespace ObdeNo.Core.Classes.ViewItems
{
}
