/*
 * Wraps the Java class org.opencv.ml.ParamGrid so .NET code can create grids and read or write
 * their minimum, maximum and log-step values. Each public member looks up a Java member by name
 * and JNI signature through the shared static _members table. It packs any arguments into a
 * stack-allocated JniArgumentValue array and invokes the Java method on the peer object. For the
 * reverse direction, each Get...Handler named in a Register attribute lazily builds and caches a
 * delegate. Through that delegate, Java calls reach a static n_ method, which finds the managed
 * wrapper for the Java "this" and calls the virtual member, so overrides in managed subclasses
 * take effect. Factory methods return wrappers that take ownership of the returned local
 * reference.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Org.Opencv.ML
{
    // Metadata.xml XPath class reference: path="/api/package[@name='org.opencv.ml']/class[@name='ParamGrid']"
    [global::Android.Runtime.Register("org/opencv/ml/ParamGrid", DoNotGenerateAcw=true)]
    public class ParamGrid : global::Java.Lang.Object
    {
        /// <summary>
        /// Cached callback delegates, one per overridable Java method; each stays null until its
        /// Get...Handler first runs and is then reused for every later registration.
        /// </summary>
        static Delegate cb_getNativeObjAddr;
        static Delegate cb_get_logStep;
        static Delegate cb_get_maxVal;
        static Delegate cb_get_minVal;
        static Delegate cb_set_logStep_D;
        static Delegate cb_set_maxVal_D;
        static Delegate cb_set_minVal_D;

        // Metadata.xml XPath field reference: path="/api/package[@name='org.opencv.ml']/class[@name='ParamGrid']/field[@name='nativeObj' and count(parameter)=0]"
        [Register ("nativeObj")]
        protected long NativeObj {
            get {
                // No managed copy is kept: every read goes to the Java field nativeObj, and the
                // "J" after the dot is the JNI type code for a 64-bit long.
                return _members.InstanceFields.GetInt64Value ("nativeObj.J", this);
            }
            set {
                // Writes straight into the Java field, so Java code and later reads of this
                // property see the new value at once.
                _members.InstanceFields.SetValue ("nativeObj.J", this, value);
            }
        }

        /// <summary>
        /// Exposes the handle of the Java class that _members is bound to; `new` hides the member
        /// of the same name on the base class.
        /// </summary>
        internal static new IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1911", Justification = "Cached static members are per-class and not per-generic-instantiated.")]
        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            // All instances share the one static member table, so method and field IDs looked up
            // once are reused across objects.
            get { return _members; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override IntPtr ThresholdClass {
            // Returns the same Java class handle as class_ref, tying this binding to
            // org/opencv/ml/ParamGrid.
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
        [global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
        protected override global::System.Type ThresholdType {
            // The managed counterpart of ThresholdClass: the type _members was built with, which
            // is ParamGrid.
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Binds a wrapper to an existing Java reference; transfer states whether the wrapper takes
        /// over and later releases the handle or only borrows it.
        /// </summary>
        protected ParamGrid (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='org.opencv.ml']/class[@name='ParamGrid']/constructor[@name='ParamGrid' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register (".ctor", "(J)V", "")]
        protected unsafe ParamGrid (long addr)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero Handle means a Java peer is already bound, so creating a second Java
            // object here would leave one of the two without a partner.
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (addr);
            // Allocates the Java object for GetType() rather than ParamGrid, so a managed subclass
            // gets an instance of its own Java type.
            var __r = _members.InstanceMethods.StartCreateInstance ("(J)V", GetType (), __args);
            // The handle must be set before FinishCreateInstance runs the Java constructor, so
            // that any callback made during construction can find this wrapper.
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance ("(J)V", this, __args);
        }

        static Delegate GetGetNativeObjAddrHandler ()
        {
            // Built on first request only; JNINativeWrapper.CreateDelegate wraps
            // n_GetNativeObjAddr so it can serve as the native implementation of the Java method.
            if (cb_getNativeObjAddr == null)
                cb_getNativeObjAddr = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetNativeObjAddr);
            return cb_getNativeObjAddr;
        }

        static long n_GetNativeObjAddr (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because native__this belongs to the current JNI call; the wrapper must
            // not release it.
            var __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.ML.ParamGrid> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Goes through the virtual property, so a managed override answers the Java call.
            return __this.NativeObjAddr;
        }

        public virtual unsafe long NativeObjAddr {
            // Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.ml']/class[@name='ParamGrid']/method[@name='getNativeObjAddr' and count(parameter)=0]"
            [Register ("getNativeObjAddr", "()J", "GetGetNativeObjAddrHandler")]
            get {
                // The key is the Java method name, a dot, and its JNI signature; "()J" means no
                // parameters and a long result.
                const string __id = "getNativeObjAddr.()J";
                
                // Passes null for arguments because the signature takes none.
                var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
                return __rm;
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.ml']/class[@name='ParamGrid']/method[@name='__fromPtr__' and count(parameter)=1 and parameter[1][@type='long']]"
        [Register ("__fromPtr__", "(J)Lorg/opencv/ml/ParamGrid;", "")]
        public static unsafe global::Org.Opencv.ML.ParamGrid __fromPtr__ (long addr)
        {
            // The signature takes one long and returns a ParamGrid, matching the single argument
            // packed below.
            const string __id = "__fromPtr__.(J)Lorg/opencv/ml/ParamGrid;";

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (addr);
            var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
            // TransferLocalRef hands the local reference from the call to the wrapper, which then
            // owns it; a null Java result yields null here.
            return global::Java.Lang.Object.GetObject<global::Org.Opencv.ML.ParamGrid> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.ml']/class[@name='ParamGrid']/method[@name='create' and count(parameter)=0]"
        [Register ("create", "()Lorg/opencv/ml/ParamGrid;", "")]
        public static unsafe global::Org.Opencv.ML.ParamGrid Create ()
        {
            const string __id = "create.()Lorg/opencv/ml/ParamGrid;";

            // The no-argument overload passes null arguments; any default range comes from the
            // Java side.
            var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
            return global::Java.Lang.Object.GetObject<global::Org.Opencv.ML.ParamGrid> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.ml']/class[@name='ParamGrid']/method[@name='create' and count(parameter)=3 and parameter[1][@type='double'] and parameter[2][@type='double'] and parameter[3][@type='double']]"
        [Register ("create", "(DDD)Lorg/opencv/ml/ParamGrid;", "")]
        public static unsafe global::Org.Opencv.ML.ParamGrid Create (double minVal, double maxVal, double logstep)
        {
            const string __id = "create.(DDD)Lorg/opencv/ml/ParamGrid;";

            // The three slots must follow the (DDD) order of minVal, maxVal and logstep; since all
            // are doubles, a swap would compile and pass the wrong values without error.
            JniArgumentValue* __args = stackalloc JniArgumentValue [3];
            __args [0] = new JniArgumentValue (minVal);
            __args [1] = new JniArgumentValue (maxVal);
            __args [2] = new JniArgumentValue (logstep);
            var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
            return global::Java.Lang.Object.GetObject<global::Org.Opencv.ML.ParamGrid> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        static Delegate GetGet_logStepHandler ()
        {
            if (cb_get_logStep == null)
                cb_get_logStep = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_Get_logStep);
            return cb_get_logStep;
        }

        static double n_Get_logStep (IntPtr jnienv, IntPtr native__this)
        {
            // Same lookup as in n_GetNativeObjAddr: the Java reference is borrowed, not owned.
            var __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.ML.ParamGrid> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Calls the virtual getter so a subclass can supply its own log step to Java callers.
            return __this.Get_logStep ();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.ml']/class[@name='ParamGrid']/method[@name='get_logStep' and count(parameter)=0]"
        [Register ("get_logStep", "()D", "GetGet_logStepHandler")]
        public virtual unsafe double Get_logStep ()
        {
            const string __id = "get_logStep.()D";
            
            // "()D" returns a Java double, so the double variant of the invoke method is used and
            // its value is returned unchanged.
            var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
            return __rm;
        }

        static Delegate GetGet_maxValHandler ()
        {
            // Same lazy caching as the other handlers, using the signature for a call with no
            // arguments that returns a double.
            if (cb_get_maxVal == null)
                cb_get_maxVal = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_Get_maxVal);
            return cb_get_maxVal;
        }

        static double n_Get_maxVal (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.ML.ParamGrid> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Forwards to the virtual getter so managed overrides answer Java.
            return __this.Get_maxVal ();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.ml']/class[@name='ParamGrid']/method[@name='get_maxVal' and count(parameter)=0]"
        [Register ("get_maxVal", "()D", "GetGet_maxValHandler")]
        public virtual unsafe double Get_maxVal ()
        {
            const string __id = "get_maxVal.()D";
            
            // Reads the maximum from the Java object on every call; nothing is cached on the
            // managed side.
            var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
            return __rm;
        }

        static Delegate GetGet_minValHandler ()
        {
            if (cb_get_minVal == null)
                cb_get_minVal = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_Get_minVal);
            return cb_get_minVal;
        }

        static double n_Get_minVal (IntPtr jnienv, IntPtr native__this)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.ML.ParamGrid> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Forwards to the virtual getter so managed overrides answer Java.
            return __this.Get_minVal ();
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.ml']/class[@name='ParamGrid']/method[@name='get_minVal' and count(parameter)=0]"
        [Register ("get_minVal", "()D", "GetGet_minValHandler")]
        public virtual unsafe double Get_minVal ()
        {
            const string __id = "get_minVal.()D";
            
            // Reads the minimum from the Java object on every call, just as Get_maxVal does.
            var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
            return __rm;
        }

        static Delegate GetSet_logStep_DHandler ()
        {
            // Uses the delegate type for a call that takes one double and returns nothing,
            // matching the (D)V signature.
            if (cb_set_logStep_D == null)
                cb_set_logStep_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_Set_logStep_D);
            return cb_set_logStep_D;
        }

        static void n_Set_logStep_D (IntPtr jnienv, IntPtr native__this, double logStep)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.ML.ParamGrid> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Forwards the value unchanged to the virtual setter.
            __this.Set_logStep (logStep);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.ml']/class[@name='ParamGrid']/method[@name='set_logStep' and count(parameter)=1 and parameter[1][@type='double']]"
        [Register ("set_logStep", "(D)V", "GetSet_logStep_DHandler")]
        public virtual unsafe void Set_logStep (double logStep)
        {
            const string __id = "set_logStep.(D)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (logStep);
            // A void call: its only effect is on the Java object, and nothing is read back or
            // checked here.
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        static Delegate GetSet_maxVal_DHandler ()
        {
            if (cb_set_maxVal_D == null)
                cb_set_maxVal_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_Set_maxVal_D);
            return cb_set_maxVal_D;
        }

        static void n_Set_maxVal_D (IntPtr jnienv, IntPtr native__this, double maxVal)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.ML.ParamGrid> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Forwards the value unchanged to the virtual setter.
            __this.Set_maxVal (maxVal);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.ml']/class[@name='ParamGrid']/method[@name='set_maxVal' and count(parameter)=1 and parameter[1][@type='double']]"
        [Register ("set_maxVal", "(D)V", "GetSet_maxVal_DHandler")]
        public virtual unsafe void Set_maxVal (double maxVal)
        {
            const string __id = "set_maxVal.(D)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (maxVal);
            // No ordering against minVal is enforced here; the value goes to Java as given.
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        static Delegate GetSet_minVal_DHandler ()
        {
            if (cb_set_minVal_D == null)
                cb_set_minVal_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_Set_minVal_D);
            return cb_set_minVal_D;
        }

        static void n_Set_minVal_D (IntPtr jnienv, IntPtr native__this, double minVal)
        {
            var __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.ML.ParamGrid> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Forwards the value unchanged to the virtual setter.
            __this.Set_minVal (minVal);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.ml']/class[@name='ParamGrid']/method[@name='set_minVal' and count(parameter)=1 and parameter[1][@type='double']]"
        [Register ("set_minVal", "(D)V", "GetSet_minVal_DHandler")]
        public virtual unsafe void Set_minVal (double minVal)
        {
            const string __id = "set_minVal.(D)V";

            JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            __args [0] = new JniArgumentValue (minVal);
            // The new minimum is written on the Java side only; a later Get_minVal reads it back
            // from there.
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
        }

        /// <summary>
        /// The single member table behind every call above, bound by JNI class name to
        /// org/opencv/ml/ParamGrid and to ParamGrid as the managed peer type. As a static
        /// initializer, it runs before any member can use it, wherever it sits in the file.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("org/opencv/ml/ParamGrid", typeof (ParamGrid));
    }
}
