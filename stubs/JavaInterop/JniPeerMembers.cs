// Working replacement of Java.Interop's peer members: member lookups by "name.signature" on a
// Java class, cached, and calls through JniEnvironment.
using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;

namespace Java.Interop
{
    public enum JniObjectReferenceType { Invalid = 0, Local = 1, Global = 2, WeakGlobal = 3 }

    public struct JniObjectReference
    {
        public JniObjectReference(IntPtr handle, JniObjectReferenceType type = JniObjectReferenceType.Invalid) { Handle = handle; Type = type; }
        public IntPtr Handle { get; }
        public JniObjectReferenceType Type { get; }
    }

    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct JniArgumentValue
    {
        [FieldOffset(0)] private readonly byte z;
        [FieldOffset(0)] private readonly int i;
        [FieldOffset(0)] private readonly long j;
        [FieldOffset(0)] private readonly float f;
        [FieldOffset(0)] private readonly double d;
        [FieldOffset(0)] private readonly IntPtr l;

        public JniArgumentValue(bool value) : this() { z = value ? (byte)1 : (byte)0; }
        public JniArgumentValue(int value) : this() { i = value; }
        public JniArgumentValue(long value) : this() { j = value; }
        public JniArgumentValue(float value) : this() { f = value; }
        public JniArgumentValue(double value) : this() { d = value; }
        public JniArgumentValue(IntPtr value) : this() { l = value; }
        public JniArgumentValue(JniObjectReference value) : this() { l = value.Handle; }
        public JniArgumentValue(IJavaPeerable value) : this() { l = value == null ? IntPtr.Zero : value.PeerReference.Handle; }
    }

    public interface IJavaPeerable : IDisposable
    {
        JniObjectReference PeerReference { get; }
    }

    public class JniType
    {
        public JniType(string classname) { PeerReference = new JniObjectReference(JniEnvironment.NewGlobalRef(JniEnvironment.FindClass(classname)), JniObjectReferenceType.Global); }
        public JniObjectReference PeerReference { get; }
    }

    public class JniPeerMembers
    {
        private readonly Lazy<JniType> _type;
        internal readonly ConcurrentDictionary<string, IntPtr> Ids = new ConcurrentDictionary<string, IntPtr>();

        public JniPeerMembers(string jniPeerTypeName, Type managedPeerType)
        {
            ManagedPeerType = managedPeerType;
            _type = new Lazy<JniType>(() => new JniType(jniPeerTypeName));
            InstanceMethods = new JniInstanceMethods(this);
            StaticMethods = new JniStaticMethods(this);
            InstanceFields = new JniInstanceFields(this);
        }

        public Type ManagedPeerType { get; }
        public JniType JniPeerType => _type.Value;
        public JniInstanceMethods InstanceMethods { get; }
        public JniStaticMethods StaticMethods { get; }
        public JniInstanceFields InstanceFields { get; }

        /// <summary>The id of "name.signature" on this class, found with the given lookup once.</summary>
        internal IntPtr Id(string kind, string encodedMember, Func<IntPtr, string, string, IntPtr> lookup)
            => Ids.GetOrAdd(kind + encodedMember, _ =>
            {
                int dot = encodedMember.IndexOf('.');
                return lookup(JniPeerType.PeerReference.Handle, encodedMember.Substring(0, dot), encodedMember.Substring(dot + 1));
            });
    }

    public unsafe class JniInstanceMethods
    {
        private readonly JniPeerMembers _members;
        internal JniInstanceMethods(JniPeerMembers members) { _members = members; }

        private IntPtr Method(string encodedMember) => _members.Id("m:", encodedMember, JniEnvironment.GetMethodID);

        /// <summary>
        /// declaringType is ignored here. The object is always made from this members' own Java
        /// class and is fully constructed by NewObject at this point, so FinishCreateInstance below
        /// has nothing left to do. In Java.Interop, a subclass type can choose its own
        /// constructors, and the constructor may instead run later, in FinishCreateInstance.
        /// </summary>
        public JniObjectReference StartCreateInstance(string constructorSignature, Type declaringType, JniArgumentValue* parameters)
            => new JniObjectReference(JniEnvironment.NewObject(_members.JniPeerType.PeerReference.Handle, Method("<init>." + constructorSignature), parameters), JniObjectReferenceType.Local);

        public void FinishCreateInstance(string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters) { }

        public void InvokeVirtualVoidMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => JniEnvironment.CallVoidMethod(self.PeerReference.Handle, Method(encodedMember), parameters);
        public bool InvokeVirtualBooleanMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => JniEnvironment.CallBooleanMethod(self.PeerReference.Handle, Method(encodedMember), parameters);
        public int InvokeVirtualInt32Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => JniEnvironment.CallIntMethod(self.PeerReference.Handle, Method(encodedMember), parameters);
        public long InvokeVirtualInt64Method(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => JniEnvironment.CallLongMethod(self.PeerReference.Handle, Method(encodedMember), parameters);
        public float InvokeVirtualSingleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => JniEnvironment.CallFloatMethod(self.PeerReference.Handle, Method(encodedMember), parameters);
        public double InvokeVirtualDoubleMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters) => JniEnvironment.CallDoubleMethod(self.PeerReference.Handle, Method(encodedMember), parameters);

        public JniObjectReference InvokeVirtualObjectMethod(string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            => new JniObjectReference(JniEnvironment.CallObjectMethod(self.PeerReference.Handle, Method(encodedMember), parameters), JniObjectReferenceType.Local);
    }

    public unsafe class JniStaticMethods
    {
        private readonly JniPeerMembers _members;
        internal JniStaticMethods(JniPeerMembers members) { _members = members; }

        private IntPtr Method(string encodedMember) => _members.Id("s:", encodedMember, JniEnvironment.GetStaticMethodID);
        private IntPtr Type => _members.JniPeerType.PeerReference.Handle;

        public void InvokeVoidMethod(string encodedMember, JniArgumentValue* parameters) => JniEnvironment.CallStaticVoidMethod(Type, Method(encodedMember), parameters);
        public int InvokeInt32Method(string encodedMember, JniArgumentValue* parameters) => JniEnvironment.CallStaticIntMethod(Type, Method(encodedMember), parameters);

        public JniObjectReference InvokeObjectMethod(string encodedMember, JniArgumentValue* parameters)
            => new JniObjectReference(JniEnvironment.CallStaticObjectMethod(Type, Method(encodedMember), parameters), JniObjectReferenceType.Local);
    }

    public class JniInstanceFields
    {
        private readonly JniPeerMembers _members;
        internal JniInstanceFields(JniPeerMembers members) { _members = members; }

        private IntPtr Field(string encodedMember) => _members.Id("f:", encodedMember, JniEnvironment.GetFieldID);

        public long GetInt64Value(string encodedMember, IJavaPeerable self) => JniEnvironment.GetLongField(self.PeerReference.Handle, Field(encodedMember));
        public void SetValue(string encodedMember, IJavaPeerable self, long value) => JniEnvironment.SetLongField(self.PeerReference.Handle, Field(encodedMember), value);
    }
}
