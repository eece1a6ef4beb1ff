/*
 * Binds the Java class org/opencv/features2d/BOWImgDescriptorExtractor, forwarding each property
 * and method to its Java counterpart by a "name.signature" key through the shared _members table.
 * Each overridable member comes in three parts: a public virtual that makes the JNI call, a static
 * n_ callback Java can invoke, and a Get...Handler method, named in the Register attribute, that
 * builds and caches the callback's delegate in a cb_ field. Through that delegate and n_ method,
 * Java calls reach a managed subclass's override. Reference arguments go to Java as handles, with
 * null sent as a zero handle, and are kept alive until the call returns.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Org.Opencv.Features2d
{
	[Register ("org/opencv/features2d/BOWImgDescriptorExtractor", DoNotGenerateAcw = true)]
	public class BOWImgDescriptorExtractor : Java.Lang.Object
	{
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/opencv/features2d/BOWImgDescriptorExtractor", typeof (BOWImgDescriptorExtractor));

		/// <summary>
		/// One cached delegate per overridable Java method; each stays null until its handler first
		/// runs and is then reused.
		/// </summary>
		static Delegate cb_getNativeObjAddr;
		static Delegate cb_getVocabulary;
		static Delegate cb_setVocabulary_Lorg_opencv_core_Mat_;
		static Delegate cb_compute_Lorg_opencv_core_Mat_Lorg_opencv_core_MatOfKeyPoint_Lorg_opencv_core_Mat_;
		static Delegate cb_descriptorSize;
		static Delegate cb_descriptorType;

		/// <summary>
		/// Reads and writes the Java instance field nativeObj directly; ".J" is the JNI type code
		/// for a 64-bit long, so this key must match the Java field's declared type.
		/// </summary>
		[Register("nativeObj")]
		protected long NativeObj {
			get {
				return _members.InstanceFields.GetInt64Value("nativeObj.J", this);
			}
			set {
				_members.InstanceFields.SetValue("nativeObj.J", this, value);
			}
		}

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
		/// Lets the runtime wrap a Java reference it already holds without running any Java
		/// constructor.
		/// </summary>
		protected BOWImgDescriptorExtractor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(J)V", "")]
		protected unsafe BOWImgDescriptorExtractor (long addr)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skipped when the runtime has already bound a Java object to this wrapper, which
			// keeps a second Java object from being created.
			if (Handle != IntPtr.Zero)
				return;


			{
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (addr);
				// Allocation, SetHandle and FinishCreateInstance must stay in this order: the Java
				// constructor with the long address runs only after the wrapper owns the new
				// reference.
				var __r = _members.InstanceMethods.StartCreateInstance ("(J)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(J)V", this, __args);
			}
		}

		static Delegate GetGetNativeObjAddrHandler ()
		{
			if (cb_getNativeObjAddr == null)
				cb_getNativeObjAddr = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetNativeObjAddr);
			return cb_getNativeObjAddr;
		}

		static long n_GetNativeObjAddr (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the JNI reference belongs to the calling Java frame; the
			// wrapper found or made here must not release it.
			global::Org.Opencv.Features2d.BOWImgDescriptorExtractor __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.BOWImgDescriptorExtractor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Goes through the virtual property, so a managed override supplies the value Java
			// receives.
			return __this.NativeObjAddr;
		}

		public virtual unsafe long NativeObjAddr {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.features2d']/class[@name='BOWImgDescriptorExtractor']/method[@name='getNativeObjAddr' and count(parameter)=0]"
			[Register ("getNativeObjAddr", "()J", "GetGetNativeObjAddrHandler")]
			get {
				// Calls Java getNativeObjAddr and returns its long result unchanged.
				return _members.InstanceMethods.InvokeVirtualInt64Method ("getNativeObjAddr.()J", this, null);
			}
		}

		static Delegate GetGetVocabularyHandler ()
		{
			if (cb_getVocabulary == null)
				cb_getVocabulary = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVocabulary);
			return cb_getVocabulary;
		}

		static IntPtr n_GetVocabulary (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Opencv.Features2d.BOWImgDescriptorExtractor __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.BOWImgDescriptorExtractor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java its own local reference to the Mat, while the wrapper
			// keeps its reference for managed code.
			return JNIEnv.ToLocalJniHandle (__this.Vocabulary);
		}

		static Delegate GetSetVocabulary_Lorg_opencv_core_Mat_Handler ()
		{
			if (cb_setVocabulary_Lorg_opencv_core_Mat_ == null)
				cb_setVocabulary_Lorg_opencv_core_Mat_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetVocabulary_Lorg_opencv_core_Mat_);
			return cb_setVocabulary_Lorg_opencv_core_Mat_;
		}

		static void n_SetVocabulary_Lorg_opencv_core_Mat_ (IntPtr jnienv, IntPtr native__this, IntPtr native_vocabulary)
		{
			global::Org.Opencv.Features2d.BOWImgDescriptorExtractor __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.BOWImgDescriptorExtractor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming Mat is wrapped without taking ownership, then assigned through the
			// virtual setter so an override sees it.
			global::Org.Opencv.Core.Mat vocabulary = global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.Mat> (native_vocabulary, JniHandleOwnership.DoNotTransfer);
			__this.Vocabulary = vocabulary;
		}

		public virtual unsafe Org.Opencv.Core.Mat Vocabulary {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.features2d']/class[@name='BOWImgDescriptorExtractor']/method[@name='getVocabulary' and count(parameter)=0]"
			[Register ("getVocabulary", "()Lorg/opencv/core/Mat;", "GetGetVocabularyHandler")]
			get {
				// The returned Mat reference is adopted under TransferLocalRef, so the new Mat
				// wrapper owns it.
				return Java.Lang.Object.GetObject<Org.Opencv.Core.Mat> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getVocabulary.()Lorg/opencv/core/Mat;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.features2d']/class[@name='BOWImgDescriptorExtractor']/method[@name='setVocabulary' and count(parameter)=1 and parameter[1][@type='org.opencv.core.Mat']]"
			[Register ("setVocabulary", "(Lorg/opencv/core/Mat;)V", "GetSetVocabulary_Lorg_opencv_core_Mat_Handler")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value becomes a zero handle, which Java receives as null.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod ("setVocabulary.(Lorg/opencv/core/Mat;)V", this, __args);
				} finally {
					// Keeps the managed Mat wrapper reachable until the Java call has returned, so
					// its handle cannot be released while Java still uses it.
					GC.KeepAlive (value);
				}
			}
		}

		[Register ("__fromPtr__", "(J)Lorg/opencv/features2d/BOWImgDescriptorExtractor;", "")]
		public static unsafe BOWImgDescriptorExtractor __fromPtr__ (long addr)
		{
			// JNI key for the static Java method taking one long and returning this class.
			const string __id = "__fromPtr__.(J)Lorg/opencv/features2d/BOWImgDescriptorExtractor;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (addr);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// TransferLocalRef hands the returned reference to the new wrapper, which then
				// owns it.
				return global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.BOWImgDescriptorExtractor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate GetCompute_Lorg_opencv_core_Mat_Lorg_opencv_core_MatOfKeyPoint_Lorg_opencv_core_Mat_Handler ()
		{
			if (cb_compute_Lorg_opencv_core_Mat_Lorg_opencv_core_MatOfKeyPoint_Lorg_opencv_core_Mat_ == null)
				cb_compute_Lorg_opencv_core_Mat_Lorg_opencv_core_MatOfKeyPoint_Lorg_opencv_core_Mat_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Compute_Lorg_opencv_core_Mat_Lorg_opencv_core_MatOfKeyPoint_Lorg_opencv_core_Mat_);
			return cb_compute_Lorg_opencv_core_Mat_Lorg_opencv_core_MatOfKeyPoint_Lorg_opencv_core_Mat_;
		}

		/// <summary>
		/// All three arguments and the receiver come from the Java caller and are wrapped with
		/// DoNotTransfer; the call then goes through the virtual Compute so a managed override
		/// runs.
		/// </summary>
		static void n_Compute_Lorg_opencv_core_Mat_Lorg_opencv_core_MatOfKeyPoint_Lorg_opencv_core_Mat_ (IntPtr jnienv, IntPtr native__this, IntPtr native_image, IntPtr native_keypoints, IntPtr native_imgDescriptor)
		{
			global::Org.Opencv.Features2d.BOWImgDescriptorExtractor __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.BOWImgDescriptorExtractor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Opencv.Core.Mat image = global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.Mat> (native_image, JniHandleOwnership.DoNotTransfer);
			global::Org.Opencv.Core.MatOfKeyPoint keypoints = global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.MatOfKeyPoint> (native_keypoints, JniHandleOwnership.DoNotTransfer);
			global::Org.Opencv.Core.Mat imgDescriptor = global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.Mat> (native_imgDescriptor, JniHandleOwnership.DoNotTransfer);
			__this.Compute (image, keypoints, imgDescriptor);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.features2d']/class[@name='BOWImgDescriptorExtractor']/method[@name='compute' and count(parameter)=3 and parameter[1][@type='org.opencv.core.Mat'] and parameter[2][@type='org.opencv.core.MatOfKeyPoint'] and parameter[3][@type='org.opencv.core.Mat']]"
		[Register ("compute", "(Lorg/opencv/core/Mat;Lorg/opencv/core/MatOfKeyPoint;Lorg/opencv/core/Mat;)V", "GetCompute_Lorg_opencv_core_Mat_Lorg_opencv_core_MatOfKeyPoint_Lorg_opencv_core_Mat_Handler")]
		public virtual unsafe void Compute (global::Org.Opencv.Core.Mat image, global::Org.Opencv.Core.MatOfKeyPoint keypoints, global::Org.Opencv.Core.Mat imgDescriptor)
		{
			try {
				// Slots follow the Java signature: 0 is image, 1 is keypoints and 2 is
				// imgDescriptor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
				__args [1] = new JniArgumentValue ((keypoints == null) ? IntPtr.Zero : ((global::Java.Lang.Object) keypoints).Handle);
				__args [2] = new JniArgumentValue ((imgDescriptor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) imgDescriptor).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("compute.(Lorg/opencv/core/Mat;Lorg/opencv/core/MatOfKeyPoint;Lorg/opencv/core/Mat;)V", this, __args);
			} finally {
				// All three wrappers stay reachable until after the Java call, since only their
				// raw handles were copied into the argument buffer.
				GC.KeepAlive (image);
				GC.KeepAlive (keypoints);
				GC.KeepAlive (imgDescriptor);
			}
		}

		static Delegate GetDescriptorSizeHandler ()
		{
			if (cb_descriptorSize == null)
				cb_descriptorSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_DescriptorSize);
			return cb_descriptorSize;
		}

		static int n_DescriptorSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Opencv.Features2d.BOWImgDescriptorExtractor __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.BOWImgDescriptorExtractor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The int from the virtual method goes back to Java as the "I" return value of
			// descriptorSize.
			return __this.DescriptorSize ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.features2d']/class[@name='BOWImgDescriptorExtractor']/method[@name='descriptorSize' and count(parameter)=0]"
		[Register ("descriptorSize", "()I", "GetDescriptorSizeHandler")]
		public virtual unsafe int DescriptorSize ()
		{
			// "()I" takes no arguments, so no argument buffer is passed and the Java int is
			// returned as is.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("descriptorSize.()I", this, null);
		}

		static Delegate GetDescriptorTypeHandler ()
		{
			if (cb_descriptorType == null)
				cb_descriptorType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_DescriptorType);
			return cb_descriptorType;
		}

		static int n_DescriptorType (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Opencv.Features2d.BOWImgDescriptorExtractor __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.BOWImgDescriptorExtractor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Dispatches through the virtual method so an override's result reaches the Java
			// caller.
			return __this.DescriptorType ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.features2d']/class[@name='BOWImgDescriptorExtractor']/method[@name='descriptorType' and count(parameter)=0]"
		[Register ("descriptorType", "()I", "GetDescriptorTypeHandler")]
		public virtual unsafe int DescriptorType ()
		{
			// Same shape as DescriptorSize: no arguments, an int result read straight from the
			// Java call.
			return _members.InstanceMethods.InvokeVirtualInt32Method ("descriptorType.()I", this, null);
		}
	}
}
