/*
 * Binds the Java class org.opencv.features2d.FlannBasedMatcher to .NET through JNI, so managed
 * code can create Java matcher instances and wrap them. A single static member table resolves the
 * Java class and finds its constructors and static methods by JNI signature. Each constructor or
 * factory gets a local Java reference and hands it to the runtime, which takes ownership of it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Opencv.Features2d {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.opencv.features2d']/class[@name='FlannBasedMatcher']"
	[global::Android.Runtime.Register ("org/opencv/features2d/FlannBasedMatcher", DoNotGenerateAcw=true)]
	public class FlannBasedMatcher : global::Org.Opencv.Features2d.DescriptorMatcher {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The cached member table for this Java class; class_ref, JniPeerMembers, ThresholdClass
		/// and ThresholdType all read from it.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("org/opencv/features2d/FlannBasedMatcher", typeof (FlannBasedMatcher));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object without creating a new one; transfer says whether this
		/// wrapper takes over the given JNI reference.
		/// </summary>
		protected FlannBasedMatcher (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe FlannBasedMatcher () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already attached, the constructor returns instead of creating a
			// second Java instance.
			if (Handle != IntPtr.Zero) {
				return;
			}

			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// TransferLocalRef makes the wrapper own the local reference from StartCreateInstance,
			// and FinishCreateInstance runs only after the handle is set.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::Android.Runtime.Register (".ctor", "(J)V", "")]
		protected unsafe FlannBasedMatcher (long addr) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero) {
				return;
			}

			// The one long argument is passed on the stack as a JNI value that matches the "(J)V"
			// signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (addr);
			var __o = _members.InstanceMethods.StartCreateInstance ("(J)V", GetType (), __args);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(J)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.features2d']/class[@name='FlannBasedMatcher']/method[@name='__fromPtr__' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("__fromPtr__", "(J)Lorg/opencv/features2d/FlannBasedMatcher;", "")]
		public static unsafe global::Org.Opencv.Features2d.FlannBasedMatcher __fromPtr__ (long addr)
		{
			JniArgumentValue* __r_args = stackalloc JniArgumentValue [1];
			__r_args [0] = new JniArgumentValue (addr);
			// The lookup key is the method name and the JNI signature joined by a dot.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("__fromPtr__.(J)Lorg/opencv/features2d/FlannBasedMatcher;", __r_args);
			// GetObject returns the managed wrapper for the returned handle and takes ownership of
			// the local reference.
			var __r = global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.FlannBasedMatcher> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			return __r;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.features2d']/class[@name='FlannBasedMatcher']/method[@name='create' and count(parameter)=0]"
		[global::Android.Runtime.Register ("create", "()Lorg/opencv/features2d/FlannBasedMatcher;", "")]
		public static unsafe global::Org.Opencv.Features2d.FlannBasedMatcher Create ()
		{
			global::Org.Opencv.Features2d.FlannBasedMatcher __result;
			__result = global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.FlannBasedMatcher> (_members.StaticMethods.InvokeObjectMethod ("create.()Lorg/opencv/features2d/FlannBasedMatcher;", null).Handle, JniHandleOwnership.TransferLocalRef);
			return __result;
		}
	}
}
