/*
 * Exposes a Java FAST feature detector class to .NET for Android through JNI. Static factories
 * call Java static methods and wrap the returned local reference as a managed peer. The properties
 * forward each get and set to the Java instance's virtual methods, looked up by name and JNI
 * signature. The cb_ fields, Get…Handler methods and n_ methods handle the reverse direction: when
 * Java calls one of these methods on a managed subclass, the handler's delegate finds the managed
 * peer and runs the same property. All members share the one static _members table that caches the
 * Java class and its method IDs.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Org.Opencv.Features2d
{
    /// <summary>
    /// Wrapping class of the Java <c>org.opencv.features2d.FastFeatureDetector</c> class.
    /// <para>
    /// <b>DetectorType</b>
    /// A detector type value: <c>TYPE_5_8</c>, <c>TYPE_7_12</c>, <c>TYPE_9_16</c>
    /// </para>
    /// <para>
    /// <b>ParamName</b>
    /// A detector parameter name: <c>FAST_N</c>
    /// </para>
    /// </summary>
    [global::Android.Runtime.Register("org/opencv/features2d/FastFeatureDetector", DoNotGenerateAcw = true)]
    public class FastFeatureDetector : Feature2D
    {
        /// <summary>
        /// Single cache of the Java class and its method IDs; each lookup is keyed by a
        /// "name.signature" string, so every __id below must match the Java method's JNI signature
        /// exactly or the lookup fails at run time.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers("org/opencv/features2d/FastFeatureDetector", typeof(FastFeatureDetector));

        /// <summary>
        /// Raw handle of the Java class, taken from the cached peer type; `new` hides the inherited
        /// member of the same name so code using this type gets this class rather than the base
        /// class.
        /// </summary>
        internal new static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, reports this binding's own Java class and managed type to
        /// the Java.Lang.Object base machinery rather than the base class's.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Used by the runtime to wrap a Java object that already exists; transfer tells the
        /// wrapper whether it takes over ownership of javaReference.
        /// </summary>
        protected FastFeatureDetector(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Builds a new Java object through its (J)V constructor, passing addr unchanged; the base
        /// call gets IntPtr.Zero so the base creates no Java object itself.
        /// </summary>
        [Register(".ctor", "(J)V", "")]
        protected unsafe FastFeatureDetector(long addr)
                : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A handle is already set when the Java side is constructing this managed peer;
            // returning here keeps a second Java object from being created.
            if (Handle != IntPtr.Zero)
                return;

            // One JNI argument slot on the stack; it only needs to live until FinishCreateInstance
            // returns.
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(addr);
            // Start allocates the Java object and SetHandle adopts its local reference; only then
            // does Finish run the Java constructor with the same arguments, so the three calls
            // must stay in this order.
            var __r = _members.InstanceMethods.StartCreateInstance("(J)V", GetType(), __args);
            SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance("(J)V", this, __args);
        }

        public virtual unsafe bool NonmaxSuppression
        {
            [global::Android.Runtime.Register("getNonmaxSuppression", "()Z", "GetGetNonmaxSuppressionHandler")]
            get
            {
                const string __id = "getNonmaxSuppression.()Z";

                // The getter takes no arguments, so null is passed instead of an argument buffer.
                return _members.InstanceMethods.InvokeVirtualBooleanMethod(__id, this, null);
            }
            [global::Android.Runtime.Register("setNonmaxSuppression", "(Z)V", "GetSetNonmaxSuppression_ZHandler")]
            set
            {
                const string __id = "setNonmaxSuppression.(Z)V";

                // The new value is packed into a single stack slot that matches the (Z)V
                // signature.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
        }

        public virtual unsafe int Threshold
        {
            [global::Android.Runtime.Register("getThreshold", "()I", "GetGetThresholdHandler")]
            get
            {
                const string __id = "getThreshold.()I";

                return _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
            }
            [global::Android.Runtime.Register("setThreshold", "(I)V", "GetSetThreshold_IHandler")]
            set
            {
                const string __id = "setThreshold.(I)V";

                // The int is passed as the single argument of setThreshold, matching (I)V.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
        }

        public virtual unsafe int Type
        {
            [global::Android.Runtime.Register("getType", "()I", "GetGetTypeHandler")]
            get
            {
                const string __id = "getType.()I";

                return _members.InstanceMethods.InvokeVirtualInt32Method(__id, this, null);
            }
            [global::Android.Runtime.Register("setType", "(I)V", "GetSetType_IHandler")]
            set
            {
                const string __id = "setType.(I)V";

                // The value is passed to setType as is; the class summary lists TYPE_5_8,
                // TYPE_7_12 and TYPE_9_16 (Type58 = 0, Type712 = 1, Type916 = 2) as the detector
                // types.
                JniArgumentValue* __args = stackalloc JniArgumentValue[1];
                __args[0] = new JniArgumentValue(value);
                _members.InstanceMethods.InvokeVirtualVoidMethod(__id, this, __args);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='org.opencv.features2d']/class[@name='FastFeatureDetector']/field[@name='FAST_N']"
        [Register("FAST_N")]
        public const int FastN = 10002;

        // Metadata.xml XPath field reference: path="/api/package[@name='org.opencv.features2d']/class[@name='FastFeatureDetector']/field[@name='TYPE_5_8']"
        [Register("TYPE_5_8")]
        public const int Type58 = 0;

        // Metadata.xml XPath field reference: path="/api/package[@name='org.opencv.features2d']/class[@name='FastFeatureDetector']/field[@name='TYPE_7_12']"
        [Register("TYPE_7_12")]
        public const int Type712 = 1;

        // Metadata.xml XPath field reference: path="/api/package[@name='org.opencv.features2d']/class[@name='FastFeatureDetector']/field[@name='TYPE_9_16']"
        [Register("TYPE_9_16")]
        public const int Type916 = 2;

        // Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.features2d']/class[@name='FastFeatureDetector']/method[@name='__fromPtr__' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register("__fromPtr__", "(J)Lorg/opencv/features2d/FastFeatureDetector;", "")]
        public static unsafe FastFeatureDetector __fromPtr__(long addr)
        {
            // Passes addr unchanged to the Java static __fromPtr__ and wraps the Java object it
            // returns.
            const string __id = "__fromPtr__.(J)Lorg/opencv/features2d/FastFeatureDetector;";
            JniArgumentValue* __args = stackalloc JniArgumentValue[1];
            __args[0] = new JniArgumentValue(addr);
            var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
            // TransferLocalRef hands the returned JNI local reference to the wrapper, which
            // becomes responsible for it.
            return Java.Lang.Object.GetObject<Org.Opencv.Features2d.FastFeatureDetector>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.features2d']/class[@name='FastFeatureDetector']/method[@name='create' and count(parameter)=0]"
        [Register("create", "()Lorg/opencv/features2d/FastFeatureDetector;", "")]
        public static unsafe FastFeatureDetector Create()
        {
            const string __id = "create.()Lorg/opencv/features2d/FastFeatureDetector;";
            
            // Calls the no-argument Java factory, so no argument buffer is passed.
            var __rm = _members.StaticMethods.InvokeObjectMethod(__id, null);
            return Java.Lang.Object.GetObject<Org.Opencv.Features2d.FastFeatureDetector>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.features2d']/class[@name='FastFeatureDetector']/method[@name='create' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='boolean'] and parameter[3][@type='int']]"
        [Register("create", "(IZI)Lorg/opencv/features2d/FastFeatureDetector;", "")]
        public static unsafe FastFeatureDetector Create(int threshold, bool nonmaxSuppression, int type)
        {
            const string __id = "create.(IZI)Lorg/opencv/features2d/FastFeatureDetector;";
            
            // Slot order must follow (IZI): for example, Create(10, true, Type916) sends 10, true
            // and 2 in slots 0, 1 and 2.
            JniArgumentValue* __args = stackalloc JniArgumentValue[3];
            __args[0] = new JniArgumentValue(threshold);
            __args[1] = new JniArgumentValue(nonmaxSuppression);
            __args[2] = new JniArgumentValue(type);
            var __rm = _members.StaticMethods.InvokeObjectMethod(__id, __args);
            return Java.Lang.Object.GetObject<Org.Opencv.Features2d.FastFeatureDetector>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Cached callback delegate for getNonmaxSuppression; it stays null until the runtime first
        /// asks for the handler.
        /// </summary>
        static Delegate cb_getNonmaxSuppression;
#pragma warning disable 0169
        /// <summary>
        /// Named in the getter's Register attribute; builds the delegate on first request and
        /// returns the same instance on every later call.
        /// </summary>
        static Delegate GetGetNonmaxSuppressionHandler()
        {
            if (cb_getNonmaxSuppression == null)
                cb_getNonmaxSuppression = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_Z)n_GetNonmaxSuppression);
            return cb_getNonmaxSuppression;
        }

        /// <summary>
        /// Called from Java with the JNI environment and the Java object; DoNotTransfer leaves that
        /// reference with the caller, and reading the property runs any managed override.
        /// </summary>
        static bool n_GetNonmaxSuppression(IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<FastFeatureDetector>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).NonmaxSuppression;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached callback delegate for setNonmaxSuppression, created lazily by the handler below.
        /// </summary>
        static Delegate cb_setNonmaxSuppression_Z;
#pragma warning disable 0169
        static Delegate GetSetNonmaxSuppression_ZHandler()
        {
            if (cb_setNonmaxSuppression_Z == null)
                cb_setNonmaxSuppression_Z = JNINativeWrapper.CreateDelegate((_JniMarshal_PPZ_V)n_SetNonmaxSuppression_Z);
            return cb_setNonmaxSuppression_Z;
        }

        /// <summary>
        /// Finds the managed peer of the Java object and assigns f through the property setter, so
        /// an override in a subclass takes effect.
        /// </summary>
        static void n_SetNonmaxSuppression_Z(IntPtr jnienv, IntPtr native__this, bool f)
        {
            Java.Lang.Object.GetObject<FastFeatureDetector>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).NonmaxSuppression = f;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached callback delegate for getThreshold.
        /// </summary>
        static Delegate cb_getThreshold;
#pragma warning disable 0169
        static Delegate GetGetThresholdHandler()
        {
            if (cb_getThreshold == null)
                cb_getThreshold = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetThreshold);
            return cb_getThreshold;
        }

        /// <summary>
        /// Returns the Threshold of the managed peer of native__this; the reference is borrowed,
        /// not owned.
        /// </summary>
        static int n_GetThreshold(IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<FastFeatureDetector>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Threshold;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached callback delegate for setThreshold.
        /// </summary>
        static Delegate cb_setThreshold_I;
#pragma warning disable 0169
        static Delegate GetSetThreshold_IHandler()
        {
            if (cb_setThreshold_I == null)
                cb_setThreshold_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_SetThreshold_I);
            return cb_setThreshold_I;
        }

        /// <summary>
        /// Stores the threshold received from Java through the managed Threshold setter.
        /// </summary>
        static void n_SetThreshold_I(IntPtr jnienv, IntPtr native__this, int threshold)
        {
            Java.Lang.Object.GetObject<FastFeatureDetector>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Threshold = threshold;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached callback delegate for getType.
        /// </summary>
        static Delegate cb_getType;
#pragma warning disable 0169
        static Delegate GetGetTypeHandler()
        {
            if (cb_getType == null)
                cb_getType = JNINativeWrapper.CreateDelegate((_JniMarshal_PP_I)n_GetType);
            return cb_getType;
        }

        /// <summary>
        /// Returns the managed peer's Type, so an override in a subclass answers Java's getType
        /// call.
        /// </summary>
        static int n_GetType(IntPtr jnienv, IntPtr native__this)
        {
            return Java.Lang.Object.GetObject<FastFeatureDetector>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Type;
        }
#pragma warning restore 0169

        /// <summary>
        /// Cached callback delegate for setType.
        /// </summary>
        static Delegate cb_setType_I;
#pragma warning disable 0169
        static Delegate GetSetType_IHandler()
        {
            if (cb_setType_I == null)
                cb_setType_I = JNINativeWrapper.CreateDelegate((_JniMarshal_PPI_V)n_SetType_I);
            return cb_setType_I;
        }

        /// <summary>
        /// Passes the detector type from Java to the managed Type setter without checking its
        /// range.
        /// </summary>
        static void n_SetType_I(IntPtr jnienv, IntPtr native__this, int type)
        {
            Java.Lang.Object.GetObject<FastFeatureDetector>(jnienv, native__this, JniHandleOwnership.DoNotTransfer).Type = type;
        }
#pragma warning restore 0169
    }
}
