// Stand-in for MvvmCross.Platform.Mvx: the IoC container (constructor injection) and trace output.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace MvvmCross.Platform
{
    public static class Mvx
    {
        private static readonly object Lock = new object();
        private static readonly Dictionary<Type, Func<object>> Factories = new Dictionary<Type, Func<object>>();

        /// <summary>Receives every trace line; the host sets it, the default writes to the console.</summary>
        public static Action<string> TraceWriter = Console.WriteLine;

        public static void ClearAll()
        {
            lock (Lock) Factories.Clear();
        }

        public static bool CanResolve<T>() => CanResolve(typeof(T));
        public static bool CanResolve(Type type) { lock (Lock) return Factories.ContainsKey(type); }

        public static T Resolve<T>() where T : class => (T)Resolve(typeof(T));

        public static object Resolve(Type type)
        {
            Func<object> factory;
            lock (Lock)
            {
                // A type with no registration throws InvalidOperationException here, where
                // MvvmCross throws its own MvxIoCResolveException.
                if (!Factories.TryGetValue(type, out factory))
                    throw new InvalidOperationException($"Failed to resolve type {type.FullName}");
            }
            return factory();
        }

        public static bool TryResolve<T>(out T resolved) where T : class
        {
            if (!CanResolve<T>()) { resolved = null; return false; }
            resolved = Resolve<T>();
            return true;
        }

        public static void RegisterType<TInterface, TType>() where TInterface : class where TType : class, TInterface
            => Set(typeof(TInterface), () => IocConstruct(typeof(TType)));
        public static void RegisterType<TInterface>(Func<TInterface> constructor) where TInterface : class
            => Set(typeof(TInterface), () => constructor());
        public static void RegisterSingleton<TInterface>(TInterface instance) where TInterface : class
            => Set(typeof(TInterface), () => instance);
        public static void RegisterSingleton<TInterface>(Func<TInterface> constructor) where TInterface : class
            => Set(typeof(TInterface), Lazy(() => constructor()));
        public static void LazyConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface
            => Set(typeof(TInterface), Lazy(() => IocConstruct(typeof(TType))));
        public static void LazyConstructAndRegisterSingleton<TInterface>(Func<TInterface> constructor) where TInterface : class
            => Set(typeof(TInterface), Lazy(() => constructor()));
        public static void ConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface
            => RegisterSingleton<TInterface>((TInterface)IocConstruct(typeof(TType)));

        public static T IocConstruct<T>() => (T)IocConstruct(typeof(T));

        /// <summary>Creates the type through its public constructor with the most parameters, resolving each.</summary>
        public static object IocConstruct(Type type)
        {
            var constructor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).FirstOrDefault()
                ?? throw new InvalidOperationException($"No public constructor for {type.FullName}");
            var args = constructor.GetParameters().Select(p =>
                CanResolve(p.ParameterType) ? Resolve(p.ParameterType)
                : p.HasDefaultValue ? p.DefaultValue
                : throw new InvalidOperationException($"Failed to resolve parameter {p.Name} of type {p.ParameterType.Name} when creating {type.FullName}"))
                .ToArray();
            // The constructor's own exception is rethrown unwrapped here, where MvvmCross wraps it
            // in MvxIoCResolveException.
            try { return constructor.Invoke(args); }
            catch (TargetInvocationException e) { throw e.InnerException ?? e; }
        }

        private static void Set(Type type, Func<object> factory) { lock (Lock) Factories[type] = factory; }

        private static Func<object> Lazy(Func<object> create)
        {
            var lazy = new Lazy<object>(create, true);
            return () => lazy.Value;
        }

        public static void Trace(string message, params object[] args) => Write("Diagnostic", null, message, args);
        public static void Warning(string message, params object[] args) => Write("Warning", null, message, args);
        public static void Error(string message, params object[] args) => Write("Error", null, message, args);
        public static void TaggedTrace(string tag, string message, params object[] args) => Write("Diagnostic", tag, message, args);
        public static void TaggedWarning(string tag, string message, params object[] args) => Write("Warning", tag, message, args);
        public static void TaggedError(string tag, string message, params object[] args) => Write("Error", tag, message, args);

        private static void Write(string level, string tag, string message, object[] args)
        {
            var text = args == null || args.Length == 0 ? message : string.Format(message, args);
            TraceWriter?.Invoke(tag == null ? $"mvx:{level}: {text}" : $"mvx:{level}: {tag}: {text}");
        }
    }
}
