/*
 * Makes a Java class from OpenCV's features2d package usable from .NET on Android, as a managed
 * peer that derives from Feature2D. Each property getter or setter forwards through the shared
 * _members table to the Java virtual method named in its signature string, with any argument held
 * in a stack-allocated JniArgumentValue buffer. In the other direction, each Java method's
 * Register attribute names a static Get...Handler connector. That connector lazily builds and
 * caches a delegate for an n_ method, which finds the managed instance behind the Java handle and
 * reads or writes the same virtual property, so a managed override is reached from Java calls.
 * Instances come from the static Create overloads or __fromPtr__.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Opencv.Features2d {
	[Register ("org/opencv/features2d/AKAZE", DoNotGenerateAcw = true)]
	public class AKAZE : Feature2D {
		/// <summary>
		/// Int values tied to the Java fields named in their Register attributes; by name they pair
		/// with DescriptorType and with the descriptor_type argument of Create.
		/// </summary>
		[Register ("DESCRIPTOR_KAZE")]
		public const int DescriptorKaze = 3;

		[Register ("DESCRIPTOR_KAZE_UPRIGHT")]
		public const int DescriptorKazeUpright = 2;

		[Register ("DESCRIPTOR_MLDB")]
		public const int DescriptorMldb = 5;

		[Register ("DESCRIPTOR_MLDB_UPRIGHT")]
		public const int DescriptorMldbUpright = 4;

		/// <summary>
		/// Per-class table binding every JNI call in this type to the Java class
		/// org/opencv/features2d/AKAZE; class_ref, JniPeerMembers, ThresholdClass and ThresholdType
		/// all read from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/opencv/features2d/AKAZE", typeof (AKAZE));

		/// <summary>
		/// Cached connector delegates, one per Java getter or setter; each stays null until its
		/// Get...Handler first runs and is reused on later calls.
		/// </summary>
		static Delegate cb_getDescriptorChannels;
		static Delegate cb_setDescriptorChannels_I;
		static Delegate cb_getDescriptorSize;
		static Delegate cb_setDescriptorSize_I;
		static Delegate cb_getDescriptorType;
		static Delegate cb_setDescriptorType_I;
		static Delegate cb_getDiffusivity;
		static Delegate cb_setDiffusivity_I;
		static Delegate cb_getNOctaveLayers;
		static Delegate cb_setNOctaveLayers_I;
		static Delegate cb_getNOctaves;
		static Delegate cb_setNOctaves_I;
		static Delegate cb_getThreshold;
		static Delegate cb_setThreshold_D;

		/// <summary>
		/// JNI handle of the Java class, taken from the same peer table the instance calls use.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[System.Diagnostics.DebuggerBrowsable (System.Diagnostics.DebuggerBrowsableState.Never)]
		[System.ComponentModel.EditorBrowsable (System.ComponentModel.EditorBrowsableState.Never)]
		protected override System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this peer takes over that
		/// reference or leaves it with the caller.
		/// </summary>
		protected AKAZE (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates a new Java object through its (J)V constructor, passing addr as a Java long.
		/// </summary>
		[Register (".ctor", "(J)V", "")]
		protected unsafe AKAZE (long addr) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already attached, so constructing another
			// one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (addr);
			// StartCreateInstance uses the runtime type from GetType(), so a managed subclass gets
			// its own Java class; SetHandle binds the local reference before FinishCreateInstance
			// runs the constructor with the same args.
			var reference = _members.InstanceMethods.StartCreateInstance ("(J)V", GetType (), args);
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(J)V", this, args);
		}

		/// <summary>
		/// Connector named in the getter's Register attribute; the delegate for
		/// n_GetDescriptorChannels is built on the first call only and then returned from the
		/// cache.
		/// </summary>
		static Delegate GetGetDescriptorChannelsHandler ()
		{
			if (cb_getDescriptorChannels == null)
				cb_getDescriptorChannels = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetDescriptorChannels));
			return cb_getDescriptorChannels;
		}

		/// <summary>
		/// Called from Java: maps native__this to its managed AKAZE without taking ownership of the
		/// reference, then reads the virtual property, so Java sees any managed override.
		/// </summary>
		static int n_GetDescriptorChannels (IntPtr jnienv, IntPtr native__this)
		{
			var self = Java.Lang.Object.GetObject<AKAZE> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return self.DescriptorChannels;
		}

		static Delegate GetSetDescriptorChannels_IHandler ()
		{
			if (cb_setDescriptorChannels_I == null)
				cb_setDescriptorChannels_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetDescriptorChannels_I));
			return cb_setDescriptorChannels_I;
		}

		/// <summary>
		/// Setter counterpart: the int dch comes from the Java caller and is routed through the
		/// managed property setter.
		/// </summary>
		static void n_SetDescriptorChannels_I (IntPtr jnienv, IntPtr native__this, int dch)
		{
			var self = Java.Lang.Object.GetObject<AKAZE> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.DescriptorChannels = dch;
		}

		public virtual unsafe int DescriptorChannels {
			[Register ("getDescriptorChannels", "()I", "GetGetDescriptorChannelsHandler")]
			get {
				// The getter takes no Java arguments, so null is passed; the key is method name
				// plus JNI signature and must match the Java method exactly or the lookup fails.
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getDescriptorChannels.()I", this, null);
			}
			[Register ("setDescriptorChannels", "(I)V", "GetSetDescriptorChannels_IHandler")]
			set {
				// One-slot stack buffer holding the value as a JNI argument; it only has to live
				// for this single call.
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setDescriptorChannels.(I)V", this, args);
			}
		}

		/// <summary>
		/// Same lazy connector pattern for getDescriptorSize, reusing the int-returning _PP_I
		/// marshaller.
		/// </summary>
		static Delegate GetGetDescriptorSizeHandler ()
		{
			if (cb_getDescriptorSize == null)
				cb_getDescriptorSize = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetDescriptorSize));
			return cb_getDescriptorSize;
		}

		static int n_GetDescriptorSize (IntPtr jnienv, IntPtr native__this)
		{
			var self = Java.Lang.Object.GetObject<AKAZE> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return self.DescriptorSize;
		}

		static Delegate GetSetDescriptorSize_IHandler ()
		{
			if (cb_setDescriptorSize_I == null)
				cb_setDescriptorSize_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetDescriptorSize_I));
			return cb_setDescriptorSize_I;
		}

		/// <summary>
		/// Java's dsize argument is forwarded unchanged to the managed DescriptorSize setter.
		/// </summary>
		static void n_SetDescriptorSize_I (IntPtr jnienv, IntPtr native__this, int dsize)
		{
			var self = Java.Lang.Object.GetObject<AKAZE> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.DescriptorSize = dsize;
		}

		public virtual unsafe int DescriptorSize {
			[Register ("getDescriptorSize", "()I", "GetGetDescriptorSizeHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getDescriptorSize.()I", this, null);
			}
			[Register ("setDescriptorSize", "(I)V", "GetSetDescriptorSize_IHandler")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setDescriptorSize.(I)V", this, args);
			}
		}

		/// <summary>
		/// Connector for getDescriptorType; the DESCRIPTOR_ constants above are values of this
		/// property.
		/// </summary>
		static Delegate GetGetDescriptorTypeHandler ()
		{
			if (cb_getDescriptorType == null)
				cb_getDescriptorType = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetDescriptorType));
			return cb_getDescriptorType;
		}

		static int n_GetDescriptorType (IntPtr jnienv, IntPtr native__this)
		{
			var self = Java.Lang.Object.GetObject<AKAZE> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return self.DescriptorType;
		}

		static Delegate GetSetDescriptorType_IHandler ()
		{
			if (cb_setDescriptorType_I == null)
				cb_setDescriptorType_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetDescriptorType_I));
			return cb_setDescriptorType_I;
		}

		/// <summary>
		/// Routes Java's setDescriptorType through the virtual managed setter, so an override sees
		/// calls from both sides.
		/// </summary>
		static void n_SetDescriptorType_I (IntPtr jnienv, IntPtr native__this, int dtype)
		{
			var self = Java.Lang.Object.GetObject<AKAZE> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.DescriptorType = dtype;
		}

		public virtual unsafe int DescriptorType {
			[Register ("getDescriptorType", "()I", "GetGetDescriptorTypeHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getDescriptorType.()I", this, null);
			}
			[Register ("setDescriptorType", "(I)V", "GetSetDescriptorType_IHandler")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setDescriptorType.(I)V", this, args);
			}
		}

		/// <summary>
		/// Diffusivity is handled as a plain int on both sides of the bridge, using the same _PP_I
		/// and _PPI_V marshallers.
		/// </summary>
		static Delegate GetGetDiffusivityHandler ()
		{
			if (cb_getDiffusivity == null)
				cb_getDiffusivity = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetDiffusivity));
			return cb_getDiffusivity;
		}

		static int n_GetDiffusivity (IntPtr jnienv, IntPtr native__this)
		{
			var self = Java.Lang.Object.GetObject<AKAZE> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return self.Diffusivity;
		}

		static Delegate GetSetDiffusivity_IHandler ()
		{
			if (cb_setDiffusivity_I == null)
				cb_setDiffusivity_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetDiffusivity_I));
			return cb_setDiffusivity_I;
		}

		static void n_SetDiffusivity_I (IntPtr jnienv, IntPtr native__this, int diff)
		{
			var self = Java.Lang.Object.GetObject<AKAZE> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.Diffusivity = diff;
		}

		public virtual unsafe int Diffusivity {
			[Register ("getDiffusivity", "()I", "GetGetDiffusivityHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getDiffusivity.()I", this, null);
			}
			[Register ("setDiffusivity", "(I)V", "GetSetDiffusivity_IHandler")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setDiffusivity.(I)V", this, args);
			}
		}

		/// <summary>
		/// Connector pair for the octave-layer count, built the same lazy way.
		/// </summary>
		static Delegate GetGetNOctaveLayersHandler ()
		{
			if (cb_getNOctaveLayers == null)
				cb_getNOctaveLayers = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetNOctaveLayers));
			return cb_getNOctaveLayers;
		}

		static int n_GetNOctaveLayers (IntPtr jnienv, IntPtr native__this)
		{
			var self = Java.Lang.Object.GetObject<AKAZE> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return self.NOctaveLayers;
		}

		static Delegate GetSetNOctaveLayers_IHandler ()
		{
			if (cb_setNOctaveLayers_I == null)
				cb_setNOctaveLayers_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetNOctaveLayers_I));
			return cb_setNOctaveLayers_I;
		}

		static void n_SetNOctaveLayers_I (IntPtr jnienv, IntPtr native__this, int octaveLayers)
		{
			var self = Java.Lang.Object.GetObject<AKAZE> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.NOctaveLayers = octaveLayers;
		}

		public virtual unsafe int NOctaveLayers {
			[Register ("getNOctaveLayers", "()I", "GetGetNOctaveLayersHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getNOctaveLayers.()I", this, null);
			}
			[Register ("setNOctaveLayers", "(I)V", "GetSetNOctaveLayers_IHandler")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setNOctaveLayers.(I)V", this, args);
			}
		}

		/// <summary>
		/// Connector pair for the octave count; each static cb_ field backs exactly one of these
		/// handlers.
		/// </summary>
		static Delegate GetGetNOctavesHandler ()
		{
			if (cb_getNOctaves == null)
				cb_getNOctaves = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetNOctaves));
			return cb_getNOctaves;
		}

		static int n_GetNOctaves (IntPtr jnienv, IntPtr native__this)
		{
			var self = Java.Lang.Object.GetObject<AKAZE> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return self.NOctaves;
		}

		static Delegate GetSetNOctaves_IHandler ()
		{
			if (cb_setNOctaves_I == null)
				cb_setNOctaves_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetNOctaves_I));
			return cb_setNOctaves_I;
		}

		static void n_SetNOctaves_I (IntPtr jnienv, IntPtr native__this, int octaves)
		{
			var self = Java.Lang.Object.GetObject<AKAZE> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.NOctaves = octaves;
		}

		public virtual unsafe int NOctaves {
			[Register ("getNOctaves", "()I", "GetGetNOctavesHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getNOctaves.()I", this, null);
			}
			[Register ("setNOctaves", "(I)V", "GetSetNOctaves_IHandler")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setNOctaves.(I)V", this, args);
			}
		}

		/// <summary>
		/// Uses the _PP_D marshaller because this getter returns a double, unlike the int getters
		/// above.
		/// </summary>
		static Delegate GetGetThresholdHandler ()
		{
			if (cb_getThreshold == null)
				cb_getThreshold = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_D (n_GetThreshold));
			return cb_getThreshold;
		}

		static double n_GetThreshold (IntPtr jnienv, IntPtr native__this)
		{
			var self = Java.Lang.Object.GetObject<AKAZE> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return self.Threshold;
		}

		static Delegate GetSetThreshold_DHandler ()
		{
			// Setter connector with the _PPD_V marshaller, whose extra parameter is a double.
			if (cb_setThreshold_D == null)
				cb_setThreshold_D = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPD_V (n_SetThreshold_D));
			return cb_setThreshold_D;
		}

		static void n_SetThreshold_D (IntPtr jnienv, IntPtr native__this, double threshold)
		{
			var self = Java.Lang.Object.GetObject<AKAZE> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.Threshold = threshold;
		}

		public virtual unsafe double Threshold {
			[Register ("getThreshold", "()D", "GetGetThresholdHandler")]
			get {
				// Double-returning call keyed by the ()D signature; an int call here would not
				// match the Java method.
				return _members.InstanceMethods.InvokeVirtualDoubleMethod ("getThreshold.()D", this, null);
			}
			[Register ("setThreshold", "(D)V", "GetSetThreshold_DHandler")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setThreshold.(D)V", this, args);
			}
		}

		/// <summary>
		/// Calls the static Java __fromPtr__ with addr as a long and wraps the returned object;
		/// TransferLocalRef makes the managed peer own the local reference.
		/// </summary>
		[Register ("__fromPtr__", "(J)Lorg/opencv/features2d/AKAZE;", "")]
		public static unsafe AKAZE __fromPtr__ (long addr)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (addr);
			var result = _members.StaticMethods.InvokeObjectMethod ("__fromPtr__.(J)Lorg/opencv/features2d/AKAZE;", args);
			return Java.Lang.Object.GetObject<AKAZE> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("create", "()Lorg/opencv/features2d/AKAZE;", "")]
		public static unsafe AKAZE Create ()
		{
			// The parameterless Java factory needs no argument buffer, so null is passed.
			var result = _members.StaticMethods.InvokeObjectMethod ("create.()Lorg/opencv/features2d/AKAZE;", null);
			return Java.Lang.Object.GetObject<AKAZE> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("create", "(IIIFIII)Lorg/opencv/features2d/AKAZE;", "")]
		public static unsafe AKAZE Create (int descriptor_type, int descriptor_size, int descriptor_channels, float threshold, int nOctaves, int nOctaveLayers, int diffusivity)
		{
			// Seven slots in the exact order of the (IIIFIII) signature; threshold goes in as a
			// float to match the F, while the Threshold property reads and writes a double.
			JniArgumentValue* args = stackalloc JniArgumentValue [7];
			args [0] = new JniArgumentValue (descriptor_type);
			args [1] = new JniArgumentValue (descriptor_size);
			args [2] = new JniArgumentValue (descriptor_channels);
			args [3] = new JniArgumentValue (threshold);
			args [4] = new JniArgumentValue (nOctaves);
			args [5] = new JniArgumentValue (nOctaveLayers);
			args [6] = new JniArgumentValue (diffusivity);
			var result = _members.StaticMethods.InvokeObjectMethod ("create.(IIIFIII)Lorg/opencv/features2d/AKAZE;", args);
			return Java.Lang.Object.GetObject<AKAZE> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
