/*
 * Exposes the Java class org/opencv/features2d/BFMatcher to managed code as a subclass of the
 * DescriptorMatcher binding. Every member forwards to Java through the shared _members table,
 * using JNI ids looked up by "name.signature" keys. The public constructors create a new Java
 * object in two steps: they allocate it, then run the matching Java constructor with the packed
 * arguments. Create and __fromPtr__ instead ask static Java methods for an instance and wrap the
 * returned reference.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Org.Opencv.Features2d
{
	[Register ("org/opencv/features2d/BFMatcher", DoNotGenerateAcw = true)]
	public class BFMatcher : DescriptorMatcher
	{
		/// <summary>
		/// Shared by every instance and static call in this class; each key pairs a Java member
		/// name with its JNI signature.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/opencv/features2d/BFMatcher", typeof (BFMatcher));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java reference it already holds; no Java constructor runs,
		/// and transfer decides whether this wrapper takes over releasing that reference.
		/// </summary>
		protected BFMatcher (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register(".ctor", "()V", "")]
		public unsafe BFMatcher()
			: base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the runtime is activating this wrapper for a Java
			// object made on the Java side, so a second Java object must not be created.
			if (Handle != IntPtr.Zero)
				return;

			var __r = _members.InstanceMethods.StartCreateInstance("()V", GetType(), null);
			// SetHandle must come between the two steps, because FinishCreateInstance runs the
			// Java constructor on the handle adopted here; TransferLocalRef makes the wrapper own
			// the allocation's local reference.
			SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance("()V", this, null);
		}

		[Register(".ctor", "(IZ)V", "")]
		public unsafe BFMatcher(int normType, bool crossCheck) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Slots follow the signature "(IZ)V": slot 0 holds the int normType and slot 1 the
			// boolean crossCheck.
			JniArgumentValue* __args = stackalloc JniArgumentValue[2];
			__args[0] = new JniArgumentValue(normType);
			__args[1] = new JniArgumentValue(crossCheck);
			var __r = _members.InstanceMethods.StartCreateInstance("(IZ)V", GetType(), __args);
			SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance("(IZ)V", this, __args);
		}

		[Register(".ctor", "(J)V", "")]
		protected unsafe BFMatcher(long addr) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero) return;

			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			__args[0] = new JniArgumentValue(addr);
			var __r = _members.InstanceMethods.StartCreateInstance("(J)V", GetType(), __args);
			SetHandle(__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance("(J)V", this, __args);
		}

		[Register("__fromPtr__", "(J)Lorg/opencv/features2d/BFMatcher;", "")]
		public static unsafe BFMatcher __fromPtr__(long addr)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue[1];
			__args[0] = new JniArgumentValue(addr);
			// GetObject adopts the returned local reference under TransferLocalRef, so the wrapper
			// owns it and no separate release is needed.
			return Java.Lang.Object.GetObject<BFMatcher>(_members.StaticMethods.InvokeObjectMethod("__fromPtr__.(J)Lorg/opencv/features2d/BFMatcher;", __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register("create", "()Lorg/opencv/features2d/BFMatcher;", "")]
		public static unsafe BFMatcher Create()
		{
			return Java.Lang.Object.GetObject<BFMatcher>(_members.StaticMethods.InvokeObjectMethod("create.()Lorg/opencv/features2d/BFMatcher;", null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register("create", "(IZ)Lorg/opencv/features2d/BFMatcher;", "")]
		public static unsafe BFMatcher Create(int normType, bool crossCheck)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue[2];
			__args[0] = new JniArgumentValue(normType);
			__args[1] = new JniArgumentValue(crossCheck);
			// Same slot order as the two-argument constructor, but the Java static method builds
			// the object and only its reference comes back to be wrapped.
			return Java.Lang.Object.GetObject<BFMatcher>(_members.StaticMethods.InvokeObjectMethod("create.(IZ)Lorg/opencv/features2d/BFMatcher;", __args).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
