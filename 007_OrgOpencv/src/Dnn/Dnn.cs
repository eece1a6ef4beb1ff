/*
 * Exposes the static functions of a Java class to managed code, working on Mat, Net and list
 * values. Each wrapper packs its arguments into a stack-allocated JNI argument array and calls the
 * Java method whose "name.signature" key it passes to the shared _members table. Managed objects
 * go across as their handles, strings as new Java strings, and collections as Java lists. A
 * returned object reference is wrapped as a managed peer, and a finally block deletes the
 * temporary local references and keeps the managed arguments alive. ImagesFromBlob is the one
 * method that writes results back into a caller-supplied collection.
 */
using System;
using Android.Runtime;

namespace Org.Opencv.Dnn
{
	/// <summary>
	/// Register ties this managed type to the Java class path. DoNotGenerateAcw means no Java
	/// callable wrapper is generated for it, so the Java class must already exist on the Java side.
	/// </summary>
	[global::Android.Runtime.Register ("org/opencv/dnn/Dnn", DoNotGenerateAcw=true)]
	public class Dnn : global::Java.Lang.Object
	{
		/// <summary>
		/// The backend identifiers are plain ints handed to the Java side. Being const, their
		/// values are compiled into callers and never read from Java at run time, so they must stay
		/// equal to the Java fields named in Register.
		/// </summary>
		[global::Android.Runtime.Register ("DNN_BACKEND_DEFAULT")]
		public const int DnnBackendDefault = 0;

		[global::Android.Runtime.Register ("DNN_BACKEND_HALIDE")]
		public const int DnnBackendHalide = 1;

		[global::Android.Runtime.Register ("DNN_BACKEND_INFERENCE_ENGINE")]
		public const int DnnBackendInferenceEngine = 2;

		/// <summary>
		/// The target identifiers are numbered apart from the backends, so this 0 and
		/// DnnBackendDefault's 0 name different things. Pass each only where its own kind is
		/// expected.
		/// </summary>
		[global::Android.Runtime.Register ("DNN_TARGET_CPU")]
		public const int DnnTargetCpu = 0;

		[global::Android.Runtime.Register ("DNN_TARGET_OPENCL")]
		public const int DnnTargetOpencl = 1;

		/// <summary>
		/// This is the one per-class lookup for the Java class and its methods, and every wrapper
		/// resolves its Java method through it by the "name.signature" key. A mistyped key is found
		/// only when that method is called, not when the class loads.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("org/opencv/dnn/Dnn", typeof (Dnn));

		/// <summary>
		/// Gives the raw JNI handle of the Java class, read from the same peer type that _members
		/// holds.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap a Java object that already exists. transfer says whether
		/// this wrapper takes ownership of javaReference or leaves it with the caller.
		/// </summary>
		protected Dnn (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Dnn () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java peer already exists for this object. Creating another
			// one here would leave two Java objects behind one wrapper.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// GetType() is used instead of typeof(Dnn) so that a managed subclass is created as
			// its own registered Java class. The three steps must run in order: start creation,
			// hand the new reference to this wrapper, then finish.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// TransferLocalRef makes the wrapper the owner of the local reference, so nothing else
			// deletes it.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// The Java method returns void, so its only result is what it leaves in indices, and the
		/// caller must pass an allocated MatOfInt and read it afterwards. In the signature, FF are
		/// the two float thresholds in order and V is the void return.
		/// </summary>
		[global::Android.Runtime.Register ("NMSBoxes", "(Lorg/opencv/core/MatOfRect;Lorg/opencv/core/MatOfFloat;FFLorg/opencv/core/MatOfInt;)V", "")]
		public static unsafe void NMSBoxes (global::Org.Opencv.Core.MatOfRect? bboxes, global::Org.Opencv.Core.MatOfFloat? scores, float score_threshold, float nms_threshold, global::Org.Opencv.Core.MatOfInt? indices)
		{
			try {
				// The five slots are laid out in the same order as the JNI signature, because JNI
				// maps arguments by position, not by name. The block lives only until this method
				// returns, which is after the call completes.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [5];
				// A null wrapper is sent as a zero handle. Whether that is accepted is decided on
				// the Java side.
				__args [0] = new global::Java.Interop.JniArgumentValue ((bboxes == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bboxes).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((scores == null) ? IntPtr.Zero : ((global::Java.Lang.Object) scores).Handle);
				// Floats go by value, so they need no handle, null test or cleanup.
				__args [2] = new global::Java.Interop.JniArgumentValue (score_threshold);
				__args [3] = new global::Java.Interop.JniArgumentValue (nms_threshold);
				__args [4] = new global::Java.Interop.JniArgumentValue ((indices == null) ? IntPtr.Zero : ((global::Java.Lang.Object) indices).Handle);
				// The key is the Java method name, a dot, and its exact JNI signature. It must
				// match the Register attribute above for the right overload to be found.
				_members.StaticMethods.InvokeVoidMethod ("NMSBoxes.(Lorg/opencv/core/MatOfRect;Lorg/opencv/core/MatOfFloat;FFLorg/opencv/core/MatOfInt;)V", __args);
			} finally {
				// KeepAlive holds each wrapper until the call has returned. Without it the
				// collector could finalize a wrapper whose Handle is already copied into __args
				// and release its Java object mid-call.
				global::System.GC.KeepAlive (bboxes);
				global::System.GC.KeepAlive (scores);
				global::System.GC.KeepAlive (indices);
			}
		}

		[global::Android.Runtime.Register ("NMSBoxes", "(Lorg/opencv/core/MatOfRect;Lorg/opencv/core/MatOfFloat;FFLorg/opencv/core/MatOfInt;FI)V", "")]
		public static unsafe void NMSBoxes (global::Org.Opencv.Core.MatOfRect? bboxes, global::Org.Opencv.Core.MatOfFloat? scores, float score_threshold, float nms_threshold, global::Org.Opencv.Core.MatOfInt? indices, float eta, int top_k)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [7];
				__args [0] = new global::Java.Interop.JniArgumentValue ((bboxes == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bboxes).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue ((scores == null) ? IntPtr.Zero : ((global::Java.Lang.Object) scores).Handle);
				__args [2] = new global::Java.Interop.JniArgumentValue (score_threshold);
				__args [3] = new global::Java.Interop.JniArgumentValue (nms_threshold);
				__args [4] = new global::Java.Interop.JniArgumentValue ((indices == null) ? IntPtr.Zero : ((global::Java.Lang.Object) indices).Handle);
				__args [5] = new global::Java.Interop.JniArgumentValue (eta);
				__args [6] = new global::Java.Interop.JniArgumentValue (top_k);
				_members.StaticMethods.InvokeVoidMethod ("NMSBoxes.(Lorg/opencv/core/MatOfRect;Lorg/opencv/core/MatOfFloat;FFLorg/opencv/core/MatOfInt;FI)V", __args);
			} finally {
				global::System.GC.KeepAlive (bboxes);
				global::System.GC.KeepAlive (scores);
				global::System.GC.KeepAlive (indices);
			}
		}

		/// <summary>
		/// This overload forwards only image; every other option is whatever the one-argument Java
		/// overload applies.
		/// </summary>
		[global::Android.Runtime.Register ("blobFromImage", "(Lorg/opencv/core/Mat;)Lorg/opencv/core/Mat;", "")]
		public static unsafe global::Org.Opencv.Core.Mat? BlobFromImage (global::Org.Opencv.Core.Mat? image)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("blobFromImage.(Lorg/opencv/core/Mat;)Lorg/opencv/core/Mat;", __args);
				// TransferLocalRef hands the returned local reference to the new Mat wrapper,
				// which from then on owns releasing it.
				return global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.Mat> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (image);
			}
		}

		/// <summary>
		/// In the signature, D is the double scalefactor, the two Zs are swapRB and crop, and the
		/// Mat after ')' is the return type. Values are forwarded unchanged: a scalefactor of
		/// 1/255.0 reaches Java as that exact double, with no check or clamp here.
		/// </summary>
		[global::Android.Runtime.Register ("blobFromImage", "(Lorg/opencv/core/Mat;DLorg/opencv/core/Size;Lorg/opencv/core/Scalar;ZZ)Lorg/opencv/core/Mat;", "")]
		public static unsafe global::Org.Opencv.Core.Mat? BlobFromImage (global::Org.Opencv.Core.Mat? image, double scalefactor, global::Org.Opencv.Core.Size? size, global::Org.Opencv.Core.Scalar? mean, bool swapRB, bool crop)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [6];
				__args [0] = new global::Java.Interop.JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (scalefactor);
				// size and mean are Java objects passed by handle, which is why their wrappers
				// also appear in the KeepAlive calls below.
				__args [2] = new global::Java.Interop.JniArgumentValue ((size == null) ? IntPtr.Zero : ((global::Java.Lang.Object) size).Handle);
				__args [3] = new global::Java.Interop.JniArgumentValue ((mean == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mean).Handle);
				// A C# bool is marshalled as a JNI jboolean to match the Z slot.
				__args [4] = new global::Java.Interop.JniArgumentValue (swapRB);
				__args [5] = new global::Java.Interop.JniArgumentValue (crop);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("blobFromImage.(Lorg/opencv/core/Mat;DLorg/opencv/core/Size;Lorg/opencv/core/Scalar;ZZ)Lorg/opencv/core/Mat;", __args);
				return global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.Mat> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (image);
				global::System.GC.KeepAlive (size);
				global::System.GC.KeepAlive (mean);
			}
		}

		[global::Android.Runtime.Register ("blobFromImages", "(Ljava/util/List;)Lorg/opencv/core/Mat;", "")]
		public static unsafe global::Org.Opencv.Core.Mat? BlobFromImages (global::System.Collections.Generic.IList<global::Org.Opencv.Core.Mat>? images)
		{
			// The managed list is converted to a local Java list handle before the try. If the
			// conversion throws there is nothing to delete; once it succeeds, the finally block
			// deletes the handle.
			var native_images = global::Android.Runtime.JavaList<global::Org.Opencv.Core.Mat>.ToLocalJniHandle (images);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The list handle goes in directly, without the null test used for wrapper
				// arguments.
				__args [0] = new global::Java.Interop.JniArgumentValue (native_images);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("blobFromImages.(Ljava/util/List;)Lorg/opencv/core/Mat;", __args);
				return global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.Mat> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The list is a local reference owned by this method. Deleting it here keeps the
				// thread's local-reference table from growing when this is called in a loop.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_images);
				global::System.GC.KeepAlive (images);
			}
		}

		[global::Android.Runtime.Register ("blobFromImages", "(Ljava/util/List;DLorg/opencv/core/Size;Lorg/opencv/core/Scalar;ZZ)Lorg/opencv/core/Mat;", "")]
		public static unsafe global::Org.Opencv.Core.Mat? BlobFromImages (global::System.Collections.Generic.IList<global::Org.Opencv.Core.Mat>? images, double scalefactor, global::Org.Opencv.Core.Size? size, global::Org.Opencv.Core.Scalar? mean, bool swapRB, bool crop)
		{
			// This is the same list conversion as the one-argument overload, with the five option
			// arguments following it in the signature order.
			var native_images = global::Android.Runtime.JavaList<global::Org.Opencv.Core.Mat>.ToLocalJniHandle (images);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [6];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_images);
				__args [1] = new global::Java.Interop.JniArgumentValue (scalefactor);
				__args [2] = new global::Java.Interop.JniArgumentValue ((size == null) ? IntPtr.Zero : ((global::Java.Lang.Object) size).Handle);
				__args [3] = new global::Java.Interop.JniArgumentValue ((mean == null) ? IntPtr.Zero : ((global::Java.Lang.Object) mean).Handle);
				__args [4] = new global::Java.Interop.JniArgumentValue (swapRB);
				__args [5] = new global::Java.Interop.JniArgumentValue (crop);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("blobFromImages.(Ljava/util/List;DLorg/opencv/core/Size;Lorg/opencv/core/Scalar;ZZ)Lorg/opencv/core/Mat;", __args);
				return global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.Mat> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_images);
				global::System.GC.KeepAlive (images);
				global::System.GC.KeepAlive (size);
				global::System.GC.KeepAlive (mean);
			}
		}

		[global::Android.Runtime.Register ("imagesFromBlob", "(Lorg/opencv/core/Mat;Ljava/util/List;)V", "")]
		public static unsafe void ImagesFromBlob (global::Org.Opencv.Core.Mat? blob_, global::System.Collections.Generic.IList<global::Org.Opencv.Core.Mat>? images_)
		{
			// images_ is passed as a fresh Java list; the Mats that the Java side puts into it are
			// copied back into the caller's IList before the list is deleted.
			var native_images_ = global::Android.Runtime.JavaList<global::Org.Opencv.Core.Mat>.ToLocalJniHandle (images_);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue ((blob_ == null) ? IntPtr.Zero : ((global::Java.Lang.Object) blob_).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_images_);
				_members.StaticMethods.InvokeVoidMethod ("imagesFromBlob.(Lorg/opencv/core/Mat;Ljava/util/List;)V", __args);
				// What the Java side put into the list comes back into the caller's list.
				if (images_ != null) {
					// Clear runs first, so whatever the caller had in images_ is replaced, not
					// appended to. If Java leaves 3 Mats in the list, images_ ends with exactly 3,
					// whatever it held before. With a null images_ nothing is read back.
					images_.Clear ();
					// DoNotTransfer leaves native_images_ owned by this method, so the finally
					// block can still delete it. The enumerated wrapper does not take it over.
					foreach (var item in global::Android.Runtime.JavaList<global::Org.Opencv.Core.Mat>.FromJniHandle (native_images_, JniHandleOwnership.DoNotTransfer))
						images_.Add (item);
				}
			} finally {
				// The delete happens only after the copy-back loop has enumerated the list.
				// Deleting it first would leave FromJniHandle reading a released reference.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_images_);
				global::System.GC.KeepAlive (blob_);
				global::System.GC.KeepAlive (images_);
			}
		}

		/// <summary>
		/// The path string is passed to Java unchanged; nothing here checks that it exists or is
		/// readable.
		/// </summary>
		[global::Android.Runtime.Register ("readNetFromCaffe", "(Ljava/lang/String;)Lorg/opencv/dnn/Net;", "")]
		public static unsafe global::Org.Opencv.Dnn.Net? ReadNetFromCaffe (string? prototxt)
		{
			// The string becomes a new Java string local reference before the try and is deleted
			// in the finally block after the call. No KeepAlive is needed, since the Java string
			// does not depend on the managed string.
			var native_prototxt = global::Android.Runtime.JNIEnv.NewString (prototxt);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_prototxt);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("readNetFromCaffe.(Ljava/lang/String;)Lorg/opencv/dnn/Net;", __args);
				return global::Java.Lang.Object.GetObject<global::Org.Opencv.Dnn.Net> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_prototxt);
			}
		}

		/// <summary>
		/// This overload takes two paths. prototxt fills slot 0 and caffeModel slot 1, in the same
		/// order as the two String types in the signature.
		/// </summary>
		[global::Android.Runtime.Register ("readNetFromCaffe", "(Ljava/lang/String;Ljava/lang/String;)Lorg/opencv/dnn/Net;", "")]
		public static unsafe global::Org.Opencv.Dnn.Net? ReadNetFromCaffe (string? prototxt, string? caffeModel)
		{
			var native_prototxt = global::Android.Runtime.JNIEnv.NewString (prototxt);
			var native_caffeModel = global::Android.Runtime.JNIEnv.NewString (caffeModel);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_prototxt);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_caffeModel);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("readNetFromCaffe.(Ljava/lang/String;Ljava/lang/String;)Lorg/opencv/dnn/Net;", __args);
				return global::Java.Lang.Object.GetObject<global::Org.Opencv.Dnn.Net> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_prototxt);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_caffeModel);
			}
		}

		/// <summary>
		/// This uses the same string marshalling as ReadNetFromCaffe, with one config path and a
		/// Net result.
		/// </summary>
		[global::Android.Runtime.Register ("readNetFromDarknet", "(Ljava/lang/String;)Lorg/opencv/dnn/Net;", "")]
		public static unsafe global::Org.Opencv.Dnn.Net? ReadNetFromDarknet (string? cfgFile)
		{
			var native_cfgFile = global::Android.Runtime.JNIEnv.NewString (cfgFile);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_cfgFile);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("readNetFromDarknet.(Ljava/lang/String;)Lorg/opencv/dnn/Net;", __args);
				return global::Java.Lang.Object.GetObject<global::Org.Opencv.Dnn.Net> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_cfgFile);
			}
		}

		/// <summary>
		/// cfgFile is slot 0 and darknetModel is slot 1. Both local references are deleted after
		/// the call, whatever it returns.
		/// </summary>
		[global::Android.Runtime.Register ("readNetFromDarknet", "(Ljava/lang/String;Ljava/lang/String;)Lorg/opencv/dnn/Net;", "")]
		public static unsafe global::Org.Opencv.Dnn.Net? ReadNetFromDarknet (string? cfgFile, string? darknetModel)
		{
			var native_cfgFile = global::Android.Runtime.JNIEnv.NewString (cfgFile);
			var native_darknetModel = global::Android.Runtime.JNIEnv.NewString (darknetModel);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_cfgFile);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_darknetModel);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("readNetFromDarknet.(Ljava/lang/String;Ljava/lang/String;)Lorg/opencv/dnn/Net;", __args);
				return global::Java.Lang.Object.GetObject<global::Org.Opencv.Dnn.Net> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_cfgFile);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_darknetModel);
			}
		}

		/// <summary>
		/// The model path goes across as a new Java string, and the returned reference is wrapped
		/// as a Net.
		/// </summary>
		[global::Android.Runtime.Register ("readNetFromTensorflow", "(Ljava/lang/String;)Lorg/opencv/dnn/Net;", "")]
		public static unsafe global::Org.Opencv.Dnn.Net? ReadNetFromTensorflow (string? model)
		{
			var native_model = global::Android.Runtime.JNIEnv.NewString (model);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_model);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("readNetFromTensorflow.(Ljava/lang/String;)Lorg/opencv/dnn/Net;", __args);
				return global::Java.Lang.Object.GetObject<global::Org.Opencv.Dnn.Net> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_model);
			}
		}

		/// <summary>
		/// model is first and config is second, both in __args and in the signature.
		/// </summary>
		[global::Android.Runtime.Register ("readNetFromTensorflow", "(Ljava/lang/String;Ljava/lang/String;)Lorg/opencv/dnn/Net;", "")]
		public static unsafe global::Org.Opencv.Dnn.Net? ReadNetFromTensorflow (string? model, string? config)
		{
			var native_model = global::Android.Runtime.JNIEnv.NewString (model);
			var native_config = global::Android.Runtime.JNIEnv.NewString (config);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_model);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_config);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("readNetFromTensorflow.(Ljava/lang/String;Ljava/lang/String;)Lorg/opencv/dnn/Net;", __args);
				return global::Java.Lang.Object.GetObject<global::Org.Opencv.Dnn.Net> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_model);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_config);
			}
		}

		/// <summary>
		/// The single-path overload leaves the binary-or-not choice to the one-argument Java
		/// method.
		/// </summary>
		[global::Android.Runtime.Register ("readNetFromTorch", "(Ljava/lang/String;)Lorg/opencv/dnn/Net;", "")]
		public static unsafe global::Org.Opencv.Dnn.Net? ReadNetFromTorch (string? model)
		{
			var native_model = global::Android.Runtime.JNIEnv.NewString (model);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_model);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("readNetFromTorch.(Ljava/lang/String;)Lorg/opencv/dnn/Net;", __args);
				return global::Java.Lang.Object.GetObject<global::Org.Opencv.Dnn.Net> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_model);
			}
		}

		/// <summary>
		/// isBinary is the Z in the signature and goes by value, so only the string reference needs
		/// deleting.
		/// </summary>
		[global::Android.Runtime.Register ("readNetFromTorch", "(Ljava/lang/String;Z)Lorg/opencv/dnn/Net;", "")]
		public static unsafe global::Org.Opencv.Dnn.Net? ReadNetFromTorch (string? model, bool isBinary)
		{
			var native_model = global::Android.Runtime.JNIEnv.NewString (model);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_model);
				__args [1] = new global::Java.Interop.JniArgumentValue (isBinary);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("readNetFromTorch.(Ljava/lang/String;Z)Lorg/opencv/dnn/Net;", __args);
				return global::Java.Lang.Object.GetObject<global::Org.Opencv.Dnn.Net> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_model);
			}
		}

		/// <summary>
		/// This marshals the same way as ReadNetFromTorch but returns a Mat wrapper instead of a
		/// Net.
		/// </summary>
		[global::Android.Runtime.Register ("readTorchBlob", "(Ljava/lang/String;)Lorg/opencv/core/Mat;", "")]
		public static unsafe global::Org.Opencv.Core.Mat? ReadTorchBlob (string? filename)
		{
			var native_filename = global::Android.Runtime.JNIEnv.NewString (filename);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_filename);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("readTorchBlob.(Ljava/lang/String;)Lorg/opencv/core/Mat;", __args);
				return global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.Mat> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_filename);
			}
		}

		/// <summary>
		/// isBinary is forwarded unchanged as the Z slot, and only native_filename is cleaned up.
		/// </summary>
		[global::Android.Runtime.Register ("readTorchBlob", "(Ljava/lang/String;Z)Lorg/opencv/core/Mat;", "")]
		public static unsafe global::Org.Opencv.Core.Mat? ReadTorchBlob (string? filename, bool isBinary)
		{
			var native_filename = global::Android.Runtime.JNIEnv.NewString (filename);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_filename);
				__args [1] = new global::Java.Interop.JniArgumentValue (isBinary);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("readTorchBlob.(Ljava/lang/String;Z)Lorg/opencv/core/Mat;", __args);
				return global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.Mat> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_filename);
			}
		}

		/// <summary>
		/// Nothing is returned; the only effect is whatever the Java method does with the two
		/// paths.
		/// </summary>
		[global::Android.Runtime.Register ("shrinkCaffeModel", "(Ljava/lang/String;Ljava/lang/String;)V", "")]
		public static unsafe void ShrinkCaffeModel (string? src, string? dst)
		{
			var native_src = global::Android.Runtime.JNIEnv.NewString (src);
			var native_dst = global::Android.Runtime.JNIEnv.NewString (dst);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_src);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_dst);
				_members.StaticMethods.InvokeVoidMethod ("shrinkCaffeModel.(Ljava/lang/String;Ljava/lang/String;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_src);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_dst);
			}
		}

		/// <summary>
		/// layersTypes becomes a Java List of strings that only the Java method sees. Unlike
		/// ImagesFromBlob, nothing is read back, so the caller's IList is left as it was.
		/// </summary>
		[global::Android.Runtime.Register ("shrinkCaffeModel", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/List;)V", "")]
		public static unsafe void ShrinkCaffeModel (string? src, string? dst, global::System.Collections.Generic.IList<string>? layersTypes)
		{
			var native_src = global::Android.Runtime.JNIEnv.NewString (src);
			var native_dst = global::Android.Runtime.JNIEnv.NewString (dst);
			// The list is converted after both strings and before the try, so all three local
			// references exist when the finally block deletes them.
			var native_layersTypes = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (layersTypes);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_src);
				__args [1] = new global::Java.Interop.JniArgumentValue (native_dst);
				__args [2] = new global::Java.Interop.JniArgumentValue (native_layersTypes);
				_members.StaticMethods.InvokeVoidMethod ("shrinkCaffeModel.(Ljava/lang/String;Ljava/lang/String;Ljava/util/List;)V", __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_src);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_dst);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_layersTypes);
				// Keeping the managed list alive until the call ends matches how the other
				// reference arguments are handled.
				global::System.GC.KeepAlive (layersTypes);
			}
		}
	}
}
