/*
 * Wraps a Java class from the OpenCV Android binding as a .NET type, so managed code can build and
 * read a matrix of Rect2d values through JNI. Each constructor and method packs its arguments into
 * JniArgumentValue slots and turns arrays and lists into local JNI references. It then calls the
 * Java member by its signature string through the shared _members table, and afterwards copies
 * back or releases those references. The static n_ methods run the other way: when Java calls a
 * registered virtual method, they find the managed peer, forward the call to it and convert any
 * result into a JNI reference. Every path resolves members through the one static _members table,
 * which binds this type to its Java class name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Opencv.Core
{
    [global::Android.Runtime.RegisterAttribute("org/opencv/core/MatOfRect2d", DoNotGenerateAcw = true)]
    public class MatOfRect2d : Mat
    {
        /// <summary>
        /// Raw handle of the Java class, taken from the same peer-members table that every call
        /// below uses.
        /// </summary>
        internal static IntPtr class_ref => _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override Java.Interop.JniPeerMembers JniPeerMembers => _members;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass =>
            _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override Type ThresholdType =>
            _members.ManagedPeerType;

        /// <summary>
        /// Wraps a Java reference that already exists; transfer says whether this wrapper takes
        /// ownership of it. The runtime uses this path when it surfaces a Java object as a managed
        /// one, for example through GetObject.
        /// </summary>
        protected MatOfRect2d(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        [Register(".ctor", "()V", "")]
        public unsafe MatOfRect2d() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "()V";

            // A nonzero handle means a Java object is already bound to this wrapper, so making a
            // second one is skipped.
            if (Handle != IntPtr.Zero)
                return;

            // The Java object is created first and its local reference is handed to SetHandle,
            // which takes ownership. The handle has to be set before FinishCreateInstance runs the
            // Java constructor, so any calls back into managed code during construction find this
            // peer.
            var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), null);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(__id, this, null);
        }

        [Register(".ctor", "(J)V", "")]
        protected unsafe MatOfRect2d(long addr) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(J)V";

            if (Handle != IntPtr.Zero)
                return;

            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(addr);
            var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
        }

        [Register(".ctor", "(Lorg/opencv/core/Mat;)V", "")]
        public unsafe MatOfRect2d(Mat m) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(Lorg/opencv/core/Mat;)V";

            if (Handle != IntPtr.Zero)
                return;

            try
            {
                var __args = stackalloc JniArgumentValue[1];
                // A null Mat is sent as a null Java reference and is not rejected on the managed
                // side.
                __args[0] = new JniArgumentValue((m == null) ? IntPtr.Zero : m.Handle);
                var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                // Keeps m reachable until the Java call returns, so its handle, already copied
                // into __args, is not released mid-call.
                global::System.GC.KeepAlive(m);
            }
        }

        [Register(".ctor", "([Lorg/opencv/core/Rect2d;)V", "")]
        public unsafe MatOfRect2d(params global::Org.Opencv.Core.Rect2d[] a) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "([Lorg/opencv/core/Rect2d;)V";

            if (Handle != IntPtr.Zero)
                return;

            // Builds a local Java array that holds the managed Rect2d elements for the constructor
            // call.
            IntPtr native_a = global::Android.Runtime.JNIEnv.NewArray(a);
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_a);
                var __r = _members.InstanceMethods.StartCreateInstance(__id, GetType(), __args);
                SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(__id, this, __args);
            }
            finally
            {
                // When an array was given, its elements are copied back from the Java array so
                // that any changes made on the Java side show up in a. The local reference is then
                // deleted to free the JNI local slot.
                if (a != null) {
                    global::Android.Runtime.JNIEnv.CopyArray(native_a, a);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_a);
                }
                global::System.GC.KeepAlive(a);
            }
        }

        /// <summary>
        /// Holds the callback delegate, built on first use; the Register attribute on Alloc names
        /// GetAlloc_IHandler as the method that supplies it.
        /// </summary>
        static Delegate cb_alloc_I;
#pragma warning disable 0169
        static Delegate GetAlloc_IHandler()
        {
            if (cb_alloc_I == null)
                cb_alloc_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_Alloc_I);
            return cb_alloc_I;
        }

        /// <summary>
        /// Entry point from Java: finds the managed peer without taking ownership of native__this
        /// and calls Alloc on it, so a managed override runs.
        /// </summary>
        static void n_Alloc_I(IntPtr jnienv, IntPtr native__this, int elemNumber)
        {
            global::Java.Lang.Object.GetObject<Org.Opencv.Core.MatOfRect2d>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Alloc(elemNumber);
        }
#pragma warning restore 0169

        [Register("alloc", "(I)V", "GetAlloc_IHandler")]
        public virtual unsafe void Alloc(int elemNumber)
        {
            const string __id = "alloc.(I)V";

            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(elemNumber);
            _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
        }

        static Delegate cb_fromArray_arrayLorg_opencv_core_Rect2d_;
#pragma warning disable 0169
        static Delegate GetFromArray_arrayLorg_opencv_core_Rect2d_Handler()
        {
            if (cb_fromArray_arrayLorg_opencv_core_Rect2d_ == null)
                cb_fromArray_arrayLorg_opencv_core_Rect2d_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_FromArray_arrayLorg_opencv_core_Rect2d_);
            return cb_fromArray_arrayLorg_opencv_core_Rect2d_;
        }

        static void n_FromArray_arrayLorg_opencv_core_Rect2d_(IntPtr jnienv, IntPtr native__this, IntPtr native_a)
        {
            var __this = global::Java.Lang.Object.GetObject<Org.Opencv.Core.MatOfRect2d>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The incoming Java array is turned into a managed array and given to FromArray. Its
            // contents are then written back into native_a, so the Java caller sees any changes an
            // override made.
            global::Org.Opencv.Core.Rect2d[] a = (global::Org.Opencv.Core.Rect2d[]) JNIEnv.GetArray(native_a, JniHandleOwnership.DoNotTransfer, typeof(global::Org.Opencv.Core.Rect2d));
            __this.FromArray(a);
            if (a != null)
                JNIEnv.CopyArray(a, native_a);
        }
#pragma warning restore 0169

        [Register("fromArray", "([Lorg/opencv/core/Rect2d;)V", "GetFromArray_arrayLorg_opencv_core_Rect2d_Handler")]
        public virtual unsafe void FromArray(params global::Org.Opencv.Core.Rect2d[] a)
        {
            const string __id = "fromArray.([Lorg/opencv/core/Rect2d;)V";
            IntPtr native_a = global::Android.Runtime.JNIEnv.NewArray(a);
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_a);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                if (a != null) {
                    global::Android.Runtime.JNIEnv.CopyArray(native_a, a);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef(native_a);
                }
                global::System.GC.KeepAlive(a);
            }
        }

        static Delegate cb_fromList_Ljava_util_List_;
#pragma warning disable 0169
        static Delegate GetFromList_Ljava_util_List_Handler()
        {
            if (cb_fromList_Ljava_util_List_ == null)
                cb_fromList_Ljava_util_List_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_FromList_Ljava_util_List_);
            return cb_fromList_Ljava_util_List_;
        }

        static void n_FromList_Ljava_util_List_(IntPtr jnienv, IntPtr native__this, IntPtr native_lr)
        {
            var __this = global::Java.Lang.Object.GetObject<Org.Opencv.Core.MatOfRect2d>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The list is wrapped without taking ownership, because the Java caller still holds
            // native_lr.
            System.Collections.Generic.IList<global::Org.Opencv.Core.Rect2d> lr = global::Android.Runtime.JavaList<global::Org.Opencv.Core.Rect2d>.FromJniHandle(native_lr, JniHandleOwnership.DoNotTransfer);
            __this.FromList(lr);
        }
#pragma warning restore 0169

        [Register("fromList", "(Ljava/util/List;)V", "GetFromList_Ljava_util_List_Handler")]
        public virtual unsafe void FromList(System.Collections.Generic.IList<global::Org.Opencv.Core.Rect2d> lr)
        {
            const string __id = "fromList.(Ljava/util/List;)V";
            // Turns lr into a local Java list reference that the finally block deletes. Unlike the
            // array methods, nothing is copied back into lr afterwards.
            IntPtr native_lr = global::Android.Runtime.JavaList<global::Org.Opencv.Core.Rect2d>.ToLocalJniHandle(lr);
            try
            {
                var __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(native_lr);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
            finally
            {
                global::Android.Runtime.JNIEnv.DeleteLocalRef(native_lr);
                global::System.GC.KeepAlive(lr);
            }
        }

        [Register("fromNativeAddr", "(J)Lorg/opencv/core/MatOfRect2d;", "")]
        public static unsafe MatOfRect2d FromNativeAddr(long addr)
        {
            const string __id = "fromNativeAddr.(J)Lorg/opencv/core/MatOfRect2d;";

            var __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(addr);
            var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
            return global::Java.Lang.Object.GetObject<Org.Opencv.Core.MatOfRect2d>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate cb_toArray;
#pragma warning disable 0169
        static Delegate GetToArrayHandler()
        {
            if (cb_toArray == null)
                cb_toArray = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_ToArray);
            return cb_toArray;
        }

        static IntPtr n_ToArray(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Org.Opencv.Core.MatOfRect2d>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The managed result becomes a new Java array, and its reference is returned to the
            // Java caller.
            return global::Android.Runtime.JNIEnv.NewArray(__this.ToArray());
        }
#pragma warning restore 0169

        [Register("toArray", "()[Lorg/opencv/core/Rect2d;", "GetToArrayHandler")]
        public virtual unsafe global::Org.Opencv.Core.Rect2d[] ToArray()
        {
            const string __id = "toArray.()[Lorg/opencv/core/Rect2d;";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
            // GetArray takes ownership of the local reference that Java returned and produces a
            // managed Rect2d array.
            return (global::Org.Opencv.Core.Rect2d[]) JNIEnv.GetArray(__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof(global::Org.Opencv.Core.Rect2d));
        }

        static Delegate cb_toList;
#pragma warning disable 0169
        static Delegate GetToListHandler()
        {
            if (cb_toList == null)
                cb_toList = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_ToList);
            return cb_toList;
        }

        static IntPtr n_ToList(IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<Org.Opencv.Core.MatOfRect2d>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Converts the managed list from the peer into a local Java list reference for the
            // Java caller.
            return global::Android.Runtime.JavaList<global::Org.Opencv.Core.Rect2d>.ToLocalJniHandle(__this.ToList());
        }
#pragma warning restore 0169

        [Register("toList", "()Ljava/util/List;", "GetToListHandler")]
        public virtual unsafe System.Collections.Generic.IList<global::Org.Opencv.Core.Rect2d> ToList()
        {
            const string __id = "toList.()Ljava/util/List;";
            var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod(__id, this, null);
            // Wraps the returned Java list; TransferLocalRef passes ownership of its local
            // reference to the returned IList.
            return global::Android.Runtime.JavaList<global::Org.Opencv.Core.Rect2d>.FromJniHandle(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Binds this type to the Java class name. Every method and constructor above looks up its
        /// target by a signature string against this class, so a name or signature that does not
        /// match the Java class fails only when the call is made.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("org/opencv/core/MatOfRect2d", typeof(MatOfRect2d));
    }
}
