/*
 * Binds the Java class org/opencv/features2d/BOWKMeansTrainer as a subclass of the BOWTrainer
 * binding, adding only ways to get an instance. Its three creating constructors select a Java
 * constructor by JNI signature, allocate the object, adopt its reference with SetHandle and then
 * run that constructor with the packed arguments. __fromPtr__ instead asks a static Java method
 * for an instance built from a long address and wraps the result. The (IntPtr, JniHandleOwnership)
 * constructor wraps a Java object the runtime already holds, without calling Java.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Org.Opencv.Features2d
{
	[Register ("org/opencv/features2d/BOWKMeansTrainer", DoNotGenerateAcw = true)]
	public class BOWKMeansTrainer : BOWTrainer
	{
		/// <summary>
		/// Shared lookup table for this class's JNI members, keyed by "name.signature".
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/opencv/features2d/BOWKMeansTrainer", typeof (BOWKMeansTrainer));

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
		/// Used by the runtime for existing Java references; transfer decides whether this wrapper
		/// takes over releasing the reference.
		/// </summary>
		protected BOWKMeansTrainer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.opencv.features2d']/class[@name='BOWKMeansTrainer']/constructor[@name='BOWKMeansTrainer' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register (".ctor", "(I)V", "")]
		public unsafe BOWKMeansTrainer (int clusterCount)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Already bound to a Java object when the runtime activates this wrapper, so creating
			// another must be skipped.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (clusterCount);
			// "(I)V" takes one int, so slot 0 carries clusterCount; SetHandle must precede
			// FinishCreateInstance, which runs the Java constructor on that handle.
			var __r = _members.InstanceMethods.StartCreateInstance ("(I)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(I)V", this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.opencv.features2d']/class[@name='BOWKMeansTrainer']/constructor[@name='BOWKMeansTrainer' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='org.opencv.core.TermCriteria'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register (".ctor", "(ILorg/opencv/core/TermCriteria;II)V", "")]
		public unsafe BOWKMeansTrainer (int clusterCount, global::Org.Opencv.Core.TermCriteria termcrit, int attempts, int flags)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Slots follow "(ILorg/opencv/core/TermCriteria;II)V": 0 is clusterCount, 1 the
				// TermCriteria reference (zero handle if null), 2 is attempts and 3 is flags.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (clusterCount);
				__args [1] = new JniArgumentValue ((termcrit == null) ? IntPtr.Zero : ((global::Java.Lang.Object) termcrit).Handle);
				__args [2] = new JniArgumentValue (attempts);
				__args [3] = new JniArgumentValue (flags);
				var __r = _members.InstanceMethods.StartCreateInstance ("(ILorg/opencv/core/TermCriteria;II)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ILorg/opencv/core/TermCriteria;II)V", this, __args);
			} finally {
				// termcrit stays reachable through both creation steps, since only its raw handle
				// was copied into the buffer.
				GC.KeepAlive (termcrit);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.opencv.features2d']/class[@name='BOWKMeansTrainer']/constructor[@name='BOWKMeansTrainer' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register (".ctor", "(J)V", "")]
		protected unsafe BOWKMeansTrainer (long addr)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// "(J)V" takes one long, so the address alone fills slot 0.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (addr);
			var __r = _members.InstanceMethods.StartCreateInstance ("(J)V", this.GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(J)V", this, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.features2d']/class[@name='BOWKMeansTrainer']/method[@name='__fromPtr__' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("__fromPtr__", "(J)Lorg/opencv/features2d/BOWKMeansTrainer;", "")]
		public static unsafe BOWKMeansTrainer __fromPtr__ (long addr)
		{
			const string __id = "__fromPtr__.(J)Lorg/opencv/features2d/BOWKMeansTrainer;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (addr);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The static method's local reference is adopted under TransferLocalRef, so the
				// returned wrapper owns it.
				return global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.BOWKMeansTrainer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}
