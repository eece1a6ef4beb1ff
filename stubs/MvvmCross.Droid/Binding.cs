// Stand-in for MvvmCross's binding engine and its Android views: activities and fragments that
// carry a view model as their binding context, fluent binding sets whose targets come from
// registered target binding factories, the binding context stack, and MvxRecyclerView.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using Android.Content;
using MvvmCross.Binding.Bindings.Target;
using MvvmCross.Binding.Bindings.Target.Construction;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;

namespace MvvmCross.Binding.Bindings.Target
{
    public abstract class MvxTargetBinding
    {
        protected MvxTargetBinding(object target) { Target = target; }
        protected object Target { get; }
        public abstract Type TargetType { get; }
        public abstract void SetValue(object value);
    }
}

namespace MvvmCross.Binding.Bindings.Target.Construction
{
    public interface IMvxTargetBindingFactoryRegistry
    {
        void RegisterCustomBindingFactory<TView>(string customName, Func<TView, MvxTargetBinding> creator) where TView : class;
        MvxTargetBinding Create(object target, string name);
    }

    public class MvxTargetBindingFactoryRegistry : IMvxTargetBindingFactoryRegistry
    {
        private readonly List<(Type Type, string Name, Func<object, MvxTargetBinding> Creator)> _factories = new List<(Type, string, Func<object, MvxTargetBinding>)>();

        public void RegisterCustomBindingFactory<TView>(string customName, Func<TView, MvxTargetBinding> creator) where TView : class
            => _factories.Add((typeof(TView), customName, target => creator((TView)target)));

        public MvxTargetBinding Create(object target, string name)
        {
            foreach (var factory in _factories)
                if (factory.Name == name && factory.Type.IsInstanceOfType(target)) return factory.Creator(target);
            throw new InvalidOperationException($"No target binding '{name}' for {target.GetType().Name}");
        }
    }
}

namespace MvvmCross.Binding.BindingContext
{
    public interface IMvxBindingContext
    {
        object DataContext { get; set; }
    }

    public interface IMvxBindingContextOwner
    {
        IMvxBindingContext BindingContext { get; set; }
    }

    public static class MvxBindingContextOwnerExtensions
    {
        public static MvxFluentBindingDescriptionSet<TOwner, TSource> CreateBindingSet<TOwner, TSource>(this TOwner owner) where TOwner : class, IMvxBindingContextOwner
            => new MvxFluentBindingDescriptionSet<TOwner, TSource>(owner);
    }

    /// <summary>Apply sets each target from the current source value and again on every change of the bound property.</summary>
    public class MvxFluentBindingDescriptionSet<TOwner, TSource> where TOwner : class, IMvxBindingContextOwner
    {
        private readonly TOwner _owner;
        private readonly List<IBinding> _descriptions = new List<IBinding>();

        public MvxFluentBindingDescriptionSet(TOwner owner) { _owner = owner; }

        public MvxFluentBindingDescription<TTarget, TSource> Bind<TTarget>(TTarget target) where TTarget : class
        {
            var description = new MvxFluentBindingDescription<TTarget, TSource>(target);
            _descriptions.Add(description);
            return description;
        }

        public void Apply()
        {
            // The data context is read once, at Apply. A null data context fails in GetType, and a
            // context set later is never bound. MvvmCross accepts a null data context and rebinds
            // every binding when the data context changes.
            foreach (var description in _descriptions) description.Apply(_owner.BindingContext.DataContext);
        }
    }

    public interface IBinding
    {
        void Apply(object source);
    }

    public class MvxFluentBindingDescription<TTarget, TSource> : IBinding where TTarget : class
    {
        private readonly TTarget _target;
        private string _targetName;
        private string _sourcePropertyName;

        public MvxFluentBindingDescription(TTarget target) { _target = target; }

        public MvxFluentBindingDescription<TTarget, TSource> For(string targetPropertyName) { _targetName = targetPropertyName; return this; }

        public MvxFluentBindingDescription<TTarget, TSource> To(Expression<Func<TSource, object>> sourceProperty)
        {
            // Only the last member of the lambda is kept, so a path such as vm => vm.Item.Name
            // keeps just "Name" and later looks that property up on the root source. MvvmCross
            // instead follows the whole dotted path.
            var body = sourceProperty.Body is UnaryExpression unary ? unary.Operand : sourceProperty.Body;
            _sourcePropertyName = ((MemberExpression)body).Member.Name;
            return this;
        }

        public void Apply(object source)
        {
            var targetBinding = Mvx.Resolve<IMvxTargetBindingFactoryRegistry>().Create(_target, _targetName);
            var property = source.GetType().GetProperty(_sourcePropertyName);
            targetBinding.SetValue(property.GetValue(source));
            if (source is INotifyPropertyChanged notifying)
                notifying.PropertyChanged += (sender, e) =>
                {
                    if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == _sourcePropertyName)
                        targetBinding.SetValue(property.GetValue(source));
                };
        }
    }
}

namespace MvvmCross.Binding.Droid.BindingContext
{
    using MvvmCross.Binding.BindingContext;

    public interface IMvxAndroidBindingContext : IMvxBindingContext { }

    public class MvxAndroidBindingContext : IMvxAndroidBindingContext
    {
        public object DataContext { get; set; }
    }

    /// <summary>Makes a binding context current for what is created inside the using block.</summary>
    public sealed class MvxBindingContextStackRegistration<TContext> : IDisposable where TContext : class, IMvxBindingContext
    {
        [ThreadStatic] private static Stack<TContext> _stack;

        public MvxBindingContextStackRegistration(TContext context) { (_stack ??= new Stack<TContext>()).Push(context); }

        public static TContext Current => _stack != null && _stack.Count > 0 ? _stack.Peek() : null;

        public void Dispose() => _stack.Pop();
    }
}

namespace MvvmCross.Droid.Views
{
    using MvvmCross.Binding.BindingContext;

    /// <summary>A view that shows a view model: the presenter hands it the request, and the view loads its view model when it is created.</summary>
    public interface IMvxAndroidView : IMvxBindingContextOwner
    {
        MvxViewModelRequest Request { get; set; }
        IMvxViewModel ViewModel { get; }
    }
}

namespace MvvmCross.Droid.Support.V7.AppCompat
{
    using MvvmCross.Binding.BindingContext;
    using MvvmCross.Droid.Views;

    public abstract class MvxAppCompatActivity<TViewModel> : Android.Support.V7.App.AppCompatActivity, IMvxAndroidView where TViewModel : class, IMvxViewModel
    {
        public IMvxBindingContext BindingContext { get; set; } = new MvxAndroidBindingContext();

        public MvxViewModelRequest Request { get; set; }

        public TViewModel ViewModel
        {
            get => (TViewModel)BindingContext.DataContext;
            set => BindingContext.DataContext = value;
        }

        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            base.OnCreate(bundle);
            if (ViewModel == null && Request != null) ViewModel = (TViewModel)MvxViewModelLoader.LoadViewModel(Request);
        }

        IMvxViewModel IMvxAndroidView.ViewModel => ViewModel;
    }
}

namespace MvvmCross.Droid.Support.V4
{
    using MvvmCross.Binding.BindingContext;

    public class MvxFragment : Android.Support.V4.App.Fragment, IMvxBindingContextOwner
    {
        public IMvxBindingContext BindingContext { get; set; } = new MvxAndroidBindingContext();

        public IMvxViewModel ViewModel
        {
            get => (IMvxViewModel)BindingContext.DataContext;
            set => BindingContext.DataContext = value;
        }
    }
}

namespace MvvmCross.Droid.Support.V7.RecyclerView
{
    using MvvmCross.Binding.BindingContext;

    public class MvxRecyclerAdapter : Android.Support.V7.Widget.RecyclerView.Adapter
    {
        /// <summary>Item bindings resolve against the binding context that is current when the adapter is made.</summary>
        public MvxRecyclerAdapter() { BindingContext = MvxBindingContextStackRegistration<IMvxAndroidBindingContext>.Current; }

        public IMvxAndroidBindingContext BindingContext { get; }
    }

    public class MvxRecyclerView : Android.Support.V7.Widget.RecyclerView
    {
        public MvxRecyclerView(Context context) : base(context) { }

        public MvxRecyclerAdapter Adapter
        {
            get => (MvxRecyclerAdapter)GetAdapter();
            set => SetAdapter(value);
        }
    }
}
