// Stand-in for MvvmCross.Core.ViewModels: property change notification, view models and their
// lifecycle, navigation through a view dispatcher the host sets, commands, application and app start.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmCross.Platform;

namespace MvvmCross.Core.ViewModels
{
    public abstract class MvxNotifyPropertyChanged : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The event is raised at once on the calling thread, where MvvmCross by default passes it
        /// through the main thread dispatcher first.
        /// </summary>
        public void RaisePropertyChanged([CallerMemberName] string whichProperty = "")
            => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(whichProperty));

        public void RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            var body = property.Body is UnaryExpression unary ? unary.Operand : property.Body;
            RaisePropertyChanged(((MemberExpression)body).Member.Name);
        }

        public void RaiseAllPropertiesChanged() => RaisePropertyChanged(string.Empty);

        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(storage, value)) return false;
            storage = value;
            RaisePropertyChanged(propertyName);
            return true;
        }
    }

    public interface IMvxBundle
    {
        IDictionary<string, string> Data { get; }
    }

    public class MvxBundle : IMvxBundle
    {
        public MvxBundle(IDictionary<string, string> data = null)
        {
            Data = data ?? new Dictionary<string, string>();
        }

        public IDictionary<string, string> Data { get; }

        /// <summary>A dictionary is taken as it is; any other object gives its public properties as strings.</summary>
        public static MvxBundle From(object parameterValues)
        {
            if (parameterValues == null) return new MvxBundle();
            if (parameterValues is IDictionary<string, string> dictionary) return new MvxBundle(new Dictionary<string, string>(dictionary));
            if (parameterValues is IMvxBundle bundle) return new MvxBundle(new Dictionary<string, string>(bundle.Data));
            return new MvxBundle(parameterValues.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead)
                .ToDictionary(p => p.Name, p => Convert.ToString(p.GetValue(parameterValues), CultureInfo.InvariantCulture)));
        }
    }

    public class MvxViewModelRequest
    {
        public MvxViewModelRequest(Type viewModelType, IMvxBundle parameterValues, IMvxBundle presentationValues)
        {
            ViewModelType = viewModelType;
            ParameterValues = parameterValues?.Data ?? new Dictionary<string, string>();
            PresentationValues = presentationValues?.Data;
        }

        public Type ViewModelType { get; }
        public IDictionary<string, string> ParameterValues { get; }
        public IDictionary<string, string> PresentationValues { get; }
    }

    public class MvxPresentationHint
    {
    }

    public class MvxClosePresentationHint : MvxPresentationHint
    {
        public MvxClosePresentationHint(IMvxViewModel viewModelToClose)
        {
            ViewModelToClose = viewModelToClose;
        }

        public IMvxViewModel ViewModelToClose { get; }
    }

    /// <summary>What the host's presenter does with navigation requests.</summary>
    public interface IMvxViewDispatcher
    {
        bool ShowViewModel(MvxViewModelRequest request);
        bool ChangePresentation(MvxPresentationHint hint);
    }

    public interface IMvxViewModel
    {
        void Init(IMvxBundle parameters);
        void ReloadState(IMvxBundle state);
        void Start();
    }

    public abstract class MvxNavigatingObject : MvxNotifyPropertyChanged
    {
        protected bool ShowViewModel<TViewModel>(object parameterValuesObject = null, IMvxBundle presentationBundle = null) where TViewModel : IMvxViewModel
            => ShowViewModel(typeof(TViewModel), parameterValuesObject, presentationBundle);

        protected bool ShowViewModel(Type viewModelType, object parameterValuesObject = null, IMvxBundle presentationBundle = null)
        {
            Mvx.TaggedTrace("mvxNavigation", "Navigate requested for {0}", viewModelType.Name);
            return Mvx.TryResolve<IMvxViewDispatcher>(out var dispatcher)
                && dispatcher.ShowViewModel(new MvxViewModelRequest(viewModelType, MvxBundle.From(parameterValuesObject), presentationBundle));
        }

        protected bool ChangePresentation(MvxPresentationHint hint)
        {
            Mvx.TaggedTrace("mvxNavigation", "Hint ChangePresentation requested {0}", hint.GetType().Name);
            return Mvx.TryResolve<IMvxViewDispatcher>(out var dispatcher) && dispatcher.ChangePresentation(hint);
        }
    }

    public abstract class MvxViewModel : MvxNavigatingObject, IMvxViewModel
    {
        public void Init(IMvxBundle parameters) => InitFromBundle(parameters);

        public void ReloadState(IMvxBundle state) => ReloadFromBundle(state);

        public virtual void Start()
        {
        }

        /// <summary>
        /// Calls each public Init method: one class-typed parameter is filled from the bundle by property
        /// name, otherwise each parameter is read from the bundle by its own name.
        /// </summary>
        protected virtual void InitFromBundle(IMvxBundle parameters) => CallBundleMethods("Init", parameters);

        protected virtual void ReloadFromBundle(IMvxBundle state) => CallBundleMethods("ReloadState", state);

        /// <summary>
        /// Nothing in this stub calls it; in MvvmCross, SaveState calls it to fill the bundle it
        /// returns.
        /// </summary>
        protected virtual void SaveStateToBundle(IMvxBundle bundle)
        {
        }

        public virtual void ViewAppearing() { }
        public virtual void ViewAppeared() { }
        public virtual void ViewDisappearing() { }
        public virtual void ViewDisappeared() { }

        protected bool Close(IMvxViewModel viewModel) => ChangePresentation(new MvxClosePresentationHint(viewModel));

        private void CallBundleMethods(string name, IMvxBundle bundle)
        {
            var data = bundle?.Data ?? new Dictionary<string, string>();
            foreach (var method in GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                         .Where(m => m.Name == name && m.ReturnType == typeof(void)
                                     && !m.GetParameters().Any(p => typeof(IMvxBundle).IsAssignableFrom(p.ParameterType))))
            {
                var parameters = method.GetParameters();
                var args = parameters.Length == 1 && IsComplex(parameters[0].ParameterType)
                    ? new[] { FillObject(parameters[0].ParameterType, data) }
                    : parameters.Select(p => data.TryGetValue(p.Name, out var text) ? ReadValue(p.ParameterType, text)
                        : p.HasDefaultValue ? p.DefaultValue : DefaultOf(p.ParameterType)).ToArray();
                try { method.Invoke(this, args); }
                catch (TargetInvocationException e) { throw e.InnerException ?? e; }
            }
        }

        private static bool IsComplex(Type type) => !type.IsPrimitive && !type.IsEnum && type != typeof(string)
            && type != typeof(decimal) && type != typeof(Guid) && type != typeof(DateTime) && Nullable.GetUnderlyingType(type) == null;

        private static object FillObject(Type type, IDictionary<string, string> data)
        {
            var instance = Activator.CreateInstance(type);
            foreach (var property in type.GetProperties().Where(p => p.CanWrite && data.ContainsKey(p.Name)))
                property.SetValue(instance, ReadValue(property.PropertyType, data[property.Name]));
            return instance;
        }

        private static object DefaultOf(Type type) => type.IsValueType ? Activator.CreateInstance(type) : null;

        private static object ReadValue(Type type, string text)
        {
            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (text == null || (text.Length == 0 && target != typeof(string))) return DefaultOf(type);
            if (target.IsEnum) return Enum.Parse(target, text);
            if (target == typeof(Guid)) return Guid.Parse(text);
            return Convert.ChangeType(text, target, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>Creates a view model through the container and runs Init, ReloadState and Start.</summary>
    public static class MvxViewModelLoader
    {
        public static IMvxViewModel LoadViewModel(MvxViewModelRequest request, IMvxBundle savedState = null)
        {
            var viewModel = (IMvxViewModel)Mvx.IocConstruct(request.ViewModelType);
            viewModel.Init(new MvxBundle(request.ParameterValues));
            if (savedState != null) viewModel.ReloadState(savedState);
            viewModel.Start();
            return viewModel;
        }
    }

    public interface IMvxAppStart
    {
        void Start(object hint = null);
    }

    public class MvxAppStart<TViewModel> : MvxNavigatingObject, IMvxAppStart where TViewModel : IMvxViewModel
    {
        /// <summary>
        /// The hint is passed on as the first view model's parameter values, so its public
        /// properties reach Init; MvvmCross ignores the hint and shows the view model without
        /// parameters.
        /// </summary>
        public void Start(object hint = null) => ShowViewModel<TViewModel>(hint);
    }

    public interface IMvxApplication
    {
        void Initialize();
    }

    public abstract class MvxApplication : IMvxApplication
    {
        public virtual void Initialize()
        {
        }

        protected void RegisterAppStart(IMvxAppStart appStart) => Mvx.RegisterSingleton(appStart);

        protected void RegisterAppStart<TViewModel>() where TViewModel : IMvxViewModel
            => RegisterAppStart(new MvxAppStart<TViewModel>());
    }

    public interface IMvxCommand : ICommand
    {
        void RaiseCanExecuteChanged();
        void Execute();
        bool CanExecute();
    }

    public class MvxCommand<T> : IMvxCommand
    {
        private readonly Action<T> _execute;
        private readonly Func<T, bool> _canExecute;

        public MvxCommand(Action<T> execute, Func<T, bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter) => _canExecute == null || _canExecute(Cast(parameter));
        public bool CanExecute() => CanExecute(null);
        public void Execute(object parameter)
        {
            if (CanExecute(parameter)) _execute(Cast(parameter));
        }
        public void Execute() => Execute(null);
        /// <summary>
        /// Handlers are held strongly and called on the calling thread, where MvvmCross by default
        /// keeps them through weak references.
        /// </summary>
        public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);

        private static T Cast(object parameter) => parameter == null ? default : (T)parameter;
    }

    public class MvxCommand : MvxCommand<object>
    {
        public MvxCommand(Action execute, Func<bool> canExecute = null)
            : base(_ => execute(), canExecute == null ? null : _ => canExecute())
        {
        }
    }

    /// <summary>Runs the task; a second Execute while it runs is refused, and an exception is logged.</summary>
    public class MvxAsyncCommand<T> : IMvxCommand
    {
        private readonly Func<T, Task> _execute;
        private readonly Func<T, bool> _canExecute;
        private int _running;

        public MvxAsyncCommand(Func<T, Task> execute, Func<T, bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool IsRunning => _running > 0;
        public bool CanExecute(object parameter) => !IsRunning && (_canExecute == null || _canExecute(Cast(parameter)));
        public bool CanExecute() => CanExecute(null);
        public void Execute(object parameter) => _ = ExecuteAsync(parameter);
        public void Execute() => Execute(null);
        public void RaiseCanExecuteChanged() => CanExecuteChanged?.Invoke(this, EventArgs.Empty);

        public async Task ExecuteAsync(object parameter = null)
        {
            if (!CanExecute(parameter)) return;
            System.Threading.Interlocked.Increment(ref _running);
            // Every exception from the task is logged and swallowed, so awaiting ExecuteAsync
            // never throws; in MvvmCross, exceptions other than cancellation reach the caller.
            try { await _execute(Cast(parameter)); }
            catch (Exception e) { Mvx.Error("Exception in async command: {0}", e); }
            finally { System.Threading.Interlocked.Decrement(ref _running); }
        }

        private static T Cast(object parameter) => parameter == null ? default : (T)parameter;
    }

    public class MvxAsyncCommand : MvxAsyncCommand<object>
    {
        public MvxAsyncCommand(Func<Task> execute, Func<bool> canExecute = null)
            : base(_ => execute(), canExecute == null ? null : _ => canExecute())
        {
        }
    }
}
