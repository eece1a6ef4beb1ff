namespace ObdeNo.UI.Droid.Classes.Interfaces
{
    /// <summary>An activity with an action bar whose title and loading spinner its fragments set.</summary>
    public interface IActionBarView
    {
        void SetActionBarTitle(string title);

        bool SpinnerVisibility { get; set; }
    }
}
