/*
 * Exposes a Java class to managed code by sending each property read, property write and factory
 * call through JNI to the Java object behind this wrapper. Calls also run the other way: for each
 * Java getter and setter, a static handler method builds a cached delegate that points at an n_
 * method. When Java calls that method, the n_ method finds the managed peer and forwards to the
 * virtual property, so a managed subclass override runs. Every outgoing call is resolved through
 * the shared _members field, which names the Java class. Managed callers get instances from
 * Create, __fromPtr__ or the two protected constructors.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Org.Opencv.Video
{
	// Metadata.xml XPath class reference: path="/api/package[@name='org.opencv.video']/class[@name='FarnebackOpticalFlow']"
	[Register ("org/opencv/video/FarnebackOpticalFlow", DoNotGenerateAcw=true)]
	public class FarnebackOpticalFlow : global::Org.Opencv.Video.DenseOpticalFlow {
		/// <summary>
		/// Cached delegate for the Java getFastPyramids callback; it stays null until
		/// GetGetFastPyramidsHandler first runs.
		/// </summary>
		static Delegate cb_getFastPyramids;
#pragma warning disable 0169
		/// <summary>
		/// The getter's Register attribute names this method, which is how the runtime finds it
		/// when it binds the Java method to managed code. After the first call it returns the same
		/// stored delegate rather than building a new one.
		/// </summary>
		static Delegate GetGetFastPyramidsHandler ()
		{
			// Lazy creation: the delegate is built only when first requested. It wraps
			// n_GetFastPyramids in a delegate type whose parameters match that method.
			if (cb_getFastPyramids == null)
				cb_getFastPyramids = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetFastPyramids);
			return cb_getFastPyramids;
		}

		/// <summary>
		/// Runs when Java calls getFastPyramids on an object that has a managed peer. jnienv and
		/// native__this are raw JNI pointers for the current call.
		/// </summary>
		static bool n_GetFastPyramids (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the JNI reference with the caller's frame, so the wrapper
			// lookup does not take ownership of a reference it did not create.
			global::Org.Opencv.Video.FarnebackOpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.FarnebackOpticalFlow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual property, so an override in a managed subclass supplies the value
			// Java receives.
			return __this.FastPyramids;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for the Java setFastPyramids callback; it stays null until
		/// GetSetFastPyramids_ZHandler first runs.
		/// </summary>
		static Delegate cb_setFastPyramids_Z;
#pragma warning disable 0169
		static Delegate GetSetFastPyramids_ZHandler ()
		{
			if (cb_setFastPyramids_Z == null)
				cb_setFastPyramids_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetFastPyramids_Z);
			return cb_setFastPyramids_Z;
		}

		/// <summary>
		/// Called from Java with the new boolean value. It resolves the managed peer the same way
		/// as n_GetFastPyramids and assigns through the virtual setter.
		/// </summary>
		static void n_SetFastPyramids_Z (IntPtr jnienv, IntPtr native__this, bool fastPyramids)
		{
			global::Org.Opencv.Video.FarnebackOpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.FarnebackOpticalFlow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.FastPyramids = fastPyramids;
		}
#pragma warning restore 0169

		/// <summary>
		/// The getter passes a null argument pointer because getFastPyramids takes no arguments.
		/// The string "getFastPyramids.()Z" joins the Java method name and its JNI descriptor; Z is
		/// the JNI code for a Java boolean, which is why the boolean invoke variant is used.
		/// </summary>
		public virtual unsafe bool FastPyramids {
			[Register ("getFastPyramids", "()Z", "GetGetFastPyramidsHandler")]
			get {
				try {
					return _members.InstanceMethods.InvokeVirtualBooleanMethod ("getFastPyramids.()Z", this, null);
				} finally {
				}
			}
			[Register ("setFastPyramids", "(Z)V", "GetSetFastPyramids_ZHandler")]
			set {
				try {
					// The one-slot argument buffer lives on the stack only for this call. The
					// boolean is stored by value, so nothing outlives the call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setFastPyramids.(Z)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the Java getFlags callback; it is filled on first use by
		/// GetGetFlagsHandler.
		/// </summary>
		static Delegate cb_getFlags;
#pragma warning disable 0169
		static Delegate GetGetFlagsHandler ()
		{
			if (cb_getFlags == null)
				cb_getFlags = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetFlags);
			return cb_getFlags;
		}

		/// <summary>
		/// Java-to-managed entry for getFlags. It returns the virtual Flags property of the peer
		/// found from native__this.
		/// </summary>
		static int n_GetFlags (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Opencv.Video.FarnebackOpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.FarnebackOpticalFlow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Flags;
		}
#pragma warning restore 0169

		static Delegate cb_setFlags_I;
#pragma warning disable 0169
		static Delegate GetSetFlags_IHandler ()
		{
			if (cb_setFlags_I == null)
				cb_setFlags_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetFlags_I);
			return cb_setFlags_I;
		}

		/// <summary>
		/// Java-to-managed entry for setFlags. The int arrives unchanged and is assigned through
		/// the virtual Flags setter.
		/// </summary>
		static void n_SetFlags_I (IntPtr jnienv, IntPtr native__this, int flags)
		{
			global::Org.Opencv.Video.FarnebackOpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.FarnebackOpticalFlow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Flags = flags;
		}
#pragma warning restore 0169

		public virtual unsafe int Flags {
			[Register ("getFlags", "()I", "GetGetFlagsHandler")]
			get {
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method ("getFlags.()I", this, null);
				} finally {
				}
			}
			[Register ("setFlags", "(I)V", "GetSetFlags_IHandler")]
			set {
				try {
					// Same one-argument stack buffer pattern as the other setters. The slot count
					// must match the single parameter in the descriptor "(I)V".
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setFlags.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the Java getNumIters callback; it is created once, on first request.
		/// </summary>
		static Delegate cb_getNumIters;
#pragma warning disable 0169
		static Delegate GetGetNumItersHandler ()
		{
			if (cb_getNumIters == null)
				cb_getNumIters = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNumIters);
			return cb_getNumIters;
		}

		/// <summary>
		/// Java-to-managed entry for getNumIters. It forwards to the virtual NumIters property of
		/// the resolved peer.
		/// </summary>
		static int n_GetNumIters (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Opencv.Video.FarnebackOpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.FarnebackOpticalFlow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NumIters;
		}
#pragma warning restore 0169

		static Delegate cb_setNumIters_I;
#pragma warning disable 0169
		static Delegate GetSetNumIters_IHandler ()
		{
			if (cb_setNumIters_I == null)
				cb_setNumIters_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetNumIters_I);
			return cb_setNumIters_I;
		}

		/// <summary>
		/// Java-to-managed entry for setNumIters. It assigns the incoming int to the peer's virtual
		/// NumIters setter.
		/// </summary>
		static void n_SetNumIters_I (IntPtr jnienv, IntPtr native__this, int numIters)
		{
			global::Org.Opencv.Video.FarnebackOpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.FarnebackOpticalFlow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NumIters = numIters;
		}
#pragma warning restore 0169

		/// <summary>
		/// Int property backed by the Java getNumIters and setNumIters methods. Every read and
		/// write crosses JNI; no value is kept on the managed side.
		/// </summary>
		public virtual unsafe int NumIters {
			[Register ("getNumIters", "()I", "GetGetNumItersHandler")]
			get {
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method ("getNumIters.()I", this, null);
				} finally {
				}
			}
			[Register ("setNumIters", "(I)V", "GetSetNumIters_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setNumIters.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the Java getNumLevels callback; it is created once, on first
		/// request.
		/// </summary>
		static Delegate cb_getNumLevels;
#pragma warning disable 0169
		static Delegate GetGetNumLevelsHandler ()
		{
			if (cb_getNumLevels == null)
				cb_getNumLevels = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetNumLevels);
			return cb_getNumLevels;
		}

		/// <summary>
		/// Java-to-managed entry for getNumLevels. It returns the peer's virtual NumLevels value.
		/// </summary>
		static int n_GetNumLevels (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Opencv.Video.FarnebackOpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.FarnebackOpticalFlow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NumLevels;
		}
#pragma warning restore 0169

		static Delegate cb_setNumLevels_I;
#pragma warning disable 0169
		static Delegate GetSetNumLevels_IHandler ()
		{
			if (cb_setNumLevels_I == null)
				cb_setNumLevels_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetNumLevels_I);
			return cb_setNumLevels_I;
		}

		/// <summary>
		/// Java-to-managed entry for setNumLevels. It writes the incoming int through the virtual
		/// NumLevels setter.
		/// </summary>
		static void n_SetNumLevels_I (IntPtr jnienv, IntPtr native__this, int numLevels)
		{
			global::Org.Opencv.Video.FarnebackOpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.FarnebackOpticalFlow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.NumLevels = numLevels;
		}
#pragma warning restore 0169

		/// <summary>
		/// Int property backed by the Java getNumLevels and setNumLevels methods, resolved through
		/// _members by name and descriptor.
		/// </summary>
		public virtual unsafe int NumLevels {
			[Register ("getNumLevels", "()I", "GetGetNumLevelsHandler")]
			get {
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method ("getNumLevels.()I", this, null);
				} finally {
				}
			}
			[Register ("setNumLevels", "(I)V", "GetSetNumLevels_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setNumLevels.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the Java getPolyN callback; it is built lazily by
		/// GetGetPolyNHandler.
		/// </summary>
		static Delegate cb_getPolyN;
#pragma warning disable 0169
		static Delegate GetGetPolyNHandler ()
		{
			if (cb_getPolyN == null)
				cb_getPolyN = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetPolyN);
			return cb_getPolyN;
		}

		/// <summary>
		/// Java-to-managed entry for getPolyN. It forwards to the peer's virtual PolyN getter.
		/// </summary>
		static int n_GetPolyN (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Opencv.Video.FarnebackOpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.FarnebackOpticalFlow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PolyN;
		}
#pragma warning restore 0169

		static Delegate cb_setPolyN_I;
#pragma warning disable 0169
		static Delegate GetSetPolyN_IHandler ()
		{
			if (cb_setPolyN_I == null)
				cb_setPolyN_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetPolyN_I);
			return cb_setPolyN_I;
		}

		/// <summary>
		/// Java-to-managed entry for setPolyN. It assigns the incoming int through the peer's
		/// virtual PolyN setter.
		/// </summary>
		static void n_SetPolyN_I (IntPtr jnienv, IntPtr native__this, int polyN)
		{
			global::Org.Opencv.Video.FarnebackOpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.FarnebackOpticalFlow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PolyN = polyN;
		}
#pragma warning restore 0169

		/// <summary>
		/// Int property backed by the Java getPolyN and setPolyN methods. No range check is done
		/// here, so any int is handed to Java as is.
		/// </summary>
		public virtual unsafe int PolyN {
			[Register ("getPolyN", "()I", "GetGetPolyNHandler")]
			get {
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method ("getPolyN.()I", this, null);
				} finally {
				}
			}
			[Register ("setPolyN", "(I)V", "GetSetPolyN_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setPolyN.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the Java getPolySigma callback; it uses a delegate type whose return
		/// type matches the double result of n_GetPolySigma.
		/// </summary>
		static Delegate cb_getPolySigma;
#pragma warning disable 0169
		static Delegate GetGetPolySigmaHandler ()
		{
			if (cb_getPolySigma == null)
				cb_getPolySigma = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetPolySigma);
			return cb_getPolySigma;
		}

		/// <summary>
		/// Java-to-managed entry for getPolySigma. It returns the peer's virtual PolySigma as a
		/// double.
		/// </summary>
		static double n_GetPolySigma (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Opencv.Video.FarnebackOpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.FarnebackOpticalFlow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PolySigma;
		}
#pragma warning restore 0169

		static Delegate cb_setPolySigma_D;
#pragma warning disable 0169
		static Delegate GetSetPolySigma_DHandler ()
		{
			if (cb_setPolySigma_D == null)
				cb_setPolySigma_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_SetPolySigma_D);
			return cb_setPolySigma_D;
		}

		/// <summary>
		/// Java-to-managed entry for setPolySigma. It receives the double directly and assigns it
		/// through the virtual setter.
		/// </summary>
		static void n_SetPolySigma_D (IntPtr jnienv, IntPtr native__this, double polySigma)
		{
			global::Org.Opencv.Video.FarnebackOpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.FarnebackOpticalFlow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PolySigma = polySigma;
		}
#pragma warning restore 0169

		/// <summary>
		/// Double property: D in the descriptor is the JNI code for a Java double, which is why the
		/// Double invoke variant is used for the getter.
		/// </summary>
		public virtual unsafe double PolySigma {
			[Register ("getPolySigma", "()D", "GetGetPolySigmaHandler")]
			get {
				try {
					return _members.InstanceMethods.InvokeVirtualDoubleMethod ("getPolySigma.()D", this, null);
				} finally {
				}
			}
			[Register ("setPolySigma", "(D)V", "GetSetPolySigma_DHandler")]
			set {
				try {
					// One stack slot holds the double argument for "(D)V"; the value is passed
					// through with no conversion.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setPolySigma.(D)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the Java getPyrScale callback; it is built on first request by
		/// GetGetPyrScaleHandler.
		/// </summary>
		static Delegate cb_getPyrScale;
#pragma warning disable 0169
		static Delegate GetGetPyrScaleHandler ()
		{
			if (cb_getPyrScale == null)
				cb_getPyrScale = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetPyrScale);
			return cb_getPyrScale;
		}

		/// <summary>
		/// Java-to-managed entry for getPyrScale. It forwards to the virtual PyrScale getter of the
		/// resolved peer.
		/// </summary>
		static double n_GetPyrScale (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Opencv.Video.FarnebackOpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.FarnebackOpticalFlow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PyrScale;
		}
#pragma warning restore 0169

		static Delegate cb_setPyrScale_D;
#pragma warning disable 0169
		static Delegate GetSetPyrScale_DHandler ()
		{
			if (cb_setPyrScale_D == null)
				cb_setPyrScale_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_SetPyrScale_D);
			return cb_setPyrScale_D;
		}

		/// <summary>
		/// Java-to-managed entry for setPyrScale. It assigns the incoming double through the
		/// virtual PyrScale setter.
		/// </summary>
		static void n_SetPyrScale_D (IntPtr jnienv, IntPtr native__this, double pyrScale)
		{
			global::Org.Opencv.Video.FarnebackOpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.FarnebackOpticalFlow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PyrScale = pyrScale;
		}
#pragma warning restore 0169

		/// <summary>
		/// Double property backed by the Java getPyrScale and setPyrScale methods, following the
		/// same pattern as PolySigma.
		/// </summary>
		public virtual unsafe double PyrScale {
			[Register ("getPyrScale", "()D", "GetGetPyrScaleHandler")]
			get {
				try {
					return _members.InstanceMethods.InvokeVirtualDoubleMethod ("getPyrScale.()D", this, null);
				} finally {
				}
			}
			[Register ("setPyrScale", "(D)V", "GetSetPyrScale_DHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setPyrScale.(D)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the Java getWinSize callback; it is created lazily by
		/// GetGetWinSizeHandler.
		/// </summary>
		static Delegate cb_getWinSize;
#pragma warning disable 0169
		static Delegate GetGetWinSizeHandler ()
		{
			if (cb_getWinSize == null)
				cb_getWinSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetWinSize);
			return cb_getWinSize;
		}

		/// <summary>
		/// Java-to-managed entry for getWinSize. It returns the peer's virtual WinSize value.
		/// </summary>
		static int n_GetWinSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Opencv.Video.FarnebackOpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.FarnebackOpticalFlow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.WinSize;
		}
#pragma warning restore 0169

		static Delegate cb_setWinSize_I;
#pragma warning disable 0169
		static Delegate GetSetWinSize_IHandler ()
		{
			if (cb_setWinSize_I == null)
				cb_setWinSize_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetWinSize_I);
			return cb_setWinSize_I;
		}

		/// <summary>
		/// Java-to-managed entry for setWinSize. It writes the incoming int through the virtual
		/// WinSize setter.
		/// </summary>
		static void n_SetWinSize_I (IntPtr jnienv, IntPtr native__this, int winSize)
		{
			global::Org.Opencv.Video.FarnebackOpticalFlow __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.FarnebackOpticalFlow> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.WinSize = winSize;
		}
#pragma warning restore 0169

		/// <summary>
		/// Int property backed by the Java getWinSize and setWinSize methods. As with the other
		/// properties, nothing is cached on the managed side.
		/// </summary>
		public virtual unsafe int WinSize {
			[Register ("getWinSize", "()I", "GetGetWinSizeHandler")]
			get {
				try {
					return _members.InstanceMethods.InvokeVirtualInt32Method ("getWinSize.()I", this, null);
				} finally {
				}
			}
			[Register ("setWinSize", "(I)V", "GetSetWinSize_IHandler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setWinSize.(I)V", this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Raw handle of the Java class reference held by _members, for internal code that needs
		/// this class as a JNI handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. transfer tells the base class whether this wrapper takes
		/// ownership of javaReference.
		/// </summary>
		protected FarnebackOpticalFlow (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Protected constructor that makes a new Java object through the Java constructor with
		/// descriptor "(J)V", passing addr as a Java long.
		/// </summary>
		[Register (".ctor", "(J)V", "")]
		protected unsafe FarnebackOpticalFlow (long addr)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already set, the Java object exists and this wrapper is being
			// attached to it. Returning here avoids creating a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (addr);
				// GetType() is passed so that a managed subclass gets a Java object for its own
				// type. The handle must be set before FinishCreateInstance runs, because that call
				// works on this instance.
				var __r = _members.InstanceMethods.StartCreateInstance ("(J)V", GetType (), __args);
				// TransferLocalRef hands the local reference returned by StartCreateInstance to
				// this wrapper, which then owns it.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(J)V", this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Calls the static Java __fromPtr__ with addr unchanged and wraps the returned object.
		/// TransferLocalRef gives the returned local reference to the wrapper. A Java null comes
		/// back as a zero handle, and GetObject then returns null.
		/// </summary>
		[Register ("__fromPtr__", "(J)Lorg/opencv/video/FarnebackOpticalFlow;", "")]
		public static unsafe global::Org.Opencv.Video.FarnebackOpticalFlow __fromPtr__ (long addr)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (addr);
				return global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.FarnebackOpticalFlow> (_members.StaticMethods.InvokeObjectMethod ("__fromPtr__.(J)Lorg/opencv/video/FarnebackOpticalFlow;", __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Calls the no-argument static Java create and wraps the result, taking ownership of the
		/// returned local reference.
		/// </summary>
		[Register ("create", "()Lorg/opencv/video/FarnebackOpticalFlow;", "")]
		public static unsafe global::Org.Opencv.Video.FarnebackOpticalFlow Create ()
		{
			try {
				return global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.FarnebackOpticalFlow> (_members.StaticMethods.InvokeObjectMethod ("create.()Lorg/opencv/video/FarnebackOpticalFlow;", null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Overload that passes all eight settings in one call. The slot order must match the
		/// descriptor (IDZIIIDI): for example, slot 1 is pyrScale as D and slot 2 is fastPyramids
		/// as Z. Swapping two slots would send values of the wrong JNI type.
		/// </summary>
		[Register ("create", "(IDZIIIDI)Lorg/opencv/video/FarnebackOpticalFlow;", "")]
		public static unsafe global::Org.Opencv.Video.FarnebackOpticalFlow Create (int numLevels, double pyrScale, bool fastPyramids, int winSize, int numIters, int polyN, double polySigma, int flags)
		{
			try {
				// Eight stack slots, one for each parameter in the descriptor. The buffer is valid
				// only until this method returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [8];
				__args [0] = new JniArgumentValue (numLevels);
				__args [1] = new JniArgumentValue (pyrScale);
				__args [2] = new JniArgumentValue (fastPyramids);
				__args [3] = new JniArgumentValue (winSize);
				__args [4] = new JniArgumentValue (numIters);
				__args [5] = new JniArgumentValue (polyN);
				__args [6] = new JniArgumentValue (polySigma);
				__args [7] = new JniArgumentValue (flags);
				return global::Java.Lang.Object.GetObject<global::Org.Opencv.Video.FarnebackOpticalFlow> (_members.StaticMethods.InvokeObjectMethod ("create.(IDZIIIDI)Lorg/opencv/video/FarnebackOpticalFlow;", __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Binds the Java class name to this managed type. It is static and readonly, so it is set
		/// once when the type is initialized and shared by every property, handler and factory in
		/// the class.
		/// </summary>
		private static readonly JniPeerMembers _members = new XAPeerMembers ("org/opencv/video/FarnebackOpticalFlow", typeof (FarnebackOpticalFlow));
	}
}
