/*
 * Exposes a Java optical-flow object to managed code as a peer wrapper and forwards each operation
 * through JNI. Calls go both ways. Managed callers reach the Java methods through the shared
 * static _members table. Java code reaches managed overrides through the n_ callbacks, which the
 * runtime gets from the handler methods named in each Register attribute. Each callback wraps the
 * borrowed JNI references and then calls the public virtual Calc, so both directions end in the
 * same two overloads, which differ only by the trailing err matrix and its Java signature.
 */
using System;

using Android.Runtime;
using Java.Interop;
using Org.Opencv.Core;

namespace Org.Opencv.Video
{
    /// <summary>
    ///  Base interface for sparse optical flow algorithms.
    /// </summary>
    [Register("org/opencv/video/SparseOpticalFlow", DoNotGenerateAcw = true)]
    public class SparseOpticalFlow : global::Org.Opencv.Core.Algorithm
    {
        /// <summary>
        /// Returns the JNI class handle already held by _members rather than looking the Java class
        /// up again.
        /// </summary>
        internal static IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Gives the runtime the static member table for this instance; the subclass in
        /// SparsePyrLKOpticalFlow.cs overrides this with its own table.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override Java.Interop.JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// Every lookup and invocation in this class goes through this one table, keyed by the Java
        /// class name, so the name must match the Java class that declares calc and __fromPtr__.
        /// </summary>
        internal static readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("org/opencv/video/SparseOpticalFlow", typeof(SparseOpticalFlow));

        /// <summary>
        /// ThresholdClass and ThresholdType report this class's Java and managed types to the
        /// runtime from the same table.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Wraps an existing Java reference; transfer tells the wrapper whether it takes over that
        /// JNI reference or only borrows it.
        /// </summary>
        protected SparseOpticalFlow(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Builds the managed base with no handle, so this body alone decides whether a Java object
        /// is created through the long-argument constructor.
        /// </summary>
        [Register(".ctor", "(J)V", "")]
        protected unsafe SparseOpticalFlow(long addr) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java peer is already bound to this wrapper, and creating
            // another would leave two Java objects for one managed instance.
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(addr);
            // Passing GetType() rather than this class's type lets a managed subclass get a Java
            // object matching its own type.
            var __r = _members.InstanceMethods.StartCreateInstance("(J)V", GetType(), __args);
            // The handle must be set before FinishCreateInstance, which receives this and needs
            // its Java object; TransferLocalRef hands the local reference to the wrapper to
            // manage.
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            // Runs the Java constructor with the same addr argument on the object allocated above.
            _members.InstanceMethods.FinishCreateInstance("(J)V", this, __args);
        }

        /// <summary>
        /// Calls the static Java __fromPtr__ with addr; new hides the base method of the same name
        /// so the result is typed as this class.
        /// </summary>
        [Register("__fromPtr__", "(J)Lorg/opencv/video/SparseOpticalFlow;", "")]
        public new static unsafe SparseOpticalFlow __fromPtr__(long addr)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(addr);
            var __rm = _members.StaticMethods.InvokeObjectMethod("__fromPtr__.(J)Lorg/opencv/video/SparseOpticalFlow;", __args);
            // TransferLocalRef lets the wrapper take over the returned local reference; a null
            // Java result gives null.
            return global::Java.Lang.Object.GetObject<SparseOpticalFlow>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Cache for the five-matrix callback delegate, filled on the first handler request and
        /// reused after that.
        /// </summary>
        static Delegate cb_calc_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_;
#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on the five-argument Calc names this handler, which is how the
        /// runtime gets the native entry point for calc; CreateDelegate wraps n_Calc so managed
        /// exceptions are marshalled rather than crossing JNI raw.
        /// </summary>
        static Delegate GetCalc_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Handler()
        {
            if (cb_calc_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_ == null)
                cb_calc_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLLLL_V)n_Calc_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_);
            return cb_calc_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_;
        }

        /// <summary>
        /// Entry point from Java: jnienv and native__this give the calling environment and the
        /// receiver, followed by one JNI reference per matrix.
        /// </summary>
        private static void n_Calc_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_(IntPtr jnienv, IntPtr native__this, IntPtr native_prevImg, IntPtr native_nextImg, IntPtr native_prevPts, IntPtr native_nextPts, IntPtr native_status)
        {
            // DoNotTransfer because these references belong to the Java caller's frame; the
            // wrappers only borrow them and must not release them.
            global::Org.Opencv.Video.SparseOpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.SparseOpticalFlow>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Org.Opencv.Core.Mat prevImg = global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.Mat>(native_prevImg, JniHandleOwnership.DoNotTransfer);
            global::Org.Opencv.Core.Mat nextImg = global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.Mat>(native_nextImg, JniHandleOwnership.DoNotTransfer);
            global::Org.Opencv.Core.Mat prevPts = global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.Mat>(native_prevPts, JniHandleOwnership.DoNotTransfer);
            global::Org.Opencv.Core.Mat nextPts = global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.Mat>(native_nextPts, JniHandleOwnership.DoNotTransfer);
            global::Org.Opencv.Core.Mat status = global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.Mat>(native_status, JniHandleOwnership.DoNotTransfer);
            // Going through the virtual Calc means a managed override of Calc receives the Java
            // call.
            __this.Calc(prevImg, nextImg, prevPts, nextPts, status);
        }
#pragma warning restore 0169

        /// <summary>
        /// The connector string ties Java's calc with five Mat parameters to this overload and its
        /// handler above.
        /// </summary>
        [global::Android.Runtime.Register("calc", "(Lorg/opencv/core/Mat;Lorg/opencv/core/Mat;Lorg/opencv/core/Mat;Lorg/opencv/core/Mat;Lorg/opencv/core/Mat;)V", "GetCalc_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Handler")]
        public unsafe virtual void Calc(global::Org.Opencv.Core.Mat prevImg, global::Org.Opencv.Core.Mat nextImg, global::Org.Opencv.Core.Mat prevPts, global::Org.Opencv.Core.Mat nextPts, global::Org.Opencv.Core.Mat status)
        {
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[5];
                // A null Mat becomes a zero handle, which Java receives as null; the cast reads
                // the wrapper's underlying JNI handle.
                __args[0] = new JniArgumentValue((prevImg == null) ? IntPtr.Zero : ((global::Java.Lang.Object)prevImg).Handle);
                __args[1] = new JniArgumentValue((nextImg == null) ? IntPtr.Zero : ((global::Java.Lang.Object)nextImg).Handle);
                __args[2] = new JniArgumentValue((prevPts == null) ? IntPtr.Zero : ((global::Java.Lang.Object)prevPts).Handle);
                __args[3] = new JniArgumentValue((nextPts == null) ? IntPtr.Zero : ((global::Java.Lang.Object)nextPts).Handle);
                __args[4] = new JniArgumentValue((status == null) ? IntPtr.Zero : ((global::Java.Lang.Object)status).Handle);
                // Invoked virtually, so a Java subclass's override of calc runs on such a
                // receiver.
                _members.InstanceMethods.InvokeVirtualVoidMethod("calc.(Lorg/opencv/core/Mat;Lorg/opencv/core/Mat;Lorg/opencv/core/Mat;Lorg/opencv/core/Mat;Lorg/opencv/core/Mat;)V", this, __args);
            }
            finally
            {
                // Keeps each wrapper reachable until the JNI call returns, so the collector cannot
                // finalize it and release its handle while Java still uses it; the finally block
                // keeps this true when the call throws.
                GC.KeepAlive(prevImg);
                GC.KeepAlive(nextImg);
                GC.KeepAlive(prevPts);
                GC.KeepAlive(nextPts);
                GC.KeepAlive(status);
            }
        }

        /// <summary>
        /// Separate cache for the six-matrix callback, since each Java signature needs its own
        /// native delegate.
        /// </summary>
        static Delegate cb_calc_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_;
#pragma warning disable 0169
        static Delegate GetCalc_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Handler()
        {
            if (cb_calc_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_ == null)
                cb_calc_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPLLLLLL_V)n_Calc_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_);
            return cb_calc_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_;
        }

        /// <summary>
        /// Same marshalling as the five-matrix entry point, with err wrapped the same borrowed way
        /// as the other matrices.
        /// </summary>
        private static void n_Calc_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_(IntPtr jnienv, IntPtr native__this, IntPtr native_prevImg, IntPtr native_nextImg, IntPtr native_prevPts, IntPtr native_nextPts, IntPtr native_status, IntPtr native_err)
        {
            global::Org.Opencv.Video.SparseOpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.SparseOpticalFlow>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Org.Opencv.Core.Mat prevImg = global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.Mat>(native_prevImg, JniHandleOwnership.DoNotTransfer);
            global::Org.Opencv.Core.Mat nextImg = global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.Mat>(native_nextImg, JniHandleOwnership.DoNotTransfer);
            global::Org.Opencv.Core.Mat prevPts = global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.Mat>(native_prevPts, JniHandleOwnership.DoNotTransfer);
            global::Org.Opencv.Core.Mat nextPts = global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.Mat>(native_nextPts, JniHandleOwnership.DoNotTransfer);
            global::Org.Opencv.Core.Mat status = global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.Mat>(native_status, JniHandleOwnership.DoNotTransfer);
            global::Org.Opencv.Core.Mat err = global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.Mat>(native_err, JniHandleOwnership.DoNotTransfer);
            __this.Calc(prevImg, nextImg, prevPts, nextPts, status, err);
        }
#pragma warning restore 0169

        /// <summary>
        /// Matches the five-argument Calc except that err goes in as the sixth JNI argument, and
        /// the longer signature string selects the Java overload that takes it.
        /// </summary>
        [global::Android.Runtime.Register("calc", "(Lorg/opencv/core/Mat;Lorg/opencv/core/Mat;Lorg/opencv/core/Mat;Lorg/opencv/core/Mat;Lorg/opencv/core/Mat;Lorg/opencv/core/Mat;)V", "GetCalc_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Lorg_opencv_core_Mat_Handler")]
        public unsafe virtual void Calc(global::Org.Opencv.Core.Mat prevImg, global::Org.Opencv.Core.Mat nextImg, global::Org.Opencv.Core.Mat prevPts, global::Org.Opencv.Core.Mat nextPts, global::Org.Opencv.Core.Mat status, global::Org.Opencv.Core.Mat err)
        {
            try
            {
                global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue[6];
                __args[0] = new JniArgumentValue((prevImg == null) ? IntPtr.Zero : ((global::Java.Lang.Object)prevImg).Handle);
                __args[1] = new JniArgumentValue((nextImg == null) ? IntPtr.Zero : ((global::Java.Lang.Object)nextImg).Handle);
                __args[2] = new JniArgumentValue((prevPts == null) ? IntPtr.Zero : ((global::Java.Lang.Object)prevPts).Handle);
                __args[3] = new JniArgumentValue((nextPts == null) ? IntPtr.Zero : ((global::Java.Lang.Object)nextPts).Handle);
                __args[4] = new JniArgumentValue((status == null) ? IntPtr.Zero : ((global::Java.Lang.Object)status).Handle);
                __args[5] = new JniArgumentValue((err == null) ? IntPtr.Zero : ((global::Java.Lang.Object)err).Handle);
                _members.InstanceMethods.InvokeVirtualVoidMethod("calc.(Lorg/opencv/core/Mat;Lorg/opencv/core/Mat;Lorg/opencv/core/Mat;Lorg/opencv/core/Mat;Lorg/opencv/core/Mat;Lorg/opencv/core/Mat;)V", this, __args);
            }
            finally
            {
                // err is kept alive as well because its handle was copied into the argument buffer
                // above.
                GC.KeepAlive(prevImg);
                GC.KeepAlive(nextImg);
                GC.KeepAlive(prevPts);
                GC.KeepAlive(nextPts);
                GC.KeepAlive(status);
                GC.KeepAlive(err);
            }
        }
    }
}
