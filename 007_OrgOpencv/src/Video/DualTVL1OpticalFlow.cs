/*
 * Exposes a Java optical-flow object to managed code through JNI. Each property getter and setter
 * forwards to a Java instance method, looked up by name and signature through the shared _members
 * table, and the static Create overloads and __fromPtr__ call Java static factories and wrap the
 * reference they return. For each accessor, a cb_ field caches a delegate built by the
 * Get...Handler method named in its Register attribute. That delegate points to an n_ method Java
 * can call back into, which finds the managed wrapper and reads or writes the virtual property, so
 * a managed subclass override runs. The long-address constructor creates a fresh Java instance and
 * binds it to this wrapper, while the IntPtr constructor wraps a reference that already exists.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Opencv.Video {

	// Metadata.xml XPath class reference: path="/api/package[@name='org.opencv.video']/class[@name='DualTVL1OpticalFlow']"
	[global::Android.Runtime.Register ("org/opencv/video/DualTVL1OpticalFlow", DoNotGenerateAcw=true)]
	public class DualTVL1OpticalFlow : global::Org.Opencv.Video.DenseOpticalFlow {

		/// <summary>
		/// Hides the base class's class_ref with the JNI class handle for
		/// org/opencv/video/DualTVL1OpticalFlow, so code in this type that needs the raw class
		/// reference gets this class rather than DenseOpticalFlow.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				// Depends on _members, which is a static readonly field and so is initialized
				// before any static member of this class runs, even though it is declared at the
				// end.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returning this type's own _members makes every Invoke call below resolve method
			// names and signatures against this Java class instead of the base class's table.
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Same JNI class handle as class_ref; the Java.Lang.Object runtime checks it together
			// with ThresholdType when it handles instances of managed subclasses.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// The managed type registered in _members, which is DualTVL1OpticalFlow itself.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists; transfer tells the base whether this wrapper
		/// takes over that reference and must release it, or only borrows it.
		/// </summary>
		protected DualTVL1OpticalFlow (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		/// <summary>
		/// The Register entry records the Java constructor signature (J)V, one long argument and a
		/// void return, so the runtime can match a Java-side constructor call to this one.
		/// </summary>
		[global::Android.Runtime.Register(".ctor", "(J)V", "")]
		protected unsafe DualTVL1OpticalFlow (long addr) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base received IntPtr.Zero, so a non-zero Handle here means the runtime already
			// bound a Java object to this wrapper; creating a second one would replace it, so
			// construction stops.
			if (Handle != IntPtr.Zero)
				return;

			// One slot is enough because the signature takes a single long; stackalloc keeps the
			// array alive on the stack across both creation calls below.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (addr);
			// Passing the runtime type lets StartCreateInstance create the Java peer of a managed
			// subclass when this is one, rather than always a plain DualTVL1OpticalFlow.
			var __r = _members.InstanceMethods.StartCreateInstance ("(J)V", this.GetType (), __args);
			// TransferLocalRef hands the returned local reference to the wrapper, which owns it
			// from here on; the handle must be set before FinishCreateInstance, which works on
			// this bound object.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor with the same (J)V signature and argument array that
			// StartCreateInstance used; the two calls must agree or the constructor lookup fails.
			_members.InstanceMethods.FinishCreateInstance ("(J)V", this, __args);
		}

		/// <summary>
		/// Cached callback delegate for getEpsilon; stays null until GetGetEpsilonHandler first
		/// runs, then keeps the one instance for the life of the process.
		/// </summary>
		static Delegate cb_getEpsilon;
		/// <summary>
		/// Named as the third Register argument on the Epsilon getter, so the runtime calls it when
		/// it needs a native callback for a managed override; every call after the first returns
		/// the same cached delegate.
		/// </summary>
		static Delegate GetGetEpsilonHandler ()
		{
			// Builds the delegate only on the first call; JNINativeWrapper.CreateDelegate wraps
			// n_GetEpsilon so a managed exception raised inside it is reported back through JNI
			// rather than escaping into native code.
			if (cb_getEpsilon == null)
				cb_getEpsilon = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetEpsilon);
			return cb_getEpsilon;
		}

		/// <summary>
		/// Entry point Java calls with the JNI environment and its own this reference; the double
		/// return matches the ()D signature.
		/// </summary>
		static double n_GetEpsilon (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because native__this belongs to the JNI call frame and must not be
			// released by the wrapper; the ! asserts that a wrapper is found.
			global::Org.Opencv.Video.DualTVL1OpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.DualTVL1OpticalFlow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reading through the virtual property means a managed subclass override of Epsilon
			// answers the Java call instead of the forwarding getter below.
			return __this.Epsilon;
		}

		/// <summary>
		/// Cached callback delegate for setEpsilon; the _D suffix matches the single double in the
		/// (D)V signature.
		/// </summary>
		static Delegate cb_setEpsilon_D;
		/// <summary>
		/// Named in the Register attribute on the Epsilon setter; same create-once, return-cached
		/// pattern as the getter's handler.
		/// </summary>
		static Delegate GetSetEpsilon_DHandler ()
		{
			if (cb_setEpsilon_D == null)
				cb_setEpsilon_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetEpsilon_D);
			return cb_setEpsilon_D;
		}

		/// <summary>
		/// val arrives already converted from the Java double.
		/// </summary>
		static void n_SetEpsilon_D (IntPtr jnienv, IntPtr native__this, double val)
		{
			global::Org.Opencv.Video.DualTVL1OpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.DualTVL1OpticalFlow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Assigning through the virtual property lets a managed override run; without one, the
			// setter below forwards val straight back to Java setEpsilon.
			__this.Epsilon = val;
		}

		/// <summary>
		/// Every read and write crosses JNI to the Java object; the wrapper stores no copy, so a
		/// value changed on the Java side shows up at the next read.
		/// </summary>
		public virtual unsafe double Epsilon {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.video']/class[@name='DualTVL1OpticalFlow']/method[@name='getEpsilon' and count(parameter)=0]"
			[Register ("getEpsilon", "()D", "GetGetEpsilonHandler")]
			get {
				// The lookup key is the method name, a dot, then its JNI signature, and must match
				// the Java method exactly or the lookup fails at runtime; null means no arguments.
				return _members.InstanceMethods.InvokeVirtualDoubleMethod ("getEpsilon.()D", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.video']/class[@name='DualTVL1OpticalFlow']/method[@name='setEpsilon' and count(parameter)=1 and parameter[1][@type='double']]"
			[Register ("setEpsilon", "(D)V", "GetSetEpsilon_DHandler")]
			set {
				// One slot for the single double parameter of setEpsilon.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Uses a virtual invoke so a Java subclass override of setEpsilon is the one that
				// runs.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setEpsilon.(D)V", this, __args);
			}
		}

		/// <summary>
		/// Callback delegate for getGamma, built on first use by GetGetGammaHandler and reused
		/// afterwards.
		/// </summary>
		static Delegate cb_getGamma;
		static Delegate GetGetGammaHandler ()
		{
			if (cb_getGamma == null)
				cb_getGamma = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetGamma);
			return cb_getGamma;
		}

		static double n_GetGamma (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Opencv.Video.DualTVL1OpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.DualTVL1OpticalFlow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Goes through the virtual Gamma property so a managed override answers the Java call.
			return __this.Gamma;
		}

		/// <summary>
		/// Callback delegate for setGamma, keyed by the double (D) parameter type.
		/// </summary>
		static Delegate cb_setGamma_D;
		static Delegate GetSetGamma_DHandler ()
		{
			if (cb_setGamma_D == null)
				cb_setGamma_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetGamma_D);
			return cb_setGamma_D;
		}

		static void n_SetGamma_D (IntPtr jnienv, IntPtr native__this, double val)
		{
			global::Org.Opencv.Video.DualTVL1OpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.DualTVL1OpticalFlow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A managed override of Gamma receives the value here; otherwise it goes back to Java
			// setGamma.
			__this.Gamma = val;
		}

		public virtual unsafe double Gamma {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.video']/class[@name='DualTVL1OpticalFlow']/method[@name='getGamma' and count(parameter)=0]"
			[Register ("getGamma", "()D", "GetGetGammaHandler")]
			get {
				// Returns the Java double unchanged; nothing is checked or cached on the managed
				// side.
				return _members.InstanceMethods.InvokeVirtualDoubleMethod ("getGamma.()D", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.video']/class[@name='DualTVL1OpticalFlow']/method[@name='setGamma' and count(parameter)=1 and parameter[1][@type='double']]"
			[Register ("setGamma", "(D)V", "GetSetGamma_DHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Forwards the packed double to setGamma with no range check here; any validation
				// is up to the Java method.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setGamma.(D)V", this, __args);
			}
		}

		static Delegate cb_getInnerIterations;
		static Delegate GetGetInnerIterationsHandler ()
		{
			if (cb_getInnerIterations == null)
				cb_getInnerIterations = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetInnerIterations);
			return cb_getInnerIterations;
		}

		static int n_GetInnerIterations (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Opencv.Video.DualTVL1OpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.DualTVL1OpticalFlow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads through the virtual InnerIterations property so a managed override is used.
			return __this.InnerIterations;
		}

		/// <summary>
		/// Callback delegate for setInnerIterations; the _I suffix mirrors the int parameter in
		/// (I)V.
		/// </summary>
		static Delegate cb_setInnerIterations_I;
		static Delegate GetSetInnerIterations_IHandler ()
		{
			if (cb_setInnerIterations_I == null)
				cb_setInnerIterations_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetInnerIterations_I);
			return cb_setInnerIterations_I;
		}

		static void n_SetInnerIterations_I (IntPtr jnienv, IntPtr native__this, int val)
		{
			global::Org.Opencv.Video.DualTVL1OpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.DualTVL1OpticalFlow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards val into the virtual setter, which calls Java setInnerIterations unless a
			// managed override replaces it.
			__this.InnerIterations = val;
		}

		public virtual unsafe int InnerIterations {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.video']/class[@name='DualTVL1OpticalFlow']/method[@name='getInnerIterations' and count(parameter)=0]"
			[Register ("getInnerIterations", "()I", "GetGetInnerIterationsHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getInnerIterations.()I", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.video']/class[@name='DualTVL1OpticalFlow']/method[@name='setInnerIterations' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setInnerIterations", "(I)V", "GetSetInnerIterations_IHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// The int is packed as a Java int; no bounds are checked before the call.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setInnerIterations.(I)V", this, __args);
			}
		}

		/// <summary>
		/// Callback delegate for getLambda, returning double for the ()D signature.
		/// </summary>
		static Delegate cb_getLambda;
		static Delegate GetGetLambdaHandler ()
		{
			if (cb_getLambda == null)
				cb_getLambda = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetLambda);
			return cb_getLambda;
		}

		static double n_GetLambda (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Opencv.Video.DualTVL1OpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.DualTVL1OpticalFlow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Uses the virtual Lambda property so a managed override answers Java.
			return __this.Lambda;
		}

		/// <summary>
		/// Callback delegate for setLambda with its single double parameter.
		/// </summary>
		static Delegate cb_setLambda_D;
		static Delegate GetSetLambda_DHandler ()
		{
			if (cb_setLambda_D == null)
				cb_setLambda_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetLambda_D);
			return cb_setLambda_D;
		}

		static void n_SetLambda_D (IntPtr jnienv, IntPtr native__this, double val)
		{
			global::Org.Opencv.Video.DualTVL1OpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.DualTVL1OpticalFlow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Lambda = val;
		}

		public virtual unsafe double Lambda {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.video']/class[@name='DualTVL1OpticalFlow']/method[@name='getLambda' and count(parameter)=0]"
			[Register ("getLambda", "()D", "GetGetLambdaHandler")]
			get {
				// Reads the current value from the Java object each time.
				return _members.InstanceMethods.InvokeVirtualDoubleMethod ("getLambda.()D", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.video']/class[@name='DualTVL1OpticalFlow']/method[@name='setLambda' and count(parameter)=1 and parameter[1][@type='double']]"
			[Register ("setLambda", "(D)V", "GetSetLambda_DHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Sends the value to setLambda through the (D)V signature.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setLambda.(D)V", this, __args);
			}
		}

		/// <summary>
		/// Callback delegate for getMedianFiltering, an int getter with signature ()I.
		/// </summary>
		static Delegate cb_getMedianFiltering;
		static Delegate GetGetMedianFilteringHandler ()
		{
			if (cb_getMedianFiltering == null)
				cb_getMedianFiltering = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMedianFiltering);
			return cb_getMedianFiltering;
		}

		static int n_GetMedianFiltering (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Opencv.Video.DualTVL1OpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.DualTVL1OpticalFlow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Goes through the virtual MedianFiltering property so an override is honoured.
			return __this.MedianFiltering;
		}

		/// <summary>
		/// Callback delegate for setMedianFiltering with its int parameter.
		/// </summary>
		static Delegate cb_setMedianFiltering_I;
		static Delegate GetSetMedianFiltering_IHandler ()
		{
			if (cb_setMedianFiltering_I == null)
				cb_setMedianFiltering_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMedianFiltering_I);
			return cb_setMedianFiltering_I;
		}

		static void n_SetMedianFiltering_I (IntPtr jnienv, IntPtr native__this, int val)
		{
			global::Org.Opencv.Video.DualTVL1OpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.DualTVL1OpticalFlow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.MedianFiltering = val;
		}

		public virtual unsafe int MedianFiltering {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.video']/class[@name='DualTVL1OpticalFlow']/method[@name='getMedianFiltering' and count(parameter)=0]"
			[Register ("getMedianFiltering", "()I", "GetGetMedianFilteringHandler")]
			get {
				// Int result read straight from the Java getter.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getMedianFiltering.()I", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.video']/class[@name='DualTVL1OpticalFlow']/method[@name='setMedianFiltering' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setMedianFiltering", "(I)V", "GetSetMedianFiltering_IHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Any rule on allowed values belongs to the Java side; this setter only forwards
				// the int.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setMedianFiltering.(I)V", this, __args);
			}
		}

		/// <summary>
		/// Callback delegate for getOuterIterations, built lazily like the others.
		/// </summary>
		static Delegate cb_getOuterIterations;
		static Delegate GetGetOuterIterationsHandler ()
		{
			if (cb_getOuterIterations == null)
				cb_getOuterIterations = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetOuterIterations);
			return cb_getOuterIterations;
		}

		static int n_GetOuterIterations (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Opencv.Video.DualTVL1OpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.DualTVL1OpticalFlow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads through the virtual OuterIterations property.
			return __this.OuterIterations;
		}

		/// <summary>
		/// Callback delegate for setOuterIterations, matching the (I)V signature.
		/// </summary>
		static Delegate cb_setOuterIterations_I;
		static Delegate GetSetOuterIterations_IHandler ()
		{
			if (cb_setOuterIterations_I == null)
				cb_setOuterIterations_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetOuterIterations_I);
			return cb_setOuterIterations_I;
		}

		static void n_SetOuterIterations_I (IntPtr jnienv, IntPtr native__this, int val)
		{
			global::Org.Opencv.Video.DualTVL1OpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.DualTVL1OpticalFlow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.OuterIterations = val;
		}

		public virtual unsafe int OuterIterations {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.video']/class[@name='DualTVL1OpticalFlow']/method[@name='getOuterIterations' and count(parameter)=0]"
			[Register ("getOuterIterations", "()I", "GetGetOuterIterationsHandler")]
			get {
				// Int result from getOuterIterations; the key text must stay identical to the Java
				// name and signature.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getOuterIterations.()I", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.video']/class[@name='DualTVL1OpticalFlow']/method[@name='setOuterIterations' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setOuterIterations", "(I)V", "GetSetOuterIterations_IHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Forwards the packed int to setOuterIterations.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setOuterIterations.(I)V", this, __args);
			}
		}

		/// <summary>
		/// Callback delegate for getScaleStep, returning double.
		/// </summary>
		static Delegate cb_getScaleStep;
		static Delegate GetGetScaleStepHandler ()
		{
			if (cb_getScaleStep == null)
				cb_getScaleStep = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetScaleStep);
			return cb_getScaleStep;
		}

		static double n_GetScaleStep (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Opencv.Video.DualTVL1OpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.DualTVL1OpticalFlow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Uses the virtual ScaleStep property so a managed override answers the call.
			return __this.ScaleStep;
		}

		/// <summary>
		/// Callback delegate for setScaleStep with one double argument.
		/// </summary>
		static Delegate cb_setScaleStep_D;
		static Delegate GetSetScaleStep_DHandler ()
		{
			if (cb_setScaleStep_D == null)
				cb_setScaleStep_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetScaleStep_D);
			return cb_setScaleStep_D;
		}

		static void n_SetScaleStep_D (IntPtr jnienv, IntPtr native__this, double val)
		{
			global::Org.Opencv.Video.DualTVL1OpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.DualTVL1OpticalFlow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ScaleStep = val;
		}

		public virtual unsafe double ScaleStep {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.video']/class[@name='DualTVL1OpticalFlow']/method[@name='getScaleStep' and count(parameter)=0]"
			[Register ("getScaleStep", "()D", "GetGetScaleStepHandler")]
			get {
				// Double result read from the Java object on each access.
				return _members.InstanceMethods.InvokeVirtualDoubleMethod ("getScaleStep.()D", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.video']/class[@name='DualTVL1OpticalFlow']/method[@name='setScaleStep' and count(parameter)=1 and parameter[1][@type='double']]"
			[Register ("setScaleStep", "(D)V", "GetSetScaleStep_DHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Sends the value to setScaleStep unchanged.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setScaleStep.(D)V", this, __args);
			}
		}

		/// <summary>
		/// Callback delegate for getScalesNumber, an int getter.
		/// </summary>
		static Delegate cb_getScalesNumber;
		static Delegate GetGetScalesNumberHandler ()
		{
			if (cb_getScalesNumber == null)
				cb_getScalesNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetScalesNumber);
			return cb_getScalesNumber;
		}

		static int n_GetScalesNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Opencv.Video.DualTVL1OpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.DualTVL1OpticalFlow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads through the virtual ScalesNumber property.
			return __this.ScalesNumber;
		}

		/// <summary>
		/// Callback delegate for setScalesNumber, matching (I)V.
		/// </summary>
		static Delegate cb_setScalesNumber_I;
		static Delegate GetSetScalesNumber_IHandler ()
		{
			if (cb_setScalesNumber_I == null)
				cb_setScalesNumber_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetScalesNumber_I);
			return cb_setScalesNumber_I;
		}

		static void n_SetScalesNumber_I (IntPtr jnienv, IntPtr native__this, int val)
		{
			global::Org.Opencv.Video.DualTVL1OpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.DualTVL1OpticalFlow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ScalesNumber = val;
		}

		public virtual unsafe int ScalesNumber {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.video']/class[@name='DualTVL1OpticalFlow']/method[@name='getScalesNumber' and count(parameter)=0]"
			[Register ("getScalesNumber", "()I", "GetGetScalesNumberHandler")]
			get {
				// Int result from getScalesNumber.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getScalesNumber.()I", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.video']/class[@name='DualTVL1OpticalFlow']/method[@name='setScalesNumber' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setScalesNumber", "(I)V", "GetSetScalesNumber_IHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Forwards the int to setScalesNumber without a local check.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setScalesNumber.(I)V", this, __args);
			}
		}

		/// <summary>
		/// Callback delegate for getTau, returning double for ()D.
		/// </summary>
		static Delegate cb_getTau;
		static Delegate GetGetTauHandler ()
		{
			if (cb_getTau == null)
				cb_getTau = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetTau);
			return cb_getTau;
		}

		static double n_GetTau (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Opencv.Video.DualTVL1OpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.DualTVL1OpticalFlow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Uses the virtual Tau property so an override is used.
			return __this.Tau;
		}

		/// <summary>
		/// Callback delegate for setTau with its single double.
		/// </summary>
		static Delegate cb_setTau_D;
		static Delegate GetSetTau_DHandler ()
		{
			if (cb_setTau_D == null)
				cb_setTau_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetTau_D);
			return cb_setTau_D;
		}

		static void n_SetTau_D (IntPtr jnienv, IntPtr native__this, double val)
		{
			global::Org.Opencv.Video.DualTVL1OpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.DualTVL1OpticalFlow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Tau = val;
		}

		public virtual unsafe double Tau {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.video']/class[@name='DualTVL1OpticalFlow']/method[@name='getTau' and count(parameter)=0]"
			[Register ("getTau", "()D", "GetGetTauHandler")]
			get {
				// Double read from getTau on each access.
				return _members.InstanceMethods.InvokeVirtualDoubleMethod ("getTau.()D", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.video']/class[@name='DualTVL1OpticalFlow']/method[@name='setTau' and count(parameter)=1 and parameter[1][@type='double']]"
			[Register ("setTau", "(D)V", "GetSetTau_DHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Sends the packed double to setTau.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setTau.(D)V", this, __args);
			}
		}

		/// <summary>
		/// Callback delegate for getTheta, returning double.
		/// </summary>
		static Delegate cb_getTheta;
		static Delegate GetGetThetaHandler ()
		{
			if (cb_getTheta == null)
				cb_getTheta = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetTheta);
			return cb_getTheta;
		}

		static double n_GetTheta (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Opencv.Video.DualTVL1OpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.DualTVL1OpticalFlow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads through the virtual Theta property.
			return __this.Theta;
		}

		/// <summary>
		/// Callback delegate for setTheta, matching (D)V.
		/// </summary>
		static Delegate cb_setTheta_D;
		static Delegate GetSetTheta_DHandler ()
		{
			if (cb_setTheta_D == null)
				cb_setTheta_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetTheta_D);
			return cb_setTheta_D;
		}

		static void n_SetTheta_D (IntPtr jnienv, IntPtr native__this, double val)
		{
			global::Org.Opencv.Video.DualTVL1OpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.DualTVL1OpticalFlow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Theta = val;
		}

		public virtual unsafe double Theta {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.video']/class[@name='DualTVL1OpticalFlow']/method[@name='getTheta' and count(parameter)=0]"
			[Register ("getTheta", "()D", "GetGetThetaHandler")]
			get {
				// Double result from getTheta.
				return _members.InstanceMethods.InvokeVirtualDoubleMethod ("getTheta.()D", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.video']/class[@name='DualTVL1OpticalFlow']/method[@name='setTheta' and count(parameter)=1 and parameter[1][@type='double']]"
			[Register ("setTheta", "(D)V", "GetSetTheta_DHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Forwards the packed double to setTheta.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setTheta.(D)V", this, __args);
			}
		}

		/// <summary>
		/// Callback delegate for getUseInitialFlow; its Func returns bool to match the Java boolean
		/// Z in ()Z.
		/// </summary>
		static Delegate cb_getUseInitialFlow;
		static Delegate GetGetUseInitialFlowHandler ()
		{
			if (cb_getUseInitialFlow == null)
				cb_getUseInitialFlow = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetUseInitialFlow);
			return cb_getUseInitialFlow;
		}

		static bool n_GetUseInitialFlow (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Opencv.Video.DualTVL1OpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.DualTVL1OpticalFlow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads through the virtual UseInitialFlow property so a managed override answers
			// Java.
			return __this.UseInitialFlow;
		}

		/// <summary>
		/// Callback delegate for setUseInitialFlow; the _Z suffix mirrors the boolean parameter.
		/// </summary>
		static Delegate cb_setUseInitialFlow_Z;
		static Delegate GetSetUseInitialFlow_ZHandler ()
		{
			if (cb_setUseInitialFlow_Z == null)
				cb_setUseInitialFlow_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetUseInitialFlow_Z);
			return cb_setUseInitialFlow_Z;
		}

		static void n_SetUseInitialFlow_Z (IntPtr jnienv, IntPtr native__this, bool val)
		{
			global::Org.Opencv.Video.DualTVL1OpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.DualTVL1OpticalFlow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// A managed override receives the flag here; otherwise it is sent back to Java
			// setUseInitialFlow.
			__this.UseInitialFlow = val;
		}

		public virtual unsafe bool UseInitialFlow {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.video']/class[@name='DualTVL1OpticalFlow']/method[@name='getUseInitialFlow' and count(parameter)=0]"
			[Register ("getUseInitialFlow", "()Z", "GetGetUseInitialFlowHandler")]
			get {
				// InvokeVirtualBooleanMethod matches the Z return code of the Java getter.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("getUseInitialFlow.()Z", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.video']/class[@name='DualTVL1OpticalFlow']/method[@name='setUseInitialFlow' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setUseInitialFlow", "(Z)V", "GetSetUseInitialFlow_ZHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// The bool is packed as a Java boolean for the (Z)V signature.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setUseInitialFlow.(Z)V", this, __args);
			}
		}

		/// <summary>
		/// Callback delegate for getWarpingsNumber, an int getter.
		/// </summary>
		static Delegate cb_getWarpingsNumber;
		static Delegate GetGetWarpingsNumberHandler ()
		{
			if (cb_getWarpingsNumber == null)
				cb_getWarpingsNumber = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetWarpingsNumber);
			return cb_getWarpingsNumber;
		}

		static int n_GetWarpingsNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Opencv.Video.DualTVL1OpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.DualTVL1OpticalFlow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads through the virtual WarpingsNumber property.
			return __this.WarpingsNumber;
		}

		/// <summary>
		/// Callback delegate for setWarpingsNumber, matching (I)V.
		/// </summary>
		static Delegate cb_setWarpingsNumber_I;
		static Delegate GetSetWarpingsNumber_IHandler ()
		{
			if (cb_setWarpingsNumber_I == null)
				cb_setWarpingsNumber_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetWarpingsNumber_I);
			return cb_setWarpingsNumber_I;
		}

		static void n_SetWarpingsNumber_I (IntPtr jnienv, IntPtr native__this, int val)
		{
			global::Org.Opencv.Video.DualTVL1OpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.DualTVL1OpticalFlow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.WarpingsNumber = val;
		}

		public virtual unsafe int WarpingsNumber {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.video']/class[@name='DualTVL1OpticalFlow']/method[@name='getWarpingsNumber' and count(parameter)=0]"
			[Register ("getWarpingsNumber", "()I", "GetGetWarpingsNumberHandler")]
			get {
				// Int result from getWarpingsNumber.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getWarpingsNumber.()I", this, null);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.video']/class[@name='DualTVL1OpticalFlow']/method[@name='setWarpingsNumber' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setWarpingsNumber", "(I)V", "GetSetWarpingsNumber_IHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				// Forwards the int to setWarpingsNumber; this is the last accessor pair and
				// follows the same pattern as the others.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setWarpingsNumber.(I)V", this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.video']/class[@name='DualTVL1OpticalFlow']/method[@name='__fromPtr__' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("__fromPtr__", "(J)Lorg/opencv/video/DualTVL1OpticalFlow;", "")]
		public static unsafe global::Org.Opencv.Video.DualTVL1OpticalFlow __fromPtr__ (long addr)
		{
			// Passes a native address as one Java long to the static __fromPtr__ method; what the
			// address must point to is decided by the Java and native side, not checked here.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (addr);
			// TransferLocalRef makes the wrapper own the local reference the static call returns;
			// GetObject reuses an existing wrapper for that Java object or creates one, and the !
			// asserts a non-null result.
			return global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.DualTVL1OpticalFlow>(_members.StaticMethods.InvokeObjectMethod ("__fromPtr__.(J)Lorg/opencv/video/DualTVL1OpticalFlow;", __args).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.video']/class[@name='DualTVL1OpticalFlow']/method[@name='create' and count(parameter)=0]"
		[Register ("create", "()Lorg/opencv/video/DualTVL1OpticalFlow;", "")]
		public static unsafe global::Org.Opencv.Video.DualTVL1OpticalFlow Create ()
		{
			// Calls the parameterless Java create with a null argument array and wraps the
			// returned object the same way as __fromPtr__, taking ownership of its local
			// reference.
			return global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.DualTVL1OpticalFlow>(_members.StaticMethods.InvokeObjectMethod ("create.()Lorg/opencv/video/DualTVL1OpticalFlow;", null).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.video']/class[@name='DualTVL1OpticalFlow']/method[@name='create' and count(parameter)=12 and parameter[1][@type='double'] and parameter[2][@type='double'] and parameter[3][@type='double'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='double'] and parameter[7][@type='int'] and parameter[8][@type='int'] and parameter[9][@type='double'] and parameter[10][@type='double'] and parameter[11][@type='int'] and parameter[12][@type='boolean']]"
		[Register ("create", "(DDDIIDIIDDIZ)Lorg/opencv/video/DualTVL1OpticalFlow;", "")]
		public static unsafe global::Org.Opencv.Video.DualTVL1OpticalFlow Create (double tau, double lambda, double theta, int nscales, int warps, double epsilon, int innnerIterations, int outerIterations, double scaleStep, double gamma, int medianFiltering, bool useInitialFlow)
		{
			// Twelve slots, one for each parameter of the (DDDIIDIIDDIZ) signature, in the same
			// order as the letters.
			JniArgumentValue* __args = stackalloc JniArgumentValue [12];
			// Slot order must match the signature: each index is read by Java as the type at the
			// same position, so swapping two slots passes values to the wrong parameters or with
			// the wrong type.
			__args [0] = new JniArgumentValue (tau);
			__args [1] = new JniArgumentValue (lambda);
			__args [2] = new JniArgumentValue (theta);
			__args [3] = new JniArgumentValue (nscales);
			__args [4] = new JniArgumentValue (warps);
			__args [5] = new JniArgumentValue (epsilon);
			// innnerIterations goes to index 6, the seventh letter of the signature, which is I.
			__args [6] = new JniArgumentValue (innnerIterations);
			__args [7] = new JniArgumentValue (outerIterations);
			__args [8] = new JniArgumentValue (scaleStep);
			__args [9] = new JniArgumentValue (gamma);
			__args [10] = new JniArgumentValue (medianFiltering);
			// The bool goes last, matching the final Z.
			__args [11] = new JniArgumentValue (useInitialFlow);
			// Calls the static Java create with all twelve values and wraps the result, taking
			// ownership of the returned local reference.
			return global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.DualTVL1OpticalFlow>(_members.StaticMethods.InvokeObjectMethod ("create.(DDDIIDIIDDIZ)Lorg/opencv/video/DualTVL1OpticalFlow;", __args).Handle, JniHandleOwnership.TransferLocalRef)!;
		}

		/// <summary>
		/// Binds the Java class name to this managed type; every instance method, static method and
		/// constructor lookup in this class goes through this one shared table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/opencv/video/DualTVL1OpticalFlow", typeof (DualTVL1OpticalFlow));
	}
}
