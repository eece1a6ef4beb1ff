/*
 * Wraps the Java class org/opencv/features2d/GFTTDetector as a managed peer, so C# code can set up
 * a feature detector and read or change its block size, Harris flag, maximum feature count,
 * minimum distance, quality level and K value. Calls from C# go out through the JNI member table
 * in _members, each keyed by a string made of the Java method name and its JNI signature. Calls
 * from Java into a managed subclass that overrides a member come back through the static n_
 * callbacks, which find the managed peer and forward to the same C# member. Each callback delegate
 * is built on first request by its Get...Handler method and cached in a static field. Instances
 * come from the Create overloads or __fromPtr__, which take ownership of the local reference Java
 * returns.
 */
using System;
using Android.Runtime;
using Java.Interop;


namespace Org.Opencv.Features2d
{
	/// <summary>
	/// <para>Wrapping class for feature detection using the goodFeaturesToTrack function.</para>
	/// </summary>
	/// <remarks>
	/// <para>Wrapping class for feature detection using the goodFeaturesToTrack function.</para>
	/// <para><para></para> javadoc: GFTTDetector</para>
	/// </remarks>
	[global::Android.Runtime.Register ("org/opencv/features2d/GFTTDetector", DoNotGenerateAcw=true)]
	public class GFTTDetector : global::Org.Opencv.Features2d.Feature2D {
		/// <summary>
		/// Cached delegate for the Java-to-managed getBlockSize callback; it stays null until the
		/// handler named in the BlockSize getter's Register attribute is first requested.
		/// </summary>
		static Delegate cb_getBlockSize;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate on the first call and returns the same one afterwards;
		/// _JniMarshal_PP_I matches a callback taking the JNI environment and the Java object and
		/// returning an int.
		/// </summary>
		static Delegate GetGetBlockSizeHandler ()
		{
			if (cb_getBlockSize == null)
				cb_getBlockSize = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetBlockSize);
			return cb_getBlockSize;
		}

		static int n_GetBlockSize (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer means the Java reference still belongs to the caller, so the lookup
			// only borrows it to find or create the managed peer.
			global::Org.Opencv.Features2d.GFTTDetector __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.GFTTDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads through the virtual property, so an override in a C# subclass supplies the
			// value that Java receives.
			return __this.BlockSize;
		}
#pragma warning restore 0169

		static Delegate cb_setBlockSize_I;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy pattern as the getter handler; _JniMarshal_PPI_V adds one int argument and
		/// returns nothing.
		/// </summary>
		static Delegate GetSetBlockSize_IHandler ()
		{
			if (cb_setBlockSize_I == null)
				cb_setBlockSize_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetBlockSize_I);
			return cb_setBlockSize_I;
		}

		static void n_SetBlockSize_I (IntPtr jnienv, IntPtr native__this, int blockSize)
		{
			global::Org.Opencv.Features2d.GFTTDetector __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.GFTTDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Assigns through the virtual property so that a subclass override of the setter sees
			// the value Java passed.
			__this.BlockSize = blockSize;
		}
#pragma warning restore 0169

		public virtual unsafe int BlockSize {
			// "()I" is the JNI signature for no parameters and an int result; the third argument
			// names the handler that supplies the callback for subclasses.
			[Register ("getBlockSize", "()I", "GetGetBlockSizeHandler")]
			get {
				const string __id = "getBlockSize.()I";

				try {
					// No arguments are passed, so null is given; the virtual invoke picks virtual
					// or non-virtual dispatch from the instance's runtime type, so a base call
					// from a C# override reaches Java instead of coming back to the override.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			[Register ("setBlockSize", "(I)V", "GetSetBlockSize_IHandler")]
			set {
				const string __id = "setBlockSize.(I)V";

				try {
					// One argument slot per Java parameter, in signature order; the stack memory
					// only lives for this call, which is enough because the invoke copies nothing
					// back.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getHarrisDetector;
#pragma warning disable 0169
		static Delegate GetGetHarrisDetectorHandler ()
		{
			if (cb_getHarrisDetector == null)
				cb_getHarrisDetector = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_GetHarrisDetector);
			return cb_getHarrisDetector;
		}

		static bool n_GetHarrisDetector (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Opencv.Features2d.GFTTDetector __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.GFTTDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual property, so a managed override decides the boolean Java
			// sees.
			return __this.HarrisDetector;
		}
#pragma warning restore 0169

		static Delegate cb_setHarrisDetector_Z;
#pragma warning disable 0169
		static Delegate GetSetHarrisDetector_ZHandler ()
		{
			if (cb_setHarrisDetector_Z == null)
				cb_setHarrisDetector_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPZ_V) n_SetHarrisDetector_Z);
			return cb_setHarrisDetector_Z;
		}

		static void n_SetHarrisDetector_Z (IntPtr jnienv, IntPtr native__this, bool val)
		{
			global::Org.Opencv.Features2d.GFTTDetector __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.GFTTDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming flag is stored through the virtual setter, keeping any subclass
			// override in the path.
			__this.HarrisDetector = val;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.features2d']/class[@name='GFTTDetector']/method[@name='getHarrisDetector' and count(parameter)=0]"
		public virtual unsafe bool HarrisDetector {
			[Register ("getHarrisDetector", "()Z", "GetGetHarrisDetectorHandler")]
			get {
				// "()Z" is the JNI signature for no parameters and a boolean result.
				const string __id = "getHarrisDetector.()Z";

				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}

			[Register ("setHarrisDetector", "(Z)V", "GetSetHarrisDetector_ZHandler")]
			set {
				const string __id = "setHarrisDetector.(Z)V";

				try {
					// The single bool is wrapped as the one JNI argument that "(Z)V" expects.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getMaxFeatures;
#pragma warning disable 0169
		static Delegate GetGetMaxFeaturesHandler ()
		{
			if (cb_getMaxFeatures == null)
				cb_getMaxFeatures = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetMaxFeatures);
			return cb_getMaxFeatures;
		}

		static int n_GetMaxFeatures (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Opencv.Features2d.GFTTDetector __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.GFTTDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same forwarding pattern as BlockSize: the int comes from the virtual MaxFeatures
			// property.
			return __this.MaxFeatures;
		}
#pragma warning restore 0169

		static Delegate cb_setMaxFeatures_I;
#pragma warning disable 0169
		static Delegate GetSetMaxFeatures_IHandler ()
		{
			if (cb_setMaxFeatures_I == null)
				cb_setMaxFeatures_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_V) n_SetMaxFeatures_I);
			return cb_setMaxFeatures_I;
		}

		static void n_SetMaxFeatures_I (IntPtr jnienv, IntPtr native__this, int maxFeatures)
		{
			global::Org.Opencv.Features2d.GFTTDetector __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.GFTTDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java's maxFeatures argument is applied through the virtual MaxFeatures setter.
			__this.MaxFeatures = maxFeatures;
		}
#pragma warning restore 0169

		public virtual unsafe int MaxFeatures {
			[Register ("getMaxFeatures", "()I", "GetGetMaxFeaturesHandler")]
			get {
				// Like BlockSize, an int getter with no parameters, identified by name plus "()I".
				const string __id = "getMaxFeatures.()I";

				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			[Register ("setMaxFeatures", "(I)V", "GetSetMaxFeatures_IHandler")]
			set {
				const string __id = "setMaxFeatures.(I)V";

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The int is wrapped as the only argument matching "(I)V".
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getMinDistance;
#pragma warning disable 0169
		static Delegate GetGetMinDistanceHandler ()
		{
			if (cb_getMinDistance == null)
				cb_getMinDistance = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetMinDistance);
			return cb_getMinDistance;
		}

		static double n_GetMinDistance (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Opencv.Features2d.GFTTDetector __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.GFTTDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The double comes from the virtual MinDistance property, so a subclass override is
			// honoured.
			return __this.MinDistance;
		}
#pragma warning restore 0169

		static Delegate cb_setMinDistance_D;
#pragma warning disable 0169
		static Delegate GetSetMinDistance_DHandler ()
		{
			if (cb_setMinDistance_D == null)
				cb_setMinDistance_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_SetMinDistance_D);
			return cb_setMinDistance_D;
		}

		static void n_SetMinDistance_D (IntPtr jnienv, IntPtr native__this, double minDistance)
		{
			global::Org.Opencv.Features2d.GFTTDetector __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.GFTTDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Java's minDistance argument is stored through the virtual setter.
			__this.MinDistance = minDistance;
		}
#pragma warning restore 0169

		public virtual unsafe double MinDistance {
			[Register ("getMinDistance", "()D", "GetGetMinDistanceHandler")]
			get {
				const string __id = "getMinDistance.()D";

				try {
					// Uses the double-returning invoke to match the "()D" result type.
					var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}

			[Register ("setMinDistance", "(D)V", "GetSetMinDistance_DHandler")]
			set {
				const string __id = "setMinDistance.(D)V";

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The double is wrapped as the single argument of "(D)V".
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		static Delegate cb_getQualityLevel;
#pragma warning disable 0169
		static Delegate GetGetQualityLevelHandler ()
		{
			if (cb_getQualityLevel == null)
				cb_getQualityLevel = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetQualityLevel);
			return cb_getQualityLevel;
		}

		static double n_GetQualityLevel (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Opencv.Features2d.GFTTDetector __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.GFTTDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual QualityLevel property, following the pattern of the other
			// getters.
			return __this.QualityLevel;
		}
#pragma warning restore 0169

		static Delegate cb_setQualityLevel_D;
#pragma warning disable 0169
		static Delegate GetSetQualityLevel_DHandler ()
		{
			if (cb_setQualityLevel_D == null)
				cb_setQualityLevel_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_SetQualityLevel_D);
			return cb_setQualityLevel_D;
		}

		static void n_SetQualityLevel_D (IntPtr jnienv, IntPtr native__this, double qlevel)
		{
			global::Org.Opencv.Features2d.GFTTDetector __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.GFTTDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming qlevel value is applied through the virtual QualityLevel setter.
			__this.QualityLevel = qlevel;
		}
#pragma warning restore 0169

		public virtual unsafe double QualityLevel {
			[Register ("getQualityLevel", "()D", "GetGetQualityLevelHandler")]
			get {
				const string __id = "getQualityLevel.()D";

				try {
					// Double result, as the "()D" signature requires.
					var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}

			[Register ("setQualityLevel", "(D)V", "GetSetQualityLevel_DHandler")]
			set {
				const string __id = "setQualityLevel.(D)V";

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The double is passed as the one argument of "(D)V".
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Holds the Java class reference and caches method IDs by the name-plus-signature keys
		/// used above; being static readonly, one table serves every instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/opencv/features2d/GFTTDetector", typeof (GFTTDetector));
		/// <summary>
		/// Hides the base class's class_ref so code referring to this type gets this Java class
		/// rather than the parent's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this table makes inherited members resolve Java methods against this class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The class handle used together with ThresholdType when deciding how to dispatch a call
		/// on an instance.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// The managed type this table was registered for, compared with an instance's runtime type
		/// to spot managed subclasses.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this wrapper takes ownership
		/// of it or only borrows it.
		/// </summary>
		protected GFTTDetector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.opencv.features2d']/class[@name='GFTTDetector']/constructor[@name='GFTTDetector' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register (".ctor", "(J)V", "")]
		protected unsafe GFTTDetector (long addr)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle here means the Java object already exists and this peer is being
			// attached to it, so no second Java object may be made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (addr);
				// Starts creating the Java instance of the runtime type, which may be a managed
				// subclass, using the "(J)V" constructor that takes one long.
				var __r = _members.InstanceMethods.StartCreateInstance ("(J)V", this.GetType (), __args);
				// The handle has to be set before FinishCreateInstance runs the Java constructor,
				// so callbacks made during construction can find this peer; TransferLocalRef hands
				// the local reference to this wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(J)V", this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.features2d']/class[@name='GFTTDetector']/method[@name='__fromPtr__' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("__fromPtr__", "(J)Lorg/opencv/features2d/GFTTDetector;", "")]
		public static unsafe global::Org.Opencv.Features2d.GFTTDetector __fromPtr__ (long addr)
		{
			// "(J)" takes one long and the result type is this Java class; the key must match
			// exactly or the static method cannot be resolved.
			const string __id = "__fromPtr__.(J)Lorg/opencv/features2d/GFTTDetector;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (addr);
				// Static call, so no instance is passed; only the long address goes in the
				// argument slot.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Turns the returned local reference into a managed object and takes ownership of
				// it.
				return global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.GFTTDetector> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.features2d']/class[@name='GFTTDetector']/method[@name='create' and count(parameter)=0]"
		[Register ("create", "()Lorg/opencv/features2d/GFTTDetector;", "")]
		public static unsafe global::Org.Opencv.Features2d.GFTTDetector Create ()
		{
			const string __id = "create.()Lorg/opencv/features2d/GFTTDetector;";
			try {
				// The no-argument Create passes null as its argument list.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Wraps the new Java object, taking ownership of its local reference.
				return global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.GFTTDetector> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.features2d']/class[@name='GFTTDetector']/method[@name='create' and count(parameter)=6 and parameter[1][@type='int'] and parameter[2][@type='double'] and parameter[3][@type='double'] and parameter[4][@type='int'] and parameter[5][@type='boolean'] and parameter[6][@type='double']]"
		[Register ("create", "(IDDIZD)Lorg/opencv/features2d/GFTTDetector;", "")]
		public static unsafe global::Org.Opencv.Features2d.GFTTDetector Create (int maxCorners, double qualityLevel, double minDistance, int blockSize, bool useHarrisDetector, double k)
		{
			// In JNI signature terms this is int, double, double, int, boolean, double, matching
			// the six parameters in order.
			const string __id = "create.(IDDIZD)Lorg/opencv/features2d/GFTTDetector;";
			try {
				// Six slots whose order must follow the signature exactly; a swapped slot would
				// send a value to the wrong Java parameter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (maxCorners);
				__args [1] = new JniArgumentValue (qualityLevel);
				__args [2] = new JniArgumentValue (minDistance);
				__args [3] = new JniArgumentValue (blockSize);
				// The C# bool is passed as a JNI boolean, the "Z" in the signature.
				__args [4] = new JniArgumentValue (useHarrisDetector);
				__args [5] = new JniArgumentValue (k);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.GFTTDetector> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.features2d']/class[@name='GFTTDetector']/method[@name='create' and count(parameter)=5 and parameter[1][@type='int'] and parameter[2][@type='double'] and parameter[3][@type='double'] and parameter[4][@type='int'] and parameter[5][@type='int']]"
		[Register ("create", "(IDDII)Lorg/opencv/features2d/GFTTDetector;", "")]
		public static unsafe global::Org.Opencv.Features2d.GFTTDetector Create (int maxCorners, double qualityLevel, double minDistance, int blockSize, int gradiantSize)
		{
			// This overload swaps the Harris flag and k for a second int, gradiantSize, giving
			// int, double, double, int, int.
			const string __id = "create.(IDDII)Lorg/opencv/features2d/GFTTDetector;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (maxCorners);
				__args [1] = new JniArgumentValue (qualityLevel);
				__args [2] = new JniArgumentValue (minDistance);
				__args [3] = new JniArgumentValue (blockSize);
				// gradiantSize fills the fifth slot, matching the second "I" after blockSize.
				__args [4] = new JniArgumentValue (gradiantSize);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.GFTTDetector> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.features2d']/class[@name='GFTTDetector']/method[@name='create' and count(parameter)=7 and parameter[1][@type='int'] and parameter[2][@type='double'] and parameter[3][@type='double'] and parameter[4][@type='int'] and parameter[5][@type='int'] and parameter[6][@type='boolean'] and parameter[7][@type='double']]"
		[Register ("create", "(IDDIIZD)Lorg/opencv/features2d/GFTTDetector;", "")]
		public static unsafe global::Org.Opencv.Features2d.GFTTDetector Create (int maxCorners, double qualityLevel, double minDistance, int blockSize, int gradiantSize, bool useHarrisDetector, double k)
		{
			// The widest overload: int, double, double, int, int, boolean, double, joining both
			// shorter forms.
			const string __id = "create.(IDDIIZD)Lorg/opencv/features2d/GFTTDetector;";
			try {
				// Seven slots in signature order; gradiantSize sits before the Harris flag, unlike
				// the six-argument form where the flag comes fifth.
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (maxCorners);
				__args [1] = new JniArgumentValue (qualityLevel);
				__args [2] = new JniArgumentValue (minDistance);
				__args [3] = new JniArgumentValue (blockSize);
				__args [4] = new JniArgumentValue (gradiantSize);
				__args [5] = new JniArgumentValue (useHarrisDetector);
				__args [6] = new JniArgumentValue (k);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the result and takes ownership of the local reference, as the other
				// factories do.
				return global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.GFTTDetector> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the getK callback, created on first request by GetGetKHandler.
		/// </summary>
		static Delegate cb_getK;
#pragma warning disable 0169
		static Delegate GetGetKHandler ()
		{
			if (cb_getK == null)
				cb_getK = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_D) n_GetK);
			return cb_getK;
		}

		static double n_GetK (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Opencv.Features2d.GFTTDetector __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.GFTTDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// K is a plain method rather than a property, so the callback calls the virtual GetK
			// and an override can supply the value.
			return __this.GetK ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.features2d']/class[@name='GFTTDetector']/method[@name='getK' and count(parameter)=0]"
		[Register ("getK", "()D", "GetGetKHandler")]
		public virtual unsafe double GetK ()
		{
			// "()D" is the JNI signature for no parameters and a double result.
			const string __id = "getK.()D";
			try {
				// Same virtual-or-non-virtual dispatch as the property getters.
				var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, null);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the setK callback, filled lazily by GetSetK_DHandler.
		/// </summary>
		static Delegate cb_setK_D;
#pragma warning disable 0169
		static Delegate GetSetK_DHandler ()
		{
			if (cb_setK_D == null)
				cb_setK_D = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPD_V) n_SetK_D);
			return cb_setK_D;
		}

		static void n_SetK_D (IntPtr jnienv, IntPtr native__this, double k)
		{
			global::Org.Opencv.Features2d.GFTTDetector __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.GFTTDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Forwards Java's k argument to the virtual SetK so a subclass override receives it.
			__this.SetK (k);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.features2d']/class[@name='GFTTDetector']/method[@name='setK' and count(parameter)=1 and parameter[1][@type='double']]"
		[Register ("setK", "(D)V", "GetSetK_DHandler")]
		public virtual unsafe void SetK (double k)
		{
			// "(D)V" is one double parameter and no result.
			const string __id = "setK.(D)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// k is wrapped as the single JNI argument before the void invoke.
				__args [0] = new JniArgumentValue (k);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

	}
}
