/*
 * Wraps a Java sparse optical-flow class and adds its tuning settings and factory methods to the
 * inherited Calc forwarding. Five settings, Flags, MaxLevel, MinEigThreshold, TermCriteria and
 * WinSize, are each a virtual property. Its getter and setter call the Java getX and setX methods,
 * and paired n_ callbacks let Java reach managed overrides. The class keeps its own static
 * _members table, hiding the base one, so its members resolve against its own Java class while the
 * inherited Calc still runs through the base table. Instances come from Create, with Java defaults
 * or with all five settings, or from __fromPtr__ for an existing address.
 */
using System;

using Android.Runtime;
using Java.Interop;
using Org.Opencv.Core;

namespace Org.Opencv.Video
{
    /// <summary>
    /// Class used for calculating a sparse optical flow.
    /// 
    /// The class can calculate an optical flow for a sparse feature set using the
    /// iterative Lucas-Kanade method with pyramids.
    /// 
    /// <b>See Also:</b>
    /// <a href="http://opencv.itseez.com/modules/video/doc/motion_analysis_and_object_tracking.html?highlight=calcopticalflowpyrlk#cv.CalcOpticalFlowPyrLK">org.opencv.video.Video.calcOpticalFlowPyrLK</a>
    /// </summary>
    [Register("org/opencv/video/SparsePyrLKOpticalFlow", DoNotGenerateAcw = true)]
    public class SparsePyrLKOpticalFlow : global::Org.Opencv.Video.SparseOpticalFlow
    {
        /// <summary>
        /// new hides the base class_ref, so code in this class gets this Java class rather than the
        /// base one.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get
            {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Overridden so the runtime sees this class's table for instances of this type instead of
        /// the base table.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public override Java.Interop.JniPeerMembers JniPeerMembers => _members;

        /// <summary>
        /// Members declared here look up methods on this Java class. The inherited Calc keeps using
        /// the base table and relies on virtual dispatch on the Java receiver.
        /// </summary>
        internal static new readonly Java.Interop.JniPeerMembers _members = new XAPeerMembers("org/opencv/video/SparsePyrLKOpticalFlow", typeof(SparsePyrLKOpticalFlow));

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        protected override global::System.Type ThresholdType => _members.ManagedPeerType;

        /// <summary>
        /// Borrowing or owning wrapper around an existing Java reference, passed straight to the
        /// base constructor of the same shape.
        /// </summary>
        protected SparsePyrLKOpticalFlow(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// Calls the base handle constructor, not the base addr constructor, so only this body
        /// creates a Java object, and it does so through this class's table.
        /// </summary>
        [Register(".ctor", "(J)V", "")]
        protected unsafe SparsePyrLKOpticalFlow(long addr) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when a Java peer is already attached, as in the base class.
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(addr);
            var __r = _members.InstanceMethods.StartCreateInstance("(J)V", GetType(), __args);
            // The handle must be in place before FinishCreateInstance runs the Java constructor on
            // this.
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("(J)V", this, __args);
        }

        /// <summary>
        /// Each property callback cache starts null and is built on the first request for its
        /// handler, then reused.
        /// </summary>
        private static Delegate cb_getFlags;

#pragma warning disable 0169
        /// <summary>
        /// Named by the getFlags Register entry on the Flags getter; the runtime calls it to get
        /// the native entry point.
        /// </summary>
        static Delegate GetGetFlagsHandler()
        {
            if (cb_getFlags == null)
                cb_getFlags = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetFlags);

            return cb_getFlags;
        }

        /// <summary>
        /// The int result goes back to Java by value, so no reference handling is needed.
        /// </summary>
        private static int n_GetFlags(IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<SparsePyrLKOpticalFlow>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Flags;
        }
#pragma warning restore 0169

        static Delegate cb_setFlags_I;

#pragma warning disable 0169
        static Delegate GetSetFlags_IHandler()
        {
            if (cb_setFlags_I == null)
                cb_setFlags_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_SetFlags_I);

            return cb_setFlags_I;
        }

        /// <summary>
        /// Routes a Java setFlags call into the managed setter, so an override of Flags sees the
        /// new value.
        /// </summary>
        private static void n_SetFlags_I(IntPtr jnienv, IntPtr native__this, int flags)
        {
            global::Java.Lang.Object.GetObject<SparsePyrLKOpticalFlow>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Flags = flags;
        }
#pragma warning restore 0169

        /// <summary>
        /// Both accessors call the Java methods by name and JNI signature through this class's
        /// table; the getter passes null because getFlags takes no arguments.
        /// </summary>
        public virtual unsafe int Flags
        {
            [Register("getFlags", "()I", "GetGetFlagsHandler")]
            get { return _members.InstanceMethods.InvokeVirtualInt32Method("getFlags.()I", this, null); }
            [Register("setFlags", "(I)V", "GetSetFlags_IHandler")]
            set
            {
                // A one-slot stack buffer holds the argument and lives only for this call.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setFlags.(I)V", this, __args);
            }
        }

        private static Delegate cb_getMaxLevel;

#pragma warning disable 0169
        static Delegate GetGetMaxLevelHandler()
        {
            if (cb_getMaxLevel == null)
                cb_getMaxLevel = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetMaxLevel);

            return cb_getMaxLevel;
        }

        private static int n_GetMaxLevel(IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<SparsePyrLKOpticalFlow>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).MaxLevel;
        }
#pragma warning restore 0169

        static Delegate cb_setMaxLevel_I;

#pragma warning disable 0169
        static Delegate GetSetMaxLevel_IHandler()
        {
            if (cb_setMaxLevel_I == null)
                cb_setMaxLevel_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_SetMaxLevel_I);

            return cb_setMaxLevel_I;
        }

        private static void n_SetMaxLevel_I(IntPtr jnienv, IntPtr native__this, int maxLevel)
        {
            global::Java.Lang.Object.GetObject<SparsePyrLKOpticalFlow>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).MaxLevel = maxLevel;
        }
#pragma warning restore 0169

        /// <summary>
        /// Same pattern as Flags, over getMaxLevel and setMaxLevel with an int value.
        /// </summary>
        public virtual unsafe int MaxLevel
        {
            [Register("getMaxLevel", "()I", "GetGetMaxLevelHandler")]
            get { return _members.InstanceMethods.InvokeVirtualInt32Method("getMaxLevel.()I", this, null); }
            [Register("setMaxLevel", "(I)V", "GetSetMaxLevel_IHandler")]
            set
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setMaxLevel.(I)V", this, __args);
            }
        }

        private static Delegate cb_getMinEigThreshold;

#pragma warning disable 0169
        static Delegate GetGetMinEigThresholdHandler()
        {
            if (cb_getMinEigThreshold == null)
                cb_getMinEigThreshold = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_D)n_GetMinEigThreshold);

            return cb_getMinEigThreshold;
        }

        private static double n_GetMinEigThreshold(IntPtr jnienv, IntPtr native__this)
        {
            return global::Java.Lang.Object.GetObject<SparsePyrLKOpticalFlow>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).MinEigThreshold;
        }
#pragma warning restore 0169

        static Delegate cb_setMinEigThreshold_D;

#pragma warning disable 0169
        static Delegate GetSetMinEigThreshold_DHandler()
        {
            if (cb_setMinEigThreshold_D == null)
                cb_setMinEigThreshold_D = JNINativeWrapper.CreateDelegate((_JniMarshal_PPD_V)n_SetMinEigThreshold_D);

            return cb_setMinEigThreshold_D;
        }

        private static void n_SetMinEigThreshold_D(IntPtr jnienv, IntPtr native__this, double minEigThreshold)
        {
            global::Java.Lang.Object.GetObject<SparsePyrLKOpticalFlow>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).MinEigThreshold = minEigThreshold;
        }
#pragma warning restore 0169

        /// <summary>
        /// Uses the D signature and a double argument slot; the JNI type letter must match the
        /// value's type for the call to resolve.
        /// </summary>
        public virtual unsafe double MinEigThreshold
        {
            [Register("getMinEigThreshold", "()D", "GetGetMinEigThresholdHandler")]
            get { return _members.InstanceMethods.InvokeVirtualDoubleMethod("getMinEigThreshold.()D", this, null); }
            [Register("setMinEigThreshold", "(D)V", "GetSetMinEigThreshold_DHandler")]
            set
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod("setMinEigThreshold.(D)V", this, __args);
            }
        }

        private static Delegate cb_getTermCriteria;

#pragma warning disable 0169
        static Delegate GetGetTermCriteriaHandler()
        {
            if (cb_getTermCriteria == null)
                cb_getTermCriteria = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetTermCriteria);

            return cb_getTermCriteria;
        }

        /// <summary>
        /// ToLocalJniHandle makes a new local reference for the returned object, which Java takes
        /// over on return.
        /// </summary>
        private static IntPtr n_GetTermCriteria(IntPtr jnienv, IntPtr native__this)
        {
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<SparsePyrLKOpticalFlow>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).TermCriteria);
        }
#pragma warning restore 0169

        static Delegate cb_setTermCriteria_Lorg_opencv_core_TermCriteria_;

#pragma warning disable 0169
        static Delegate GetSetTermCriteria_Lorg_opencv_core_TermCriteria_Handler()
        {
            if (cb_setTermCriteria_Lorg_opencv_core_TermCriteria_ == null)
                cb_setTermCriteria_Lorg_opencv_core_TermCriteria_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetTermCriteria_Lorg_opencv_core_TermCriteria_);

            return cb_setTermCriteria_Lorg_opencv_core_TermCriteria_;
        }

        /// <summary>
        /// The incoming criteria reference is borrowed and wrapped before the managed setter runs.
        /// </summary>
        private static void n_SetTermCriteria_Lorg_opencv_core_TermCriteria_(IntPtr jnienv, IntPtr native__this, IntPtr native_crit)
        {
            global::Org.Opencv.Video.SparsePyrLKOpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.SparsePyrLKOpticalFlow>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Org.Opencv.Core.TermCriteria crit = global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.TermCriteria>(native_crit, JniHandleOwnership.DoNotTransfer);
            __this.TermCriteria = crit;
        }
#pragma warning restore 0169

        public virtual unsafe global::Org.Opencv.Core.TermCriteria TermCriteria
        {
            // The getter takes over the local reference Java returns; a null return gives null.
            [Register("getTermCriteria", "()Lorg/opencv/core/TermCriteria;", "GetGetTermCriteriaHandler")]
            get { return global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.TermCriteria>(_members.InstanceMethods.InvokeVirtualObjectMethod("getTermCriteria.()Lorg/opencv/core/TermCriteria;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
            [Register("setTermCriteria", "(Lorg/opencv/core/TermCriteria;)V", "GetSetTermCriteria_Lorg_opencv_core_TermCriteria_Handler")]
            set
            {
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    // A null value is passed as a zero handle, which Java receives as null.
                    __args[0] = new JniArgumentValue((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setTermCriteria.(Lorg/opencv/core/TermCriteria;)V", this, __args);
                }
                finally
                {
                    // Keeps the wrapper and its handle alive until setTermCriteria returns, even
                    // if it throws.
                    GC.KeepAlive(value);
                }
            }
        }

        private static Delegate cb_getWinSize;

#pragma warning disable 0169
        static Delegate GetGetWinSizeHandler()
        {
            if (cb_getWinSize == null)
                cb_getWinSize = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_L)n_GetWinSize);

            return cb_getWinSize;
        }

        private static IntPtr n_GetWinSize(IntPtr jnienv, IntPtr native__this)
        {
            // Returns a new local reference for Java to own, as the TermCriteria callback does.
            return global::Android.Runtime.JNIEnv.ToLocalJniHandle(global::Java.Lang.Object.GetObject<SparsePyrLKOpticalFlow>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).WinSize);
        }
#pragma warning restore 0169

        static Delegate cb_setWinSize_Lorg_opencv_core_Size_;

#pragma warning disable 0169
        static Delegate GetSetWinSize_Lorg_opencv_core_Size_Handler()
        {
            if (cb_setWinSize_Lorg_opencv_core_Size_ == null)
                cb_setWinSize_Lorg_opencv_core_Size_ = JNINativeWrapper.CreateDelegate((_JniMarshal_PPL_V)n_SetWinSize_Lorg_opencv_core_Size_);

            return cb_setWinSize_Lorg_opencv_core_Size_;
        }

        private static void n_SetWinSize_Lorg_opencv_core_Size_(IntPtr jnienv, IntPtr native__this, IntPtr native_winSize)
        {
            global::Org.Opencv.Video.SparsePyrLKOpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.SparsePyrLKOpticalFlow>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Org.Opencv.Core.Size winSize = global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.Size>(native_winSize, JniHandleOwnership.DoNotTransfer);
            __this.WinSize = winSize;
        }
#pragma warning restore 0169

        /// <summary>
        /// Same object-property pattern as TermCriteria, using Size and the getWinSize and
        /// setWinSize signatures.
        /// </summary>
        public virtual unsafe global::Org.Opencv.Core.Size WinSize
        {
            [Register("getWinSize", "()Lorg/opencv/core/Size;", "GetGetWinSizeHandler")]
            get { return global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.Size>(_members.InstanceMethods.InvokeVirtualObjectMethod("getWinSize.()Lorg/opencv/core/Size;", this, null).Handle, JniHandleOwnership.TransferLocalRef); }
            [Register("setWinSize", "(Lorg/opencv/core/Size;)V", "GetSetWinSize_Lorg_opencv_core_Size_Handler")]
            set
            {
                try
                {
                    JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                    __args[0] = new JniArgumentValue((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object)value).Handle);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("setWinSize.(Lorg/opencv/core/Size;)V", this, __args);
                }
                finally
                {
                    GC.KeepAlive(value);
                }
            }
        }


        /// <summary>
        /// Hides the base __fromPtr__ so the Java call and the result use this class and its type.
        /// </summary>
        [Register("__fromPtr__", "(J)Lorg/opencv/video/SparsePyrLKOpticalFlow;", "")]
        public new static unsafe SparsePyrLKOpticalFlow __fromPtr__(long addr)
        {
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(addr);
            var __rm = _members.StaticMethods.InvokeObjectMethod("__fromPtr__.(J)Lorg/opencv/video/SparsePyrLKOpticalFlow;", __args);
            return global::Java.Lang.Object.GetObject<SparsePyrLKOpticalFlow>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// With no arguments the Java factory chooses every setting; the wrapper takes over the
        /// returned local reference.
        /// </summary>
        [Register("create", "()Lorg/opencv/video/SparsePyrLKOpticalFlow;", "")]
        public static unsafe SparsePyrLKOpticalFlow Create()
        {
            var __rm = _members.StaticMethods.InvokeObjectMethod("create.()Lorg/opencv/video/SparsePyrLKOpticalFlow;", null);
            return global::Java.Lang.Object.GetObject<SparsePyrLKOpticalFlow>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Arguments fill slots in the order of the JNI signature: Size, int, TermCriteria, int,
        /// double. For example, Create(size, 3, crit, 0, 0.0001) puts size in slot 0, 3 in slot 1,
        /// crit in slot 2, 0 in slot 3 and 0.0001 in slot 4. Because maxLevel and flags are both
        /// int, swapping them at a call site still compiles but sends each value to the other Java
        /// parameter.
        /// </summary>
        [Register("create", "(Lorg/opencv/core/Size;ILorg/opencv/core/TermCriteria;ID)Lorg/opencv/video/SparsePyrLKOpticalFlow;", "")]
        public static unsafe SparsePyrLKOpticalFlow Create(global::Org.Opencv.Core.Size winSize, int maxLevel, global::Org.Opencv.Core.TermCriteria crit, int flags, double minEigThreshold)
        {
            try
            {
                JniArgumentValue* __args = stackalloc JniArgumentValue[5];
                __args[0] = new JniArgumentValue((winSize == null) ? IntPtr.Zero : ((global::Java.Lang.Object)winSize).Handle);
                // Numeric arguments are copied into their slots by value.
                __args[1] = new JniArgumentValue(maxLevel);
                __args[2] = new JniArgumentValue((crit == null) ? IntPtr.Zero : ((global::Java.Lang.Object)crit).Handle);
                __args[3] = new JniArgumentValue(flags);
                __args[4] = new JniArgumentValue(minEigThreshold);
                var __rm = _members.StaticMethods.InvokeObjectMethod("create.(Lorg/opencv/core/Size;ILorg/opencv/core/TermCriteria;ID)Lorg/opencv/video/SparsePyrLKOpticalFlow;", __args);
                return global::Java.Lang.Object.GetObject<SparsePyrLKOpticalFlow>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                // Only winSize and crit carry JNI handles, so only they must stay reachable until
                // the Java call returns.
                GC.KeepAlive(winSize);
                GC.KeepAlive(crit);
            }
        }
    }
}
