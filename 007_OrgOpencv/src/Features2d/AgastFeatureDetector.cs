/*
 * Makes a Java feature detector class from OpenCV's features2d package usable from .NET on
 * Android, as a managed Feature2D subclass built the same way as AKAZE. Its three properties
 * forward to Java getters and setters through the shared _members table. Lazily cached connector
 * delegates let calls from Java land on the same virtual properties. New instances come from the
 * static Create overloads or __fromPtr__.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Opencv.Features2d {
	[Register ("org/opencv/features2d/AgastFeatureDetector", DoNotGenerateAcw = true)]
	public class AgastFeatureDetector : Feature2D {
		/// <summary>
		/// Int values 0 to 3 tied to the Java fields named in their Register attributes; by name
		/// they pair with the Type property and Create's type argument.
		/// </summary>
		[Register ("AGAST_5_8")]
		public const int Agast58 = 0;

		[Register ("AGAST_7_12d")]
		public const int AGAST712d = 1;

		[Register ("AGAST_7_12s")]
		public const int AGAST712s = 2;

		[Register ("OAST_9_16")]
		public const int Oast916 = 3;

		/// <summary>
		/// Per-class table that binds every JNI call here to
		/// org/opencv/features2d/AgastFeatureDetector.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/opencv/features2d/AgastFeatureDetector", typeof (AgastFeatureDetector));

		static Delegate cb_getNonmaxSuppression;
		static Delegate cb_setNonmaxSuppression_Z;
		static Delegate cb_getThreshold;
		static Delegate cb_setThreshold_I;
		static Delegate cb_getType;
		static Delegate cb_setType_I;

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
		/// Wraps an existing Java reference, with transfer deciding whether this peer takes it
		/// over.
		/// </summary>
		protected AgastFeatureDetector (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(J)V", "")]
		protected unsafe AgastFeatureDetector (long addr) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creating a Java object when one is already attached to this peer; otherwise it
			// follows the same start, bind, finish order as AKAZE.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (addr);
			var reference = _members.InstanceMethods.StartCreateInstance ("(J)V", GetType (), args);
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(J)V", this, args);
		}

		/// <summary>
		/// Boolean getters need the _PP_Z marshaller rather than the int one used elsewhere.
		/// </summary>
		static Delegate GetGetNonmaxSuppressionHandler ()
		{
			if (cb_getNonmaxSuppression == null)
				cb_getNonmaxSuppression = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_GetNonmaxSuppression));
			return cb_getNonmaxSuppression;
		}

		/// <summary>
		/// Called from Java: finds the managed peer without taking the reference and returns the
		/// virtual property.
		/// </summary>
		static bool n_GetNonmaxSuppression (IntPtr jnienv, IntPtr native__this)
		{
			var self = Java.Lang.Object.GetObject<AgastFeatureDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return self.NonmaxSuppression;
		}

		static Delegate GetSetNonmaxSuppression_ZHandler ()
		{
			if (cb_setNonmaxSuppression_Z == null)
				cb_setNonmaxSuppression_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_SetNonmaxSuppression_Z));
			return cb_setNonmaxSuppression_Z;
		}

		/// <summary>
		/// Java's boolean f is forwarded unchanged to the managed setter.
		/// </summary>
		static void n_SetNonmaxSuppression_Z (IntPtr jnienv, IntPtr native__this, bool f)
		{
			var self = Java.Lang.Object.GetObject<AgastFeatureDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.NonmaxSuppression = f;
		}

		public virtual unsafe bool NonmaxSuppression {
			[Register ("getNonmaxSuppression", "()Z", "GetGetNonmaxSuppressionHandler")]
			get {
				// Boolean call keyed by the ()Z signature; the name and signature must match the
				// Java method exactly.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod ("getNonmaxSuppression.()Z", this, null);
			}
			[Register ("setNonmaxSuppression", "(Z)V", "GetSetNonmaxSuppression_ZHandler")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setNonmaxSuppression.(Z)V", this, args);
			}
		}

		/// <summary>
		/// Threshold here is an int with signature ()I, unlike AKAZE's double Threshold, so it uses
		/// the int marshallers.
		/// </summary>
		static Delegate GetGetThresholdHandler ()
		{
			if (cb_getThreshold == null)
				cb_getThreshold = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetThreshold));
			return cb_getThreshold;
		}

		static int n_GetThreshold (IntPtr jnienv, IntPtr native__this)
		{
			var self = Java.Lang.Object.GetObject<AgastFeatureDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return self.Threshold;
		}

		static Delegate GetSetThreshold_IHandler ()
		{
			if (cb_setThreshold_I == null)
				cb_setThreshold_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetThreshold_I));
			return cb_setThreshold_I;
		}

		static void n_SetThreshold_I (IntPtr jnienv, IntPtr native__this, int threshold)
		{
			var self = Java.Lang.Object.GetObject<AgastFeatureDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.Threshold = threshold;
		}

		public virtual unsafe int Threshold {
			[Register ("getThreshold", "()I", "GetGetThresholdHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getThreshold.()I", this, null);
			}
			[Register ("setThreshold", "(I)V", "GetSetThreshold_IHandler")]
			set {
				// Single stack slot carrying the int threshold for this one call.
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setThreshold.(I)V", this, args);
			}
		}

		/// <summary>
		/// Connector pair for the detector type, the property the type constants above belong with.
		/// </summary>
		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetType));
			return cb_getType;
		}

		static int n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			var self = Java.Lang.Object.GetObject<AgastFeatureDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return self.Type;
		}

		static Delegate GetSetType_IHandler ()
		{
			if (cb_setType_I == null)
				cb_setType_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetType_I));
			return cb_setType_I;
		}

		static void n_SetType_I (IntPtr jnienv, IntPtr native__this, int type)
		{
			var self = Java.Lang.Object.GetObject<AgastFeatureDetector> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			self.Type = type;
		}

		public virtual unsafe int Type {
			[Register ("getType", "()I", "GetGetTypeHandler")]
			get {
				return _members.InstanceMethods.InvokeVirtualInt32Method ("getType.()I", this, null);
			}
			[Register ("setType", "(I)V", "GetSetType_IHandler")]
			set {
				JniArgumentValue* args = stackalloc JniArgumentValue [1];
				args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setType.(I)V", this, args);
			}
		}

		/// <summary>
		/// Calls the static Java __fromPtr__ with addr as a long; TransferLocalRef lets the
		/// returned peer own the local reference.
		/// </summary>
		[Register ("__fromPtr__", "(J)Lorg/opencv/features2d/AgastFeatureDetector;", "")]
		public static unsafe AgastFeatureDetector __fromPtr__ (long addr)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (addr);
			var result = _members.StaticMethods.InvokeObjectMethod ("__fromPtr__.(J)Lorg/opencv/features2d/AgastFeatureDetector;", args);
			return Java.Lang.Object.GetObject<AgastFeatureDetector> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("create", "()Lorg/opencv/features2d/AgastFeatureDetector;", "")]
		public static unsafe AgastFeatureDetector Create ()
		{
			// The parameterless factory passes null because the Java method takes no arguments.
			var result = _members.StaticMethods.InvokeObjectMethod ("create.()Lorg/opencv/features2d/AgastFeatureDetector;", null);
			return Java.Lang.Object.GetObject<AgastFeatureDetector> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("create", "(IZI)Lorg/opencv/features2d/AgastFeatureDetector;", "")]
		public static unsafe AgastFeatureDetector Create (int threshold, bool nonmaxSuppression, int type)
		{
			// Slot order must follow the (IZI) signature: int threshold, boolean
			// nonmaxSuppression, int type.
			JniArgumentValue* args = stackalloc JniArgumentValue [3];
			args [0] = new JniArgumentValue (threshold);
			args [1] = new JniArgumentValue (nonmaxSuppression);
			args [2] = new JniArgumentValue (type);
			var result = _members.StaticMethods.InvokeObjectMethod ("create.(IZI)Lorg/opencv/features2d/AgastFeatureDetector;", args);
			return Java.Lang.Object.GetObject<AgastFeatureDetector> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
