/*
 * Java.Lang.Object and Android.Runtime.JNIEnv of the Mono.Android stand-in, over the working
 * Java.Interop replacement: an object made from a Java reference holds a global reference to it
 * and calls through JNI for real. The device stand-ins (views, camera) derive from it too and
 * never touch the JVM; they carry their value in Value.
 */
using System;
using System.Reflection;
using Java.Interop;

namespace Java.Lang
{
    public class Object : Android.Runtime.IJavaObject, IJavaPeerable
    {
        public Object() { }

        public Object(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) { SetHandle(handle, transfer); }

        internal object Value { get; set; }
        public static implicit operator Object(int value) => new Object { Value = value };
        public static explicit operator int(Object value) => (int)value.Value;

        public IntPtr Handle { get; private set; }
        public JniObjectReference PeerReference => new JniObjectReference(Handle, JniObjectReferenceType.Global);
        public virtual JniPeerMembers JniPeerMembers => null;
        protected virtual IntPtr ThresholdClass => IntPtr.Zero;
        protected virtual System.Type ThresholdType => GetType();

        /// <summary>Keeps a global reference to the Java object; a transferred local reference is released.</summary>
        protected void SetHandle(IntPtr value, Android.Runtime.JniHandleOwnership transfer)
        {
            if (value == IntPtr.Zero) { Handle = IntPtr.Zero; return; }
            Handle = transfer == Android.Runtime.JniHandleOwnership.TransferGlobalRef ? value : JniEnvironment.NewGlobalRef(value);
            if (transfer == Android.Runtime.JniHandleOwnership.TransferLocalRef) JniEnvironment.DeleteLocalRef(value);
        }

        public void Dispose()
        {
            if (Handle != IntPtr.Zero) JniEnvironment.DeleteGlobalRef(Handle);
            Handle = IntPtr.Zero;
        }

        public override unsafe string ToString() => Handle == IntPtr.Zero ? base.ToString() : Android.Runtime.JNIEnv.GetString(
            JniEnvironment.CallObjectMethod(Handle, JniEnvironment.GetMethodID(JniEnvironment.FindClass("java/lang/Object"), "toString", "()Ljava/lang/String;"), null), Android.Runtime.JniHandleOwnership.TransferLocalRef);

        public static T GetObject<T>(IntPtr jnienv, IntPtr handle, Android.Runtime.JniHandleOwnership transfer) where T : class, Android.Runtime.IJavaObject
            => GetObject<T>(handle, transfer);

        /// <summary>A new wrapper of type T (through its handle constructor) around the Java object; null for a null reference.</summary>
        public static T GetObject<T>(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) where T : class, Android.Runtime.IJavaObject
            => handle == IntPtr.Zero ? null : (T)Wrap(typeof(T), handle, transfer);

        internal static object Wrap(System.Type type, IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
        {
            var constructor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), typeof(Android.Runtime.JniHandleOwnership) }, null)
                ?? throw new InvalidOperationException("No handle constructor on " + type.FullName);
            return constructor.Invoke(new object[] { handle, transfer });
        }
    }

    public sealed class Boolean : Object { }

    public sealed class Class : Object { }
}

namespace Android.Runtime
{
    public class XAPeerMembers : JniPeerMembers
    {
        public XAPeerMembers(string jniPeerTypeName, System.Type managedPeerType) : base(jniPeerTypeName, managedPeerType) { }
    }

    /// <summary>The host's JVM never calls back into managed code, so a callback delegate is only kept.</summary>
    public static class JNINativeWrapper
    {
        public static Delegate CreateDelegate(Delegate dlg) => dlg;
    }

    public static unsafe class JNIEnv
    {
        public static void DeleteLocalRef(IntPtr jobject) { if (jobject != IntPtr.Zero) JniEnvironment.DeleteLocalRef(jobject); }
        public static IntPtr NewString(string text) => JniEnvironment.NewString(text);
        public static IntPtr GetFieldID(IntPtr jclass, string name, string sig) => JniEnvironment.GetFieldID(jclass, name, sig);
        public static long GetLongField(IntPtr jobject, IntPtr jfieldID) => JniEnvironment.GetLongField(jobject, jfieldID);
        public static void SetField(IntPtr jobject, IntPtr jfieldID, long val) => JniEnvironment.SetLongField(jobject, jfieldID, val);
        public static IntPtr ToLocalJniHandle(IJavaObject value) => value is Java.Lang.Object o && o.Handle != IntPtr.Zero ? JniEnvironment.NewLocalRef(o.Handle) : IntPtr.Zero;

        public static string GetString(IntPtr value, JniHandleOwnership transfer)
        {
            string text = JniEnvironment.GetString(value);
            if (transfer == JniHandleOwnership.TransferLocalRef) DeleteLocalRef(value);
            return text;
        }

        /// <summary>A Java array of the same elements: primitive for primitive elements, else of the elements' Java objects.</summary>
        public static IntPtr NewArray(Array array)
        {
            if (array == null) return IntPtr.Zero;
            var elementType = array.GetType().GetElementType();
            if (elementType.IsPrimitive)
            {
                var result = JniEnvironment.NewPrimitiveArray(elementType, array.Length);
                JniEnvironment.SetPrimitiveArrayRegion(result, array);
                return result;
            }
            var objects = JniEnvironment.NewObjectArray(array.Length, JniEnvironment.FindClass(elementType.GetCustomAttribute<RegisterAttribute>().Name));
            for (int i = 0; i < array.Length; i++) JniEnvironment.SetObjectArrayElement(objects, i, (array.GetValue(i) as Java.Lang.Object)?.Handle ?? IntPtr.Zero);
            return objects;
        }

        public static void CopyArray(Array source, IntPtr destination)
        {
            if (source == null || destination == IntPtr.Zero) return;
            if (source.GetType().GetElementType().IsPrimitive) { JniEnvironment.SetPrimitiveArrayRegion(destination, source); return; }
            for (int i = 0; i < source.Length; i++) JniEnvironment.SetObjectArrayElement(destination, i, (source.GetValue(i) as Java.Lang.Object)?.Handle ?? IntPtr.Zero);
        }

        public static void CopyArray(IntPtr source, Array destination)
        {
            if (source == IntPtr.Zero || destination == null) return;
            var elementType = destination.GetType().GetElementType();
            if (elementType.IsPrimitive) { JniEnvironment.GetPrimitiveArrayRegion(source, destination); return; }
            for (int i = 0; i < destination.Length; i++)
                destination.SetValue(Java.Lang.Object.Wrap(elementType, JniEnvironment.GetObjectArrayElement(source, i), JniHandleOwnership.TransferLocalRef), i);
        }

        public static Array GetArray(IntPtr array, JniHandleOwnership transfer, System.Type elementType)
        {
            if (array == IntPtr.Zero) return null;
            var result = Array.CreateInstance(elementType, JniEnvironment.GetArrayLength(array));
            CopyArray(array, result);
            if (transfer == JniHandleOwnership.TransferLocalRef) DeleteLocalRef(array);
            return result;
        }
    }
}

namespace Android.Runtime
{
    using System.Collections.Generic;

    /// <summary>A .NET list of the elements of a java.util.List, and back: strings as Java strings, other elements by their Java objects.</summary>
    public class JavaList<T> : List<T>
    {
        public static unsafe JavaList<T> FromJniHandle(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero) return null;
            var listClass = JniEnvironment.FindClass("java/util/List");
            var size = JniEnvironment.GetMethodID(listClass, "size", "()I");
            var get = JniEnvironment.GetMethodID(listClass, "get", "(I)Ljava/lang/Object;");
            var result = new JavaList<T>();
            int count = JniEnvironment.CallIntMethod(handle, size, null);
            for (int i = 0; i < count; i++)
            {
                var index = new JniArgumentValue(i);
                var element = JniEnvironment.CallObjectMethod(handle, get, &index);
                result.Add(typeof(T) == typeof(string) ? (T)(object)JNIEnv.GetString(element, JniHandleOwnership.TransferLocalRef) : (T)Java.Lang.Object.Wrap(typeof(T), element, JniHandleOwnership.TransferLocalRef));
            }
            if (transfer == JniHandleOwnership.TransferLocalRef) JNIEnv.DeleteLocalRef(handle);
            return result;
        }

        public static unsafe IntPtr ToLocalJniHandle(IList<T> items)
        {
            if (items == null) return IntPtr.Zero;
            var listClass = JniEnvironment.FindClass("java/util/ArrayList");
            var list = JniEnvironment.NewObject(listClass, JniEnvironment.GetMethodID(listClass, "<init>", "()V"), null);
            var add = JniEnvironment.GetMethodID(listClass, "add", "(Ljava/lang/Object;)Z");
            foreach (var item in items)
            {
                var element = item is string text ? JniEnvironment.NewString(text) : JniEnvironment.NewLocalRef((item as Java.Lang.Object)?.Handle ?? IntPtr.Zero);
                var argument = new JniArgumentValue(element);
                JniEnvironment.CallBooleanMethod(list, add, &argument);
                JNIEnv.DeleteLocalRef(element);
            }
            return list;
        }
    }
}
