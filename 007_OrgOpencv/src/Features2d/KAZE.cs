/*
 * Exposes a Java KAZE feature detector object to .NET code by forwarding every call through JNI.
 * Reads and writes of its six settings (diffusivity, extended, octave layers, octaves, threshold,
 * upright) go to Java getters and setters, which are looked up by name and signature through one
 * shared peer-member table. For each setting, a lazily built, statically cached delegate and an n_
 * callback let Java call back into a managed subclass that overrides the property. Instances come
 * from the static factories or from __fromPtr__, which wrap a Java object around a native address,
 * or from the protected constructors used during subclassing.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Opencv.Features2d {
	[global::Android.Runtime.Register ("org/opencv/features2d/KAZE", DoNotGenerateAcw=true)]
	public class KAZE : global::Org.Opencv.Features2d.Feature2D {
		/// <summary>
		/// These four constants mirror the Java constants named in their Register attributes; pass
		/// one of them as the diffusivity argument of Create or to Diffusivity.
		/// </summary>
		[global::Android.Runtime.Register ("DIFF_CHARBONNIER")]
		public const int DiffCharbonnier = 3;
		[global::Android.Runtime.Register ("DIFF_PM_G1")]
		public const int DiffPmG1 = 0;
		[global::Android.Runtime.Register ("DIFF_PM_G2")]
		public const int DiffPmG2 = 1;
		[global::Android.Runtime.Register ("DIFF_WEICKERT")]
		public const int DiffWeickert = 2;
		/// <summary>
		/// Holds the Java class name and managed type, and resolves each member from its
		/// "name.signature" id; every property and factory below goes through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/opencv/features2d/KAZE", typeof (KAZE));
		/// <summary>
		/// Each cb_ field caches the delegate for one Java-to-managed callback, so it is built once
		/// on first request and then reused.
		/// </summary>
		static Delegate cb_getDiffusivity;
		static Delegate cb_setDiffusivity_I;
		static Delegate cb_getExtended;
		static Delegate cb_setExtended_Z;
		static Delegate cb_getNOctaveLayers;
		static Delegate cb_setNOctaveLayers_I;
		static Delegate cb_getNOctaves;
		static Delegate cb_setNOctaves_I;
		static Delegate cb_getThreshold;
		static Delegate cb_setThreshold_D;
		static Delegate cb_getUpright;
		static Delegate cb_setUpright_Z;
		/// <summary>
		/// The new modifier hides the base class's class_ref, so code that names KAZE gets the JNI
		/// handle of the KAZE Java class, not that of Feature2D.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		/// <summary>
		/// Reports this binding's Java class handle to the base class; it comes from the same peer
		/// table as class_ref.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		/// <summary>
		/// Reports the managed type tied to the peer table, which the base class pairs with
		/// ThresholdClass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		/// <summary>
		/// Wraps a Java reference that already exists; transfer tells the base class whether to
		/// take over that reference or leave it to the caller.
		/// </summary>
		protected KAZE (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Creates a new Java KAZE through its (long) constructor, passing a native address that is
		/// assumed to point at an existing native detector.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(J)V", "")]
		protected unsafe KAZE (long addr) : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java peer exists, so building a second one is
			// skipped.
			if (Handle != IntPtr.Zero)
				return;

			// The argument buffer lives on the stack and is valid only for the JNI calls made
			// inside this constructor.
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (addr);
			// GetType() rather than typeof(KAZE) lets a managed subclass get a Java instance of
			// its own matching class.
			var __r = _members.InstanceMethods.StartCreateInstance ("(J)V", GetType (), __args);
			// Takes over the local reference returned by JNI, so this object owns the Java peer
			// from here on.
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor after the handle is set, so the peer is already linked if
			// Java calls back into managed code during construction.
			_members.InstanceMethods.FinishCreateInstance ("(J)V", this, __args);
		}
		/// <summary>
		/// The Register attribute on the Diffusivity getter names this method, so the runtime can
		/// fetch the callback delegate when a managed subclass overrides the getter.
		/// </summary>
		static Delegate GetGetDiffusivityHandler ()
		{
			// Not guarded by a lock, so two threads can race and each build a delegate; the last
			// one stored is kept.
			if (cb_getDiffusivity == null)
				cb_getDiffusivity = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetDiffusivity);
			return cb_getDiffusivity;
		}

		/// <summary>
		/// Entry point called from Java: it finds the managed peer for native__this and reads the
		/// property virtually, so a managed override supplies the value.
		/// </summary>
		static int n_GetDiffusivity (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference belongs to the JNI caller and must not
			// be released here.
			global::Org.Opencv.Features2d.KAZE __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.KAZE> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.Diffusivity;
		}

		static Delegate GetSetDiffusivity_IHandler ()
		{
			if (cb_setDiffusivity_I == null)
				cb_setDiffusivity_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetDiffusivity_I);
			return cb_setDiffusivity_I;
		}

		/// <summary>
		/// Mirrors n_GetDiffusivity for writes: Java's int argument is assigned to the managed
		/// property, so any override runs.
		/// </summary>
		static void n_SetDiffusivity_I (IntPtr jnienv, IntPtr native__this, int diff)
		{
			global::Org.Opencv.Features2d.KAZE __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.KAZE> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Diffusivity = diff;
		}

		/// <summary>
		/// An int selecting the diffusion type; the values used are the Diff* constants above.
		/// </summary>
		public unsafe virtual int Diffusivity {
			[global::Android.Runtime.Register ("getDiffusivity", "()I", "GetGetDiffusivityHandler")]
			get {
				const string __id = "getDiffusivity.()I";

				// No arguments are passed, so null is given in place of an argument buffer; the
				// Java int comes back unchanged.
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			[global::Android.Runtime.Register ("setDiffusivity", "(I)V", "GetSetDiffusivity_IHandler")]
			set {
				const string __id = "setDiffusivity.(I)V";

				// One stack slot holds the new value, boxed as a JNI int for the (I)V signature.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Same lazy caching pattern as for Diffusivity, here for the boolean getter callback.
		/// </summary>
		static Delegate GetGetExtendedHandler ()
		{
			if (cb_getExtended == null)
				cb_getExtended = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetExtended);
			return cb_getExtended;
		}

		static bool n_GetExtended (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Opencv.Features2d.KAZE __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.KAZE> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.Extended;
		}

		static Delegate GetSetExtended_ZHandler ()
		{
			if (cb_setExtended_Z == null)
				cb_setExtended_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetExtended_Z);
			return cb_setExtended_Z;
		}

		/// <summary>
		/// Receives Java's boolean and stores it through the managed Extended setter.
		/// </summary>
		static void n_SetExtended_Z (IntPtr jnienv, IntPtr native__this, bool extended)
		{
			global::Org.Opencv.Features2d.KAZE __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.KAZE> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Extended = extended;
		}

		/// <summary>
		/// A boolean setting that is read and written on the Java object; no value is held in
		/// managed code.
		/// </summary>
		public unsafe virtual bool Extended {
			[global::Android.Runtime.Register ("getExtended", "()Z", "GetGetExtendedHandler")]
			get {
				const string __id = "getExtended.()Z";

				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			[global::Android.Runtime.Register ("setExtended", "(Z)V", "GetSetExtended_ZHandler")]
			set {
				const string __id = "setExtended.(Z)V";

				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Builds and caches the callback that exposes a managed NOctaveLayers getter to Java.
		/// </summary>
		static Delegate GetGetNOctaveLayersHandler ()
		{
			if (cb_getNOctaveLayers == null)
				cb_getNOctaveLayers = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNOctaveLayers);
			return cb_getNOctaveLayers;
		}

		static int n_GetNOctaveLayers (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Opencv.Features2d.KAZE __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.KAZE> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.NOctaveLayers;
		}

		static Delegate GetSetNOctaveLayers_IHandler ()
		{
			if (cb_setNOctaveLayers_I == null)
				cb_setNOctaveLayers_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetNOctaveLayers_I);
			return cb_setNOctaveLayers_I;
		}

		static void n_SetNOctaveLayers_I (IntPtr jnienv, IntPtr native__this, int octaveLayers)
		{
			global::Org.Opencv.Features2d.KAZE __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.KAZE> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.NOctaveLayers = octaveLayers;
		}

		/// <summary>
		/// The int is passed to Java as is, with no range check here; validation, if any, happens
		/// on the Java or native side.
		/// </summary>
		public unsafe virtual int NOctaveLayers {
			[global::Android.Runtime.Register ("getNOctaveLayers", "()I", "GetGetNOctaveLayersHandler")]
			get {
				const string __id = "getNOctaveLayers.()I";

				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			[global::Android.Runtime.Register ("setNOctaveLayers", "(I)V", "GetSetNOctaveLayers_IHandler")]
			set {
				const string __id = "setNOctaveLayers.(I)V";

				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Builds and caches the callback for the NOctaves getter, like the other handlers.
		/// </summary>
		static Delegate GetGetNOctavesHandler ()
		{
			if (cb_getNOctaves == null)
				cb_getNOctaves = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNOctaves);
			return cb_getNOctaves;
		}

		static int n_GetNOctaves (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Opencv.Features2d.KAZE __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.KAZE> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.NOctaves;
		}

		static Delegate GetSetNOctaves_IHandler ()
		{
			if (cb_setNOctaves_I == null)
				cb_setNOctaves_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetNOctaves_I);
			return cb_setNOctaves_I;
		}

		static void n_SetNOctaves_I (IntPtr jnienv, IntPtr native__this, int octaves)
		{
			global::Org.Opencv.Features2d.KAZE __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.KAZE> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.NOctaves = octaves;
		}

		/// <summary>
		/// Number of octaves, forwarded to getNOctaves/setNOctaves through the shared peer table.
		/// </summary>
		public unsafe virtual int NOctaves {
			[global::Android.Runtime.Register ("getNOctaves", "()I", "GetGetNOctavesHandler")]
			get {
				const string __id = "getNOctaves.()I";

				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
			[global::Android.Runtime.Register ("setNOctaves", "(I)V", "GetSetNOctaves_IHandler")]
			set {
				const string __id = "setNOctaves.(I)V";

				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate GetGetThresholdHandler ()
		{
			if (cb_getThreshold == null)
				cb_getThreshold = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetThreshold);
			return cb_getThreshold;
		}

		/// <summary>
		/// Returns the managed Threshold as a JNI double, matching the ()D signature.
		/// </summary>
		static double n_GetThreshold (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Opencv.Features2d.KAZE __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.KAZE> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.Threshold;
		}

		static Delegate GetSetThreshold_DHandler ()
		{
			if (cb_setThreshold_D == null)
				cb_setThreshold_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_SetThreshold_D);
			return cb_setThreshold_D;
		}

		static void n_SetThreshold_D (IntPtr jnienv, IntPtr native__this, double threshold)
		{
			global::Org.Opencv.Features2d.KAZE __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.KAZE> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Threshold = threshold;
		}

		/// <summary>
		/// A double on both get and set, while the parameterised Create takes the threshold as a
		/// float, so a value passed there is narrowed first.
		/// </summary>
		public unsafe virtual double Threshold {
			[global::Android.Runtime.Register ("getThreshold", "()D", "GetGetThresholdHandler")]
			get {
				const string __id = "getThreshold.()D";

				var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
				return __rm;
			}
			[global::Android.Runtime.Register ("setThreshold", "(D)V", "GetSetThreshold_DHandler")]
			set {
				const string __id = "setThreshold.(D)V";

				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Builds and caches the callback for the Upright getter.
		/// </summary>
		static Delegate GetGetUprightHandler ()
		{
			if (cb_getUpright == null)
				cb_getUpright = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetUpright);
			return cb_getUpright;
		}

		static bool n_GetUpright (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Opencv.Features2d.KAZE __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.KAZE> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return __this.Upright;
		}

		static Delegate GetSetUpright_ZHandler ()
		{
			if (cb_setUpright_Z == null)
				cb_setUpright_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetUpright_Z);
			return cb_setUpright_Z;
		}

		static void n_SetUpright_Z (IntPtr jnienv, IntPtr native__this, bool upright)
		{
			global::Org.Opencv.Features2d.KAZE __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.KAZE> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			__this.Upright = upright;
		}

		/// <summary>
		/// A boolean setting read and written through getUpright/setUpright on the Java object.
		/// </summary>
		public unsafe virtual bool Upright {
			[global::Android.Runtime.Register ("getUpright", "()Z", "GetGetUprightHandler")]
			get {
				const string __id = "getUpright.()Z";

				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
			[global::Android.Runtime.Register ("setUpright", "(Z)V", "GetSetUpright_ZHandler")]
			set {
				const string __id = "setUpright.(Z)V";

				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Wraps a native object address in a Java KAZE and returns its managed peer.
		/// </summary>
		[global::Android.Runtime.Register ("__fromPtr__", "(J)Lorg/opencv/features2d/KAZE;", "")]
		public static unsafe global::Org.Opencv.Features2d.KAZE __fromPtr__ (long addr)
		{
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (addr);
			// Static call, so no instance is needed; the (J) signature passes the address as a
			// 64-bit long.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("__fromPtr__.(J)Lorg/opencv/features2d/KAZE;", __args);
			// TransferLocalRef hands the returned local reference to the wrapper, which then owns
			// it; the caller has nothing to release.
			return global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.KAZE> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// The no-argument factory leaves every setting to whatever defaults the Java side applies.
		/// </summary>
		[global::Android.Runtime.Register ("create", "()Lorg/opencv/features2d/KAZE;", "")]
		public static unsafe global::Org.Opencv.Features2d.KAZE Create ()
		{
			const string __id = "create.()Lorg/opencv/features2d/KAZE;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.KAZE> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Arguments fill the (ZZFIII) signature in order: extended, upright, threshold as float,
		/// nOctaves, nOctaveLayers, diffusivity.
		/// </summary>
		[global::Android.Runtime.Register ("create", "(ZZFIII)Lorg/opencv/features2d/KAZE;", "")]
		public static unsafe global::Org.Opencv.Features2d.KAZE Create (bool extended, bool upright, float threshold, int nOctaves, int nOctaveLayers, int diffusivity)
		{
			const string __id = "create.(ZZFIII)Lorg/opencv/features2d/KAZE;";
			// Six stack slots, one per argument; their order must match the signature string in
			// __id, or Java will read the wrong values.
			var __args = stackalloc JniArgumentValue [6];
			__args [0] = new JniArgumentValue (extended);
			__args [1] = new JniArgumentValue (upright);
			// Stored as a JNI float because the Java signature declares F here, unlike the double
			// used by the Threshold property.
			__args [2] = new JniArgumentValue (threshold);
			__args [3] = new JniArgumentValue (nOctaves);
			__args [4] = new JniArgumentValue (nOctaveLayers);
			// diffusivity should be one of the Diff* constants; it is passed to Java unchecked.
			__args [5] = new JniArgumentValue (diffusivity);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// As in the other factories, the local reference from Java is handed to the returned
			// wrapper.
			return global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.KAZE> (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
		}

	}
}
