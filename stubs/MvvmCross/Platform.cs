// Stand-in for MvvmCross.Platform's main-thread dispatcher, plugin manager and MvxColor.
using System;
using System.Collections.Generic;

namespace MvvmCross.Platform.Core
{
    public interface IMvxMainThreadDispatcher
    {
        bool RequestMainThreadAction(Action action, bool maskExceptions = true);
    }

    /// <summary>Runs each request at once on the calling thread; the host has no UI thread.</summary>
    public class MvxImmediateMainThreadDispatcher : IMvxMainThreadDispatcher
    {
        public bool RequestMainThreadAction(Action action, bool maskExceptions = true)
        {
            try { action(); }
            catch (Exception e) when (maskExceptions) { Mvx.Error("Exception masked in main thread action: {0}", e); }
            return true;
        }
    }
}

namespace MvvmCross.Platform.Plugins
{
    public interface IMvxPluginLoader
    {
        void EnsureLoaded();
    }

    public interface IMvxPluginManager
    {
        void EnsurePlatformAdaptionLoaded<T>() where T : IMvxPluginLoader;
        bool IsPluginLoaded<T>() where T : IMvxPluginLoader;
    }

    /// <summary>
    /// Loads platform adaptions that the setup registered for a plugin loader type; a plugin with no
    /// adaption registered is only marked loaded.
    /// </summary>
    public class MvxPluginManager : IMvxPluginManager
    {
        private readonly Dictionary<Type, Action> _adaptions = new Dictionary<Type, Action>();
        private readonly HashSet<Type> _loaded = new HashSet<Type>();

        public void AddPlatformAdaption<T>(Action load) where T : IMvxPluginLoader => _adaptions[typeof(T)] = load;

        public void EnsurePlatformAdaptionLoaded<T>() where T : IMvxPluginLoader
        {
            lock (_loaded)
            {
                if (!_loaded.Add(typeof(T))) return;
                if (_adaptions.TryGetValue(typeof(T), out var load)) load();
            }
        }

        public bool IsPluginLoaded<T>() where T : IMvxPluginLoader { lock (_loaded) return _loaded.Contains(typeof(T)); }
    }
}

namespace MvvmCross.Platform.UI
{
    public class MvxColor
    {
        public MvxColor(int red, int green, int blue, int alpha = 255)
        {
            R = red; G = green; B = blue; A = alpha;
        }

        public MvxColor(int argb) : this((argb >> 16) & 0xFF, (argb >> 8) & 0xFF, argb & 0xFF, (argb >> 24) & 0xFF)
        {
        }

        public int R { get; }
        public int G { get; }
        public int B { get; }
        public int A { get; }
        public int ARGB => (A << 24) | (R << 16) | (G << 8) | B;

        public override string ToString() => $"#{A:X2}{R:X2}{G:X2}{B:X2}";
    }
}

// Namespaces of MvvmCross that some files import without using a member from them;
// a namespace only exists in an assembly when it holds a type.
namespace MvvmCross.Platform.Platform
{
    internal static class NamespaceMarker { }
}

namespace MvvmCross.Platform.Converters
{
    internal static class NamespaceMarker { }
}

namespace MvvmCross.Core.Navigation
{
    internal static class NamespaceMarker { }
}
