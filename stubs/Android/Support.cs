/*
 * Plain stand-in for the Android support libraries (fragments, AppCompat, RecyclerView, permission
 * checks): fragments run their lifecycle when a transaction adds or removes them; nothing is drawn.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.Support.V4.App
{
    public class Fragment
    {
        public Activity Activity { get; internal set; }
        public View View { get; internal set; }

        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
        public virtual void OnViewStateRestored(Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnSaveInstanceState(Bundle outState) { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
    }

    public class FragmentActivity : Activity
    {
        public FragmentManager SupportFragmentManager { get; }

        public FragmentActivity() { SupportFragmentManager = new FragmentManager(this); }
    }

    public class FragmentManager
    {
        private readonly FragmentActivity _activity;
        internal readonly Dictionary<int, Fragment> Added = new Dictionary<int, Fragment>();

        public FragmentManager(FragmentActivity activity) { _activity = activity; }

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        internal void Add(int containerViewId, Fragment fragment, string tag)
        {
            if (Added.TryGetValue(containerViewId, out var old)) Remove(old);
            Added[containerViewId] = fragment;
            fragment.Activity = _activity;
            fragment.OnCreate(null);
            fragment.View = fragment.OnCreateView(new LayoutInflater(), null, null);
            fragment.OnViewStateRestored(null);
            fragment.OnStart();
            fragment.OnResume();
        }

        internal void Remove(Fragment fragment)
        {
            foreach (var pair in Added)
                if (pair.Value == fragment) { Added.Remove(pair.Key); break; }
            fragment.OnPause();
            fragment.OnStop();
            fragment.OnDestroyView();
            fragment.View = null;
            fragment.OnDestroy();
            fragment.Activity = null;
        }
    }

    /// <summary>Collects operations; Commit and CommitNow both run them at once, as the host has one thread.</summary>
    public class FragmentTransaction
    {
        private readonly FragmentManager _manager;
        private readonly List<System.Action> _operations = new List<System.Action>();

        internal FragmentTransaction(FragmentManager manager) { _manager = manager; }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag)
        {
            _operations.Add(() => _manager.Add(containerViewId, fragment, tag));
            return this;
        }

        public FragmentTransaction Remove(Fragment fragment)
        {
            _operations.Add(() => _manager.Remove(fragment));
            return this;
        }

        public int Commit() { _operations.ForEach(o => o()); _operations.Clear(); return 0; }

        public void CommitNow() => Commit();
    }
}

namespace Android.Support.V4.Content
{
    /// <summary>The host has no permission prompt: every permission counts as granted.</summary>
    public static class ContextCompat
    {
        public static Android.Content.PM.Permission CheckSelfPermission(Context context, string permission) => Android.Content.PM.Permission.Granted;
    }
}

namespace Android.Support.V7.App
{
    public class AppCompatActivity : Android.Support.V4.App.FragmentActivity { }
}

namespace Android.Support.V7.Widget
{
    public class RecyclerView : ViewGroup
    {
        public RecyclerView(Context context) : base(context, null, 0) { }

        private Adapter _adapter;

        public Adapter GetAdapter() => _adapter;
        public void SetAdapter(Adapter adapter) => _adapter = adapter;
        public void SetLayoutManager(LayoutManager layout) { }

        public abstract class Adapter { }

        public abstract class LayoutManager { }
    }

    public class LinearLayoutManager : RecyclerView.LayoutManager
    {
        public LinearLayoutManager(Context context) { }
    }
}
