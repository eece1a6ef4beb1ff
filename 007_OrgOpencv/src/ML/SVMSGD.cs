/*
 * Exposes the Java class org/opencv/ml/SVMSGD to .NET as a managed peer that derives from
 * StatModel, sending every property and method across JNI. Each getter or setter calls the Java
 * method named in its name-and-signature key string, looked up through the shared _members table.
 * For each one, a static n_ method and a cached delegate let Java call back into the managed
 * member when the Java object is backed by a managed subclass. Objects come from Create, Load or
 * __fromPtr__, each of which wraps a fresh Java local reference, or from the protected
 * constructors. Integer settings such as SvmsgdType and MarginType pass through as raw ints.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Opencv.ML {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.opencv.ml']/class[@name='SVMSGD']"
	[global::Android.Runtime.Register ("org/opencv/ml/SVMSGD", DoNotGenerateAcw=true)]
	public class SVMSGD : StatModel {

		/// <summary>
		/// Asgd and HardMargin share the value 1 while Sgd and SoftMargin share 0, so these
		/// constants can be told apart only by name, not by value.
		/// </summary>
		[global::Android.Runtime.Register ("ASGD")]
		public const int Asgd = 1;

		/// <summary>
		/// Register ties each constant to the Java field with the same upper-case name.
		/// </summary>
		[global::Android.Runtime.Register ("HARD_MARGIN")]
		public const int HardMargin = 1;

		[global::Android.Runtime.Register ("SGD")]
		public const int Sgd = 0;

		[global::Android.Runtime.Register ("SOFT_MARGIN")]
		public const int SoftMargin = 0;

		/// <summary>
		/// Cached delegate for the Java-to-managed getInitialStepSize callback; it stays null until
		/// GetGetInitialStepSizeHandler first runs.
		/// </summary>
		private static Delegate cb_getInitialStepSize;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the getter's Register attribute, so the runtime finds it by
		/// name when it registers native methods for a managed subclass; it builds the delegate
		/// once and returns the cached one afterwards.
		/// </summary>
		static Delegate GetGetInitialStepSizeHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_GetInitialStepSize so that a managed
			// exception thrown inside it is handled at the JNI boundary instead of unwinding
			// through Java frames.
			if (cb_getInitialStepSize == null)
				cb_getInitialStepSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetInitialStepSize);
			return cb_getInitialStepSize;
		}

		/// <summary>
		/// Java reaches this entry point when its getInitialStepSize is invoked on an object whose
		/// peer is a managed subclass; it finds that peer and reads the virtual property, so an
		/// override is honoured.
		/// </summary>
		static float n_GetInitialStepSize (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this is owned by the JNI caller; the lookup must
			// neither take over nor release that reference.
			global::Org.Opencv.ML.SVMSGD __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.ML.SVMSGD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.InitialStepSize;
		}
#pragma warning restore 0169

		/// <summary>
		/// Same lazy-delegate pattern as the getter, for the float setter callback.
		/// </summary>
		private static Delegate cb_setInitialStepSize_F;
#pragma warning disable 0169
		static Delegate GetSetInitialStepSize_FHandler ()
		{
			if (cb_setInitialStepSize_F == null)
				cb_setInitialStepSize_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetInitialStepSize_F);
			return cb_setInitialStepSize_F;
		}

		/// <summary>
		/// Receives the float Java passed and assigns it through the virtual property, which for a
		/// peer without an override sends it straight back to Java's setInitialStepSize.
		/// </summary>
		static void n_SetInitialStepSize_F (IntPtr jnienv, IntPtr native__this, float InitialStepSize)
		{
			global::Org.Opencv.ML.SVMSGD __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.ML.SVMSGD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.InitialStepSize = InitialStepSize;
		}
#pragma warning restore 0169
		/// <summary>
		/// Each access makes a JNI call and the value is not stored on the managed side, so a read
		/// reflects the Java object's current state.
		/// </summary>
		public virtual unsafe float InitialStepSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.ml']/class[@name='SVMSGD']/method[@name='getInitialStepSize' and count(parameter)=0]"
			[Register ("getInitialStepSize", "()F", "GetGetInitialStepSizeHandler")]
			get {
				// InvokeVirtualSingleMethod dispatches virtually when this object is exactly
				// SVMSGD and non-virtually for a managed subclass, so a subclass whose callback
				// reaches this getter does not loop back through Java into itself.
				return _members.InstanceMethods.InvokeVirtualSingleMethod ("getInitialStepSize.()F", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.ml']/class[@name='SVMSGD']/method[@name='setInitialStepSize' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setInitialStepSize", "(F)V", "GetSetInitialStepSize_FHandler")]
			set {
				// stackalloc gives a one-slot argument array on the stack; it lives only for this
				// call, so nothing has to be pinned or freed.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// The key joins the Java method name and its JNI signature, (F)V meaning one float
				// in and nothing out; it must match the Java declaration exactly or the method
				// lookup fails.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setInitialStepSize.(F)V", this, __args);
			}
		}


		/// <summary>
		/// Lazy callback delegate for getMarginRegularization, built on first request by its
		/// handler and reused after that.
		/// </summary>
		private static Delegate cb_getMarginRegularization;
#pragma warning disable 0169
		static Delegate GetGetMarginRegularizationHandler ()
		{
			if (cb_getMarginRegularization == null)
				cb_getMarginRegularization = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetMarginRegularization);
			return cb_getMarginRegularization;
		}

		static float n_GetMarginRegularization (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Opencv.ML.SVMSGD __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.ML.SVMSGD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MarginRegularization;
		}
#pragma warning restore 0169

		private static Delegate cb_setMarginRegularization_F;
#pragma warning disable 0169
		static Delegate GetSetMarginRegularization_FHandler ()
		{
			if (cb_setMarginRegularization_F == null)
				cb_setMarginRegularization_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetMarginRegularization_F);
			return cb_setMarginRegularization_F;
		}

		/// <summary>
		/// Java's float argument arrives unchanged and is written through the managed property,
		/// which keeps any override in the path.
		/// </summary>
		static void n_SetMarginRegularization_F (IntPtr jnienv, IntPtr native__this, float marginRegularization)
		{
			global::Org.Opencv.ML.SVMSGD __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.ML.SVMSGD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MarginRegularization = marginRegularization;
		}
#pragma warning restore 0169
		/// <summary>
		/// Float regularisation setting held by the Java object; the getter and the setter each
		/// cost one JNI round trip.
		/// </summary>
		public virtual unsafe float MarginRegularization {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.ml']/class[@name='SVMSGD']/method[@name='getMarginRegularization' and count(parameter)=0]"
			[Register ("getMarginRegularization", "()F", "GetGetMarginRegularizationHandler")]
			get {
				// ()F means no arguments and a float result.
				return _members.InstanceMethods.InvokeVirtualSingleMethod ("getMarginRegularization.()F", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.ml']/class[@name='SVMSGD']/method[@name='setMarginRegularization' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setMarginRegularization", "(F)V", "GetSetMarginRegularization_FHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setMarginRegularization.(F)V", this, __args);
			}
		}


		/// <summary>
		/// Callbacks for the int-typed margin setting use the _PP_I and _PPI_V marshal shapes: the
		/// env and object pointers plus an int result or an int argument.
		/// </summary>
		private static Delegate cb_getMarginType;
#pragma warning disable 0169
		static Delegate GetGetMarginTypeHandler ()
		{
			if (cb_getMarginType == null)
				cb_getMarginType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMarginType);
			return cb_getMarginType;
		}

		static int n_GetMarginType (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Opencv.ML.SVMSGD __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.ML.SVMSGD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.MarginType;
		}
#pragma warning restore 0169

		private static Delegate cb_setMarginType_I;
#pragma warning disable 0169
		static Delegate GetSetMarginType_IHandler ()
		{
			if (cb_setMarginType_I == null)
				cb_setMarginType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMarginType_I);
			return cb_setMarginType_I;
		}

		static void n_SetMarginType_I (IntPtr jnienv, IntPtr native__this, int marginType)
		{
			global::Org.Opencv.ML.SVMSGD __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.ML.SVMSGD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MarginType = marginType;
		}
#pragma warning restore 0169
		/// <summary>
		/// Any int is passed to Java unchanged; nothing here compares it with HardMargin (1) or
		/// SoftMargin (0).
		/// </summary>
		public virtual unsafe int MarginType {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.ml']/class[@name='SVMSGD']/method[@name='getMarginType' and count(parameter)=0]"
			[Register ("getMarginType", "()I", "GetGetMarginTypeHandler")]
			get {
				// InvokeVirtualInt32Method maps the JNI int result directly to a C# int.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getMarginType.()I", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.ml']/class[@name='SVMSGD']/method[@name='setMarginType' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setMarginType", "(I)V", "GetSetMarginType_IHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setMarginType.(I)V", this, __args);
			}
		}


		/// <summary>
		/// Only a getter is registered for Shift, so this class has no setter delegate for it.
		/// </summary>
		private static Delegate cb_getShift;
#pragma warning disable 0169
		static Delegate GetGetShiftHandler ()
		{
			if (cb_getShift == null)
				cb_getShift = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetShift);
			return cb_getShift;
		}

		static float n_GetShift (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Opencv.ML.SVMSGD __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.ML.SVMSGD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Shift;
		}
#pragma warning restore 0169
		/// <summary>
		/// Read-only from .NET; each read asks Java for the current float.
		/// </summary>
		public virtual unsafe float Shift {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.ml']/class[@name='SVMSGD']/method[@name='getShift' and count(parameter)=0]"
			[Register ("getShift", "()F", "GetGetShiftHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualSingleMethod ("getShift.()F", this, null);
			}
		}


		private static Delegate cb_getStepDecreasingPower;
#pragma warning disable 0169
		static Delegate GetGetStepDecreasingPowerHandler ()
		{
			if (cb_getStepDecreasingPower == null)
				cb_getStepDecreasingPower = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_F) n_GetStepDecreasingPower);
			return cb_getStepDecreasingPower;
		}

		/// <summary>
		/// Forwards a Java-side read to the virtual StepDecreasingPower property of the managed
		/// peer.
		/// </summary>
		static float n_GetStepDecreasingPower (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Opencv.ML.SVMSGD __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.ML.SVMSGD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.StepDecreasingPower;
		}
#pragma warning restore 0169

		private static Delegate cb_setStepDecreasingPower_F;
#pragma warning disable 0169
		static Delegate GetSetStepDecreasingPower_FHandler ()
		{
			if (cb_setStepDecreasingPower_F == null)
				cb_setStepDecreasingPower_F = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPF_V) n_SetStepDecreasingPower_F);
			return cb_setStepDecreasingPower_F;
		}

		static void n_SetStepDecreasingPower_F (IntPtr jnienv, IntPtr native__this, float stepDecreasingPower)
		{
			global::Org.Opencv.ML.SVMSGD __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.ML.SVMSGD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StepDecreasingPower = stepDecreasingPower;
		}
#pragma warning restore 0169
		/// <summary>
		/// Float setting read and written through getStepDecreasingPower and setStepDecreasingPower
		/// with no managed caching.
		/// </summary>
		public virtual unsafe float StepDecreasingPower {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.ml']/class[@name='SVMSGD']/method[@name='getStepDecreasingPower' and count(parameter)=0]"
			[Register ("getStepDecreasingPower", "()F", "GetGetStepDecreasingPowerHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualSingleMethod ("getStepDecreasingPower.()F", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.ml']/class[@name='SVMSGD']/method[@name='setStepDecreasingPower' and count(parameter)=1 and parameter[1][@type='float']]"
			[Register ("setStepDecreasingPower", "(F)V", "GetSetStepDecreasingPower_FHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setStepDecreasingPower.(F)V", this, __args);
			}
		}


		/// <summary>
		/// Callback delegates for the int SvmsgdType setting follow the same _PP_I and _PPI_V
		/// shapes as MarginType.
		/// </summary>
		private static Delegate cb_getSvmsgdType;
#pragma warning disable 0169
		static Delegate GetGetSvmsgdTypeHandler ()
		{
			if (cb_getSvmsgdType == null)
				cb_getSvmsgdType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSvmsgdType);
			return cb_getSvmsgdType;
		}

		static int n_GetSvmsgdType (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Opencv.ML.SVMSGD __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.ML.SVMSGD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SvmsgdType;
		}
#pragma warning restore 0169

		private static Delegate cb_setSvmsgdType_I;
#pragma warning disable 0169
		static Delegate GetSetSvmsgdType_IHandler ()
		{
			if (cb_setSvmsgdType_I == null)
				cb_setSvmsgdType_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetSvmsgdType_I);
			return cb_setSvmsgdType_I;
		}

		static void n_SetSvmsgdType_I (IntPtr jnienv, IntPtr native__this, int svmsgdType)
		{
			global::Org.Opencv.ML.SVMSGD __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.ML.SVMSGD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SvmsgdType = svmsgdType;
		}
#pragma warning restore 0169
		/// <summary>
		/// Raw int passed both ways; among the constants above Sgd is 0 and Asgd is 1, and nothing
		/// here rejects other values.
		/// </summary>
		public virtual unsafe int SvmsgdType {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.ml']/class[@name='SVMSGD']/method[@name='getSvmsgdType' and count(parameter)=0]"
			[Register ("getSvmsgdType", "()I", "GetGetSvmsgdTypeHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getSvmsgdType.()I", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.ml']/class[@name='SVMSGD']/method[@name='setSvmsgdType' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setSvmsgdType", "(I)V", "GetSetSvmsgdType_IHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setSvmsgdType.(I)V", this, __args);
			}
		}


		/// <summary>
		/// TermCriteria callbacks carry object references, so they use the _PP_L and _PPL_V shapes,
		/// where L is a JNI reference handle.
		/// </summary>
		private static Delegate cb_getTermCriteria;
#pragma warning disable 0169
		static Delegate GetGetTermCriteriaHandler ()
		{
			if (cb_getTermCriteria == null)
				cb_getTermCriteria = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTermCriteria);
			return cb_getTermCriteria;
		}

		/// <summary>
		/// JNIEnv.ToLocalJniHandle creates a new local reference, so Java receives a reference that
		/// it owns rather than one tied to the managed wrapper.
		/// </summary>
		static IntPtr n_GetTermCriteria (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Opencv.ML.SVMSGD __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.ML.SVMSGD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.TermCriteria);
		}
#pragma warning restore 0169

		private static Delegate cb_setTermCriteria_Lorg_opencv_core_TermCriteria_;
#pragma warning disable 0169
		static Delegate GetSetTermCriteria_Lorg_opencv_core_TermCriteria_Handler ()
		{
			if (cb_setTermCriteria_Lorg_opencv_core_TermCriteria_ == null)
				cb_setTermCriteria_Lorg_opencv_core_TermCriteria_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_SetTermCriteria_Lorg_opencv_core_TermCriteria_);
			return cb_setTermCriteria_Lorg_opencv_core_TermCriteria_;
		}

		static void n_SetTermCriteria_Lorg_opencv_core_TermCriteria_ (IntPtr jnienv, IntPtr native__this, IntPtr native_val)
		{
			global::Org.Opencv.ML.SVMSGD __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.ML.SVMSGD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming argument is wrapped with DoNotTransfer because its local reference
			// belongs to the caller's JNI frame.
			global::Org.Opencv.Core.TermCriteria val = global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.TermCriteria> (native_val, JniHandleOwnership.DoNotTransfer);
			__this.TermCriteria = val;
		}
#pragma warning restore 0169
		/// <summary>
		/// Object-valued setting; each get builds a managed wrapper around the reference Java
		/// returns.
		/// </summary>
		public virtual unsafe global::Org.Opencv.Core.TermCriteria TermCriteria {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.ml']/class[@name='SVMSGD']/method[@name='getTermCriteria' and count(parameter)=0]"
			[Register ("getTermCriteria", "()Lorg/opencv/core/TermCriteria;", "GetGetTermCriteriaHandler")]
			get {
				// TransferLocalRef hands the returned local reference to the wrapper, which then
				// becomes responsible for releasing it.
				return global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.TermCriteria> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getTermCriteria.()Lorg/opencv/core/TermCriteria;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.ml']/class[@name='SVMSGD']/method[@name='setTermCriteria' and count(parameter)=1 and parameter[1][@type='org.opencv.core.TermCriteria']]"
			[Register ("setTermCriteria", "(Lorg/opencv/core/TermCriteria;)V", "GetSetTermCriteria_Lorg_opencv_core_TermCriteria_Handler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is sent as IntPtr.Zero, which Java sees as null; otherwise the
					// peer's own handle is passed.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setTermCriteria.(Lorg/opencv/core/TermCriteria;)V", this, __args);
				} finally {
					// KeepAlive keeps value reachable until the Java call returns, so its
					// finalizer cannot release the handle while Java is still using it.
					GC.KeepAlive (value);
				}
			}
		}


		private static Delegate cb_getWeights;
#pragma warning disable 0169
		static Delegate GetGetWeightsHandler ()
		{
			if (cb_getWeights == null)
				cb_getWeights = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetWeights);
			return cb_getWeights;
		}

		/// <summary>
		/// Hands Java a fresh local reference to the Mat from the managed property.
		/// </summary>
		static IntPtr n_GetWeights (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Opencv.ML.SVMSGD __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.ML.SVMSGD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Weights);
		}
#pragma warning restore 0169
		/// <summary>
		/// Read-only Mat; each read issues a new JNI call and returns a wrapper for whatever object
		/// Java hands back.
		/// </summary>
		public virtual unsafe global::Org.Opencv.Core.Mat Weights {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.ml']/class[@name='SVMSGD']/method[@name='getWeights' and count(parameter)=0]"
			[Register ("getWeights", "()Lorg/opencv/core/Mat;", "GetGetWeightsHandler")]
			get {
				// The signature ()Lorg/opencv/core/Mat; names the full Java class of the result,
				// and the reference is adopted with TransferLocalRef, as in the TermCriteria
				// getter.
				return global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.Mat> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getWeights.()Lorg/opencv/core/Mat;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.ml']/class[@name='SVMSGD']/method[@name='__fromPtr__' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("__fromPtr__", "(J)Lorg/opencv/ml/SVMSGD;", "")]
		public static unsafe global::Org.Opencv.ML.SVMSGD __fromPtr__ (long addr)
		{
			// The long passes through unchanged as the single J argument of the Java static
			// method, which returns the SVMSGD object.
			const string __id = "__fromPtr__.(J)Lorg/opencv/ml/SVMSGD;";
			// The finally block is empty because a long needs no JNI reference to release.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (addr);
				// StaticMethods calls the Java static method without a receiver, and the managed
				// wrapper adopts the local reference of the result.
				return global::Java.Lang.Object.GetObject<global::Org.Opencv.ML.SVMSGD> (_members.StaticMethods.InvokeObjectMethod (__id, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.ml']/class[@name='SVMSGD']/method[@name='create' and count(parameter)=0]"
		[Register ("create", "()Lorg/opencv/ml/SVMSGD;", "")]
		public static unsafe global::Org.Opencv.ML.SVMSGD Create ()
		{
			// Factory with no arguments; the returned Java object is wrapped and owned by the new
			// managed peer.
			const string __id = "create.()Lorg/opencv/ml/SVMSGD;";
			try {
				return global::Java.Lang.Object.GetObject<global::Org.Opencv.ML.SVMSGD> (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.ml']/class[@name='SVMSGD']/method[@name='load' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("load", "(Ljava/lang/String;)Lorg/opencv/ml/SVMSGD;", "")]
		public static unsafe global::Org.Opencv.ML.SVMSGD Load (string filepath)
		{
			const string __id = "load.(Ljava/lang/String;)Lorg/opencv/ml/SVMSGD;";
			// The path becomes a Java string local reference before the try, and the finally
			// deletes it whether the call returns or throws, so repeated loads do not fill the
			// local reference table.
			IntPtr native_filepath = JNIEnv.NewString (filepath);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_filepath);
				// __rm holds the returned object reference; only its Handle is used, and ownership
				// passes to the wrapper.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Opencv.ML.SVMSGD> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_filepath);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.ml']/class[@name='SVMSGD']/method[@name='load' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[Register ("load", "(Ljava/lang/String;Ljava/lang/String;)Lorg/opencv/ml/SVMSGD;", "")]
		public static unsafe global::Org.Opencv.ML.SVMSGD Load (string filepath, string nodeName)
		{
			// Two-string overload: both strings get local references, and the finally deletes
			// both.
			const string __id = "load.(Ljava/lang/String;Ljava/lang/String;)Lorg/opencv/ml/SVMSGD;";
			IntPtr native_filepath = JNIEnv.NewString (filepath);
			IntPtr native_nodeName = JNIEnv.NewString (nodeName);
			try {
				// Argument slots follow the Java parameter order: the file path first, the node
				// name second.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_filepath);
				__args [1] = new JniArgumentValue (native_nodeName);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Opencv.ML.SVMSGD> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_filepath);
				JNIEnv.DeleteLocalRef (native_nodeName);
			}
		}

		/// <summary>
		/// Callback delegate for the parameterless setOptimalParameters, using the _PP_V shape: env
		/// and object pointers, no result.
		/// </summary>
		private static Delegate cb_setOptimalParameters;
#pragma warning disable 0169
		static Delegate GetSetOptimalParametersHandler ()
		{
			if (cb_setOptimalParameters == null)
				cb_setOptimalParameters = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetOptimalParameters);
			return cb_setOptimalParameters;
		}

		/// <summary>
		/// Java calls this when setOptimalParameters runs on a managed-subclass peer; it forwards
		/// to the virtual method so that an override takes part.
		/// </summary>
		static void n_SetOptimalParameters (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Opencv.ML.SVMSGD __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.ML.SVMSGD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetOptimalParameters ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.ml']/class[@name='SVMSGD']/method[@name='setOptimalParameters' and count(parameter)=0]"
		[Register ("setOptimalParameters", "()V", "GetSetOptimalParametersHandler")]
		public virtual unsafe void SetOptimalParameters ()
		{
			// The argument pointer passed below is null because ()V takes no parameters.
			const string __id = "setOptimalParameters.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// The two-int overload registers its own delegate, so Java's setOptimalParameters(int,int)
		/// is a separate callback from the parameterless one.
		/// </summary>
		private static Delegate cb_setOptimalParameters_II;
#pragma warning disable 0169
		static Delegate GetSetOptimalParameters_IIHandler ()
		{
			if (cb_setOptimalParameters_II == null)
				cb_setOptimalParameters_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_V) n_SetOptimalParameters_II);
			return cb_setOptimalParameters_II;
		}

		/// <summary>
		/// Both ints arrive in Java's order and are handed to the managed overload unchanged.
		/// </summary>
		static void n_SetOptimalParameters_II (IntPtr jnienv, IntPtr native__this, int svmsgdType, int marginType)
		{
			global::Org.Opencv.ML.SVMSGD __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.ML.SVMSGD> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetOptimalParameters (svmsgdType, marginType);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.ml']/class[@name='SVMSGD']/method[@name='setOptimalParameters' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("setOptimalParameters", "(II)V", "GetSetOptimalParameters_IIHandler")]
		public virtual unsafe void SetOptimalParameters (int svmsgdType, int marginType)
		{
			const string __id = "setOptimalParameters.(II)V";
			try {
				// Slot 0 is svmsgdType and slot 1 is marginType, matching (II)V; for example Asgd
				// with SoftMargin becomes the arguments 1 and 0, and since both constant pairs use
				// 0 and 1, swapped values would still be accepted.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (svmsgdType);
				__args [1] = new JniArgumentValue (marginType);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Shared JNI lookup table for org/opencv/ml/SVMSGD: every property, method and constructor
		/// above finds its Java member through it by the name-and-signature key, and it is created
		/// once, when the class is first used.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/opencv/ml/SVMSGD", typeof (SVMSGD));
		/// <summary>
		/// Handle of the Java class object, for other code in this assembly that needs the class
		/// reference directly.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns this class's table, so calls made through the base class resolve against
			// SVMSGD rather than StatModel.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// ThresholdClass and ThresholdType give the base Java.Lang.Object the Java class and
			// managed type that mark the boundary between this binding and a managed subclass.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether this peer takes over that
		/// reference and later releases it.
		/// </summary>
		protected SVMSGD (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "(J)V", "")]
		protected unsafe SVMSGD (long addr)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java object exists, for example when Java
			// created it and the runtime is building its managed peer, so no second Java object is
			// made.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (addr);
			// StartCreateInstance uses GetType() rather than typeof(SVMSGD), so a managed subclass
			// gets its own Java class instantiated with the (J)V constructor.
			var __r = _members.InstanceMethods.StartCreateInstance ("(J)V", GetType (), __args);
			// The handle must be stored before FinishCreateInstance, which runs the Java
			// constructor against this object and needs its reference.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(J)V", this, __args);
		}
	}
}
