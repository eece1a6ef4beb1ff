/*
 * Exposes a Java org.opencv.dnn.Net object to managed code. Each public member forwards to the
 * Java method with the same JNI name and signature through the shared _members table, turning
 * strings, lists, arrays and wrapped objects into JNI handles and releasing the temporary ones
 * afterwards. Calls in the other direction, from Java into the virtual managed members, go through
 * the static n_ callbacks; each Get...Handler method creates its callback's delegate on first
 * request, and each Register attribute names that handler. The list parameters of Forward and
 * GetLayerTypes, and the long arrays of GetMemoryConsumption, work as output buffers: what Java
 * leaves in them is copied back into the caller's objects. Net declares no instance fields of its
 * own; nativeObj lives in the Java object and is reached through JNI field access.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Android.Runtime;

using Java.Interop;

using JObject = Java.Lang.Object;

namespace Org.Opencv.Dnn {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.opencv.dnn']/class[@name='Net']"
	[global::Android.Runtime.Register ("org/opencv/dnn/Net", DoNotGenerateAcw=true)]
	public class Net : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='org.opencv.dnn']/class[@name='Net']/field[@name='nativeObj']"
		[Register ("nativeObj")]
		protected unsafe long NativeObj {
			// Reads the Java long field straight from the peer object without calling any Java
			// method; the key "nativeObj.J" is the field name followed by its JNI type letter.
			get {
				return _members.InstanceFields.GetInt64Value ("nativeObj.J", this);
			}
			// Writes into the Java object's field itself, not into a managed copy, so nothing on
			// the managed side can hold a stale value after a set.
			set {
				_members.InstanceFields.SetValue ("nativeObj.J", this, value);
			}
		}

		/// <summary>
		/// One table per class, built once and shared by every instance. It maps
		/// name-plus-signature keys such as "empty.()Z" or "nativeObj.J" to Java members of
		/// org/opencv/dnn/Net, and every member of this class resolves its Java counterpart through
		/// it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/opencv/dnn/Net", typeof (Net));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the member table; being internal, only code
		/// in the same assembly can reach it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base class this type's member table, so inherited Java.Lang.Object plumbing
		/// resolves members against org/opencv/dnn/Net rather than against java/lang/Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold members come from _members, so the Java class and the managed type they
		/// report always describe the same bound pair.
		/// </summary>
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
		/// Wraps a Java object that already exists instead of creating one. GetObject&lt;Net&gt;,
		/// used throughout this class, relies on a constructor of this shape when it needs a new
		/// wrapper for a handle, and transfer says whether the wrapper takes over the reference.
		/// </summary>
		protected Net (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Chains to the base with a zero handle, so no Java object exists yet when the body
		/// starts; the body then creates one through the Java constructor with no parameters.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe Net () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A non-zero handle at this point means a Java instance was attached before this body
			// ran, so the body returns rather than creating a second one.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Passing the runtime type instead of typeof(Net) means that for a managed subclass
			// the Java class registered for that subclass is the one instantiated.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// TransferLocalRef makes the wrapper the owner of the new reference; the handle has to
			// be set before FinishCreateInstance, which receives this and needs it.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Builds a Java Net through its (J)V constructor from the long addr, the same kind of
		/// argument __fromPtr__ takes. Apart from the one-slot argument block, it follows the same
		/// early return and two-step creation as the parameterless constructor.
		/// </summary>
		[Register (".ctor", "(J)V", "")]
		protected unsafe Net (long addr) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(J)V";

			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The argument block is stack memory that lives only for this call, which is enough
			// because both creation calls finish before the constructor returns.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (addr);
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <summary>
		/// Cache for the delegate that carries Java calls of getLayerNames into managed code; it
		/// stays null until the handler below is first asked for it.
		/// </summary>
		static Delegate cb_getLayerNames;
		static Delegate GetGetLayerNamesHandler ()
		{
			// Created on first request and kept in the static field afterwards, so every later
			// request returns the same delegate instead of wrapping n_GetLayerNames again.
			if (cb_getLayerNames == null)
				cb_getLayerNames = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetLayerNames));
			return cb_getLayerNames;
		}

		/// <summary>
		/// Resolves the managed wrapper for the calling Java object with DoNotTransfer, because the
		/// JNI caller still owns that reference. It then reads the virtual LayerNames and returns a
		/// new local list reference, which belongs to the Java caller.
		/// </summary>
		static IntPtr n_GetLayerNames (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Opencv.Dnn.Net> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JavaList<string>.ToLocalJniHandle (__this.LayerNames);
		}

		public virtual unsafe global::System.Collections.Generic.IList<string> LayerNames {
			// The third Register argument names the handler method above; that name is the link
			// between this getter and its Java-to-managed callback.
			[Register ("getLayerNames", "()Ljava/util/List;", "GetGetLayerNamesHandler")]
			get {
				const string __id = "getLayerNames.()Ljava/util/List;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef hands the returned list reference to the JavaList wrapper,
				// which then owns it; no separate DeleteLocalRef is needed here.
				return global::Android.Runtime.JavaList<string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getNativeObjAddr;
		static Delegate GetGetNativeObjAddrHandler ()
		{
			if (cb_getNativeObjAddr == null)
				cb_getNativeObjAddr = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_J (n_GetNativeObjAddr));
			return cb_getNativeObjAddr;
		}

		/// <summary>
		/// The long result crosses JNI as a primitive, so it is returned as is, with none of the
		/// handle conversion the object-returning callbacks need.
		/// </summary>
		static long n_GetNativeObjAddr (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Opencv.Dnn.Net> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.NativeObjAddr;
		}

		public virtual unsafe long NativeObjAddr {
			[Register ("getNativeObjAddr", "()J", "GetGetNativeObjAddrHandler")]
			get {
				const string __id = "getNativeObjAddr.()J";
				// A call with no arguments, so null stands in for the argument block; the result
				// is whatever the Java getNativeObjAddr returns.
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
			}
		}

		static Delegate cb_getUnconnectedOutLayers;
		static Delegate GetGetUnconnectedOutLayersHandler ()
		{
			if (cb_getUnconnectedOutLayers == null)
				cb_getUnconnectedOutLayers = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetUnconnectedOutLayers));
			return cb_getUnconnectedOutLayers;
		}

		static IntPtr n_GetUnconnectedOutLayers (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Opencv.Dnn.Net> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a fresh local reference to the MatOfInt behind the
			// managed result; the managed wrapper keeps its own reference.
			return JNIEnv.ToLocalJniHandle (__this.UnconnectedOutLayers);
		}

		public virtual unsafe global::Org.Opencv.Core.MatOfInt UnconnectedOutLayers {
			[Register ("getUnconnectedOutLayers", "()Lorg/opencv/core/MatOfInt;", "GetGetUnconnectedOutLayersHandler")]
			get {
				const string __id = "getUnconnectedOutLayers.()Lorg/opencv/core/MatOfInt;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetObject<MatOfInt> wraps the returned Java object and, through
				// TransferLocalRef, takes over its local reference.
				return global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.MatOfInt> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// A static factory: it calls the Java static __fromPtr__ with addr and wraps the Net that
		/// comes back. No managed constructor of this class is called directly; any new wrapper
		/// comes from GetObject.
		/// </summary>
		[Register ("__fromPtr__", "(J)Lorg/opencv/dnn/Net;", "")]
		public static unsafe global::Org.Opencv.Dnn.Net __fromPtr__ (long addr)
		{
			const string __id = "__fromPtr__.(J)Lorg/opencv/dnn/Net;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (addr);
			// StaticMethods needs no instance, unlike every other call in this class; because the
			// key carries the full signature, it matches this one Java method only.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Opencv.Dnn.Net> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_connect_Ljava_lang_String_Ljava_lang_String_;
		static Delegate GetConnect_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_connect_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_connect_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_Connect_Ljava_lang_String_Ljava_lang_String_));
			return cb_connect_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Both strings are read with DoNotTransfer: the references belong to the JNI caller, so
		/// only managed copies are made and nothing is deleted here.
		/// </summary>
		static void n_Connect_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_outPin, IntPtr native_inpPin)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Opencv.Dnn.Net> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var outPin = JNIEnv.GetString (native_outPin, JniHandleOwnership.DoNotTransfer);
			var inpPin = JNIEnv.GetString (native_inpPin, JniHandleOwnership.DoNotTransfer);
			__this.Connect (outPin, inpPin);
		}

		[Register ("connect", "(Ljava/lang/String;Ljava/lang/String;)V", "GetConnect_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual unsafe void Connect (string outPin, string inpPin)
		{
			const string __id = "connect.(Ljava/lang/String;Ljava/lang/String;)V";
			// Each string becomes a new local reference here, and finally deletes both, so they
			// are freed even when the Java call throws.
			IntPtr native_outPin = JNIEnv.NewString (outPin);
			IntPtr native_inpPin = JNIEnv.NewString (inpPin);
			try {
				// The slot order follows the signature: outPin goes in slot 0 and inpPin in slot
				// 1. Swapping them would connect the pins the other way round without any error on
				// this side.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_outPin);
				__args [1] = new JniArgumentValue (native_inpPin);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_outPin);
				JNIEnv.DeleteLocalRef (native_inpPin);
			}
		}

		static Delegate cb_deleteLayer_Lorg_opencv_dnn_DictValue_;
		static Delegate GetDeleteLayer_Lorg_opencv_dnn_DictValue_Handler ()
		{
			if (cb_deleteLayer_Lorg_opencv_dnn_DictValue_ == null)
				cb_deleteLayer_Lorg_opencv_dnn_DictValue_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_DeleteLayer_Lorg_opencv_dnn_DictValue_));
			return cb_deleteLayer_Lorg_opencv_dnn_DictValue_;
		}

		/// <summary>
		/// The DictValue handle is wrapped without taking ownership; the managed DeleteLayer then
		/// passes that wrapper's handle back into Java.
		/// </summary>
		static void n_DeleteLayer_Lorg_opencv_dnn_DictValue_ (IntPtr jnienv, IntPtr native__this, IntPtr native_layer)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Opencv.Dnn.Net> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var layer = global::Java.Lang.Object.GetObject<global::Org.Opencv.Dnn.DictValue> (native_layer, JniHandleOwnership.DoNotTransfer);
			__this.DeleteLayer (layer);
		}

		[Register ("deleteLayer", "(Lorg/opencv/dnn/DictValue;)V", "GetDeleteLayer_Lorg_opencv_dnn_DictValue_Handler")]
		public virtual unsafe void DeleteLayer (global::Org.Opencv.Dnn.DictValue layer)
		{
			const string __id = "deleteLayer.(Lorg/opencv/dnn/DictValue;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Nothing checks layer for null on this side; a null layer goes to Java as a zero
				// handle, that is, as Java null.
				__args [0] = new JniArgumentValue ((layer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) layer).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// KeepAlive keeps the wrapper reachable until the Java call has returned, so the
				// collector cannot finalize it while Java is still using the raw handle taken from
				// it.
				global::System.GC.KeepAlive (layer);
			}
		}

		static Delegate cb_empty;
		static Delegate GetEmptyHandler ()
		{
			if (cb_empty == null)
				cb_empty = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_Empty));
			return cb_empty;
		}

		static bool n_Empty (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Opencv.Dnn.Net> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The boolean crosses JNI as a primitive, so the managed result goes back without
			// conversion.
			return __this.Empty ();
		}

		[Register ("empty", "()Z", "GetEmptyHandler")]
		public virtual unsafe bool Empty ()
		{
			const string __id = "empty.()Z";
			// empty takes no arguments, so null is passed for the argument block.
			return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
		}

		static Delegate cb_enableFusion_Z;
		static Delegate GetEnableFusion_ZHandler ()
		{
			if (cb_enableFusion_Z == null)
				cb_enableFusion_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_V (n_EnableFusion_Z));
			return cb_enableFusion_Z;
		}

		static void n_EnableFusion_Z (IntPtr jnienv, IntPtr native__this, bool fusion)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Opencv.Dnn.Net> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The flag arrives as a plain bool and is handed on unchanged to the virtual
			// EnableFusion.
			__this.EnableFusion (fusion);
		}

		[Register ("enableFusion", "(Z)V", "GetEnableFusion_ZHandler")]
		public virtual unsafe void EnableFusion (bool fusion)
		{
			const string __id = "enableFusion.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// One slot, matching the single boolean parameter of (Z)V.
			__args [0] = new JniArgumentValue (fusion);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_forward;
		static Delegate GetForwardHandler ()
		{
			if (cb_forward == null)
				cb_forward = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_Forward));
			return cb_forward;
		}

		static IntPtr n_Forward (IntPtr jnienv, IntPtr native__this)
		{
			// The callbacks dispatch by Java signature: this one belongs to forward() and so calls
			// the parameterless Forward overload.
			var __this = global::Java.Lang.Object.GetObject<Org.Opencv.Dnn.Net> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Forward ());
		}

		[Register ("forward", "()Lorg/opencv/core/Mat;", "GetForwardHandler")]
		public virtual unsafe global::Org.Opencv.Core.Mat Forward ()
		{
			const string __id = "forward.()Lorg/opencv/core/Mat;";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// Returns a Mat wrapper over the Java result, taking over the returned local
			// reference.
			return global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.Mat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate cb_forward_Ljava_lang_String_;
		static Delegate GetForward_Ljava_lang_String_Handler ()
		{
			if (cb_forward_Ljava_lang_String_ == null)
				cb_forward_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_Forward_Ljava_lang_String_));
			return cb_forward_Ljava_lang_String_;
		}

		static IntPtr n_Forward_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_outputName)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Opencv.Dnn.Net> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// outputName is copied into a managed string; the Java reference stays with the
			// caller.
			var outputName = JNIEnv.GetString (native_outputName, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Forward (outputName));
		}

		[Register ("forward", "(Ljava/lang/String;)Lorg/opencv/core/Mat;", "GetForward_Ljava_lang_String_Handler")]
		public virtual unsafe global::Org.Opencv.Core.Mat Forward (string outputName)
		{
			const string __id = "forward.(Ljava/lang/String;)Lorg/opencv/core/Mat;";
			// If the Java call throws, finally still deletes the name reference and no Mat is
			// returned.
			IntPtr native_outputName = JNIEnv.NewString (outputName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_outputName);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The result is wrapped inside try, before finally deletes the string reference;
				// the returned Mat does not depend on that reference.
				return global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.Mat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_outputName);
			}
		}

		static Delegate cb_forward_Ljava_util_List_;
		static Delegate GetForward_Ljava_util_List_Handler ()
		{
			if (cb_forward_Ljava_util_List_ == null)
				cb_forward_Ljava_util_List_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_Forward_Ljava_util_List_));
			return cb_forward_Ljava_util_List_;
		}

		static void n_Forward_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_outputBlobs)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Opencv.Dnn.Net> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Builds a managed view of the Java caller's list with DoNotTransfer and passes it to
			// the virtual Forward(IList<Mat>).
			var outputBlobs = global::Android.Runtime.JavaList<global::Org.Opencv.Core.Mat>.FromJniHandle (native_outputBlobs, JniHandleOwnership.DoNotTransfer);
			__this.Forward (outputBlobs);
		}

		[Register ("forward", "(Ljava/util/List;)V", "GetForward_Ljava_util_List_Handler")]
		public virtual unsafe void Forward (global::System.Collections.Generic.IList<global::Org.Opencv.Core.Mat> outputBlobs)
		{
			const string __id = "forward.(Ljava/util/List;)V";
			// The managed list is turned into a local Java list reference that has to be released
			// below. The results that the Java method stores in that list are copied back into
			// outputBlobs when the call returns.
			IntPtr native_outputBlobs = global::Android.Runtime.JavaList<global::Org.Opencv.Core.Mat>.ToLocalJniHandle (outputBlobs);
			// The copy-back sits inside try after the call, so if forward throws, the caller's
			// list is left as it was, and the local reference is released in either case.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_outputBlobs);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				// What the Java side put into the list comes back into the caller's list.
				if (outputBlobs != null) {
					// Clearing before re-adding makes the caller's list mirror the Java list
					// exactly. For example, a list holding 3 old Mats, with Java leaving 2
					// entries, ends with those 2 and none of the old ones.
					outputBlobs.Clear ();
					// The Java list is read again through a new wrapper with DoNotTransfer,
					// because this method still owns native_outputBlobs and deletes it in finally.
					foreach (var item in global::Android.Runtime.JavaList<global::Org.Opencv.Core.Mat>.FromJniHandle (native_outputBlobs, JniHandleOwnership.DoNotTransfer))
						outputBlobs.Add (item);
				}
			} finally {
				// The reference is deleted only here, after the copy-back loop above has finished
				// reading through it.
				JNIEnv.DeleteLocalRef (native_outputBlobs);
				global::System.GC.KeepAlive (outputBlobs);
			}
		}

		static Delegate cb_forward_Ljava_util_List_Ljava_lang_String_;
		static Delegate GetForward_Ljava_util_List_Ljava_lang_String_Handler ()
		{
			if (cb_forward_Ljava_util_List_Ljava_lang_String_ == null)
				cb_forward_Ljava_util_List_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_Forward_Ljava_util_List_Ljava_lang_String_));
			return cb_forward_Ljava_util_List_Ljava_lang_String_;
		}

		static void n_Forward_Ljava_util_List_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_outputBlobs, IntPtr native_outputName)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Opencv.Dnn.Net> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The list and the name are converted separately; only the list can carry results back
			// to the Java caller.
			var outputBlobs = global::Android.Runtime.JavaList<global::Org.Opencv.Core.Mat>.FromJniHandle (native_outputBlobs, JniHandleOwnership.DoNotTransfer);
			var outputName = JNIEnv.GetString (native_outputName, JniHandleOwnership.DoNotTransfer);
			__this.Forward (outputBlobs, outputName);
		}

		[Register ("forward", "(Ljava/util/List;Ljava/lang/String;)V", "GetForward_Ljava_util_List_Ljava_lang_String_Handler")]
		public virtual unsafe void Forward (global::System.Collections.Generic.IList<global::Org.Opencv.Core.Mat> outputBlobs, string outputName)
		{
			const string __id = "forward.(Ljava/util/List;Ljava/lang/String;)V";
			IntPtr native_outputBlobs = global::Android.Runtime.JavaList<global::Org.Opencv.Core.Mat>.ToLocalJniHandle (outputBlobs);
			// The name reference is created after the list reference; finally releases both, and
			// the output list is refreshed exactly as in Forward(IList<Mat>).
			IntPtr native_outputName = JNIEnv.NewString (outputName);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_outputBlobs);
				__args [1] = new JniArgumentValue (native_outputName);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				// What the Java side put into the list comes back into the caller's list.
				if (outputBlobs != null) {
					outputBlobs.Clear ();
					foreach (var item in global::Android.Runtime.JavaList<global::Org.Opencv.Core.Mat>.FromJniHandle (native_outputBlobs, JniHandleOwnership.DoNotTransfer))
						outputBlobs.Add (item);
				}
			} finally {
				// Both references stay valid until the copy-back is done, and only then are they
				// deleted.
				JNIEnv.DeleteLocalRef (native_outputBlobs);
				JNIEnv.DeleteLocalRef (native_outputName);
				global::System.GC.KeepAlive (outputBlobs);
			}
		}

		static Delegate cb_forward_Ljava_util_List_Ljava_util_List_;
		static Delegate GetForward_Ljava_util_List_Ljava_util_List_Handler ()
		{
			if (cb_forward_Ljava_util_List_Ljava_util_List_ == null)
				cb_forward_Ljava_util_List_Ljava_util_List_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_Forward_Ljava_util_List_Ljava_util_List_));
			return cb_forward_Ljava_util_List_Ljava_util_List_;
		}

		static void n_Forward_Ljava_util_List_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_outputBlobs, IntPtr native_outBlobNames)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Opencv.Dnn.Net> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var outputBlobs = global::Android.Runtime.JavaList<global::Org.Opencv.Core.Mat>.FromJniHandle (native_outputBlobs, JniHandleOwnership.DoNotTransfer);
			// outBlobNames is wrapped the same way as outputBlobs, but the managed overload treats
			// it as input only.
			var outBlobNames = global::Android.Runtime.JavaList<string>.FromJniHandle (native_outBlobNames, JniHandleOwnership.DoNotTransfer);
			__this.Forward (outputBlobs, outBlobNames);
		}

		[Register ("forward", "(Ljava/util/List;Ljava/util/List;)V", "GetForward_Ljava_util_List_Ljava_util_List_Handler")]
		public virtual unsafe void Forward (global::System.Collections.Generic.IList<global::Org.Opencv.Core.Mat> outputBlobs, global::System.Collections.Generic.IList<string> outBlobNames)
		{
			const string __id = "forward.(Ljava/util/List;Ljava/util/List;)V";
			IntPtr native_outputBlobs = global::Android.Runtime.JavaList<global::Org.Opencv.Core.Mat>.ToLocalJniHandle (outputBlobs);
			// outBlobNames is input only: it is converted, passed and released, and unlike
			// outputBlobs nothing is copied back into it.
			IntPtr native_outBlobNames = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (outBlobNames);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_outputBlobs);
				__args [1] = new JniArgumentValue (native_outBlobNames);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				// What the Java side put into the list comes back into the caller's list.
				if (outputBlobs != null) {
					outputBlobs.Clear ();
					foreach (var item in global::Android.Runtime.JavaList<global::Org.Opencv.Core.Mat>.FromJniHandle (native_outputBlobs, JniHandleOwnership.DoNotTransfer))
						outputBlobs.Add (item);
				}
			} finally {
				JNIEnv.DeleteLocalRef (native_outputBlobs);
				JNIEnv.DeleteLocalRef (native_outBlobNames);
				global::System.GC.KeepAlive (outputBlobs);
				// outBlobNames stays alive to the end as well, since its converted handle was in
				// use during the call.
				global::System.GC.KeepAlive (outBlobNames);
			}
		}

		static Delegate cb_getFLOPS_ILjava_util_List_;
		static Delegate GetGetFLOPS_ILjava_util_List_Handler ()
		{
			if (cb_getFLOPS_ILjava_util_List_ == null)
				cb_getFLOPS_ILjava_util_List_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPIL_J (n_GetFLOPS_ILjava_util_List_));
			return cb_getFLOPS_ILjava_util_List_;
		}

		/// <summary>
		/// layerId arrives as a primitive int and is passed through unchanged; only the list of
		/// shapes needs wrapping.
		/// </summary>
		static long n_GetFLOPS_ILjava_util_List_ (IntPtr jnienv, IntPtr native__this, int layerId, IntPtr native_netInputShapes)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Opencv.Dnn.Net> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var netInputShapes = global::Android.Runtime.JavaList<global::Org.Opencv.Core.MatOfInt>.FromJniHandle (native_netInputShapes, JniHandleOwnership.DoNotTransfer);
			return __this.GetFLOPS (layerId, netInputShapes);
		}

		[Register ("getFLOPS", "(ILjava/util/List;)J", "GetGetFLOPS_ILjava_util_List_Handler")]
		public virtual unsafe long GetFLOPS (int layerId, global::System.Collections.Generic.IList<global::Org.Opencv.Core.MatOfInt> netInputShapes)
		{
			const string __id = "getFLOPS.(ILjava/util/List;)J";
			// netInputShapes is only read: it is converted to a Java list, passed beside layerId
			// and released in finally with no copy-back. The long result comes straight from the
			// Java call.
			IntPtr native_netInputShapes = global::Android.Runtime.JavaList<global::Org.Opencv.Core.MatOfInt>.ToLocalJniHandle (netInputShapes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Slot 0 holds the int and slot 1 the list, the order that (ILjava/util/List;)J
				// requires.
				__args [0] = new JniArgumentValue (layerId);
				__args [1] = new JniArgumentValue (native_netInputShapes);
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_netInputShapes);
				global::System.GC.KeepAlive (netInputShapes);
			}
		}

		static Delegate cb_getFLOPS_ILorg_opencv_core_MatOfInt_;
		static Delegate GetGetFLOPS_ILorg_opencv_core_MatOfInt_Handler ()
		{
			if (cb_getFLOPS_ILorg_opencv_core_MatOfInt_ == null)
				cb_getFLOPS_ILorg_opencv_core_MatOfInt_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPIL_J (n_GetFLOPS_ILorg_opencv_core_MatOfInt_));
			return cb_getFLOPS_ILorg_opencv_core_MatOfInt_;
		}

		static long n_GetFLOPS_ILorg_opencv_core_MatOfInt_ (IntPtr jnienv, IntPtr native__this, int layerId, IntPtr native_netInputShape)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Opencv.Dnn.Net> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var netInputShape = global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.MatOfInt> (native_netInputShape, JniHandleOwnership.DoNotTransfer);
			return __this.GetFLOPS (layerId, netInputShape);
		}

		[Register ("getFLOPS", "(ILorg/opencv/core/MatOfInt;)J", "GetGetFLOPS_ILorg_opencv_core_MatOfInt_Handler")]
		public virtual unsafe long GetFLOPS (int layerId, global::Org.Opencv.Core.MatOfInt netInputShape)
		{
			const string __id = "getFLOPS.(ILorg/opencv/core/MatOfInt;)J";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (layerId);
				// A single MatOfInt goes by its existing handle, so unlike the list overload no
				// local reference is created or deleted; keeping it alive is the only cleanup.
				__args [1] = new JniArgumentValue ((netInputShape == null) ? IntPtr.Zero : ((global::Java.Lang.Object) netInputShape).Handle);
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (netInputShape);
			}
		}

		static Delegate cb_getFLOPS_Ljava_util_List_;
		static Delegate GetGetFLOPS_Ljava_util_List_Handler ()
		{
			if (cb_getFLOPS_Ljava_util_List_ == null)
				cb_getFLOPS_Ljava_util_List_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_J (n_GetFLOPS_Ljava_util_List_));
			return cb_getFLOPS_Ljava_util_List_;
		}

		static long n_GetFLOPS_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_netInputShapes)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Opencv.Dnn.Net> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var netInputShapes = global::Android.Runtime.JavaList<global::Org.Opencv.Core.MatOfInt>.FromJniHandle (native_netInputShapes, JniHandleOwnership.DoNotTransfer);
			return __this.GetFLOPS (netInputShapes);
		}

		[Register ("getFLOPS", "(Ljava/util/List;)J", "GetGetFLOPS_Ljava_util_List_Handler")]
		public virtual unsafe long GetFLOPS (global::System.Collections.Generic.IList<global::Org.Opencv.Core.MatOfInt> netInputShapes)
		{
			const string __id = "getFLOPS.(Ljava/util/List;)J";
			// Same as the two-argument list overload without layerId, so a one-slot block matches
			// (Ljava/util/List;)J.
			IntPtr native_netInputShapes = global::Android.Runtime.JavaList<global::Org.Opencv.Core.MatOfInt>.ToLocalJniHandle (netInputShapes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_netInputShapes);
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_netInputShapes);
				global::System.GC.KeepAlive (netInputShapes);
			}
		}

		static Delegate cb_getFLOPS_Lorg_opencv_core_MatOfInt_;
		static Delegate GetGetFLOPS_Lorg_opencv_core_MatOfInt_Handler ()
		{
			if (cb_getFLOPS_Lorg_opencv_core_MatOfInt_ == null)
				cb_getFLOPS_Lorg_opencv_core_MatOfInt_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_J (n_GetFLOPS_Lorg_opencv_core_MatOfInt_));
			return cb_getFLOPS_Lorg_opencv_core_MatOfInt_;
		}

		static long n_GetFLOPS_Lorg_opencv_core_MatOfInt_ (IntPtr jnienv, IntPtr native__this, IntPtr native_netInputShape)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Opencv.Dnn.Net> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var netInputShape = global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.MatOfInt> (native_netInputShape, JniHandleOwnership.DoNotTransfer);
			return __this.GetFLOPS (netInputShape);
		}

		[Register ("getFLOPS", "(Lorg/opencv/core/MatOfInt;)J", "GetGetFLOPS_Lorg_opencv_core_MatOfInt_Handler")]
		public virtual unsafe long GetFLOPS (global::Org.Opencv.Core.MatOfInt netInputShape)
		{
			const string __id = "getFLOPS.(Lorg/opencv/core/MatOfInt;)J";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The handle of netInputShape, or zero when it is null, is the only argument; the
				// result is the long the Java getFLOPS returns.
				__args [0] = new JniArgumentValue ((netInputShape == null) ? IntPtr.Zero : ((global::Java.Lang.Object) netInputShape).Handle);
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (netInputShape);
			}
		}

		static Delegate cb_getLayer_Lorg_opencv_dnn_DictValue_;
		static Delegate GetGetLayer_Lorg_opencv_dnn_DictValue_Handler ()
		{
			if (cb_getLayer_Lorg_opencv_dnn_DictValue_ == null)
				cb_getLayer_Lorg_opencv_dnn_DictValue_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_GetLayer_Lorg_opencv_dnn_DictValue_));
			return cb_getLayer_Lorg_opencv_dnn_DictValue_;
		}

		static IntPtr n_GetLayer_Lorg_opencv_dnn_DictValue_ (IntPtr jnienv, IntPtr native__this, IntPtr native_layerId)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Opencv.Dnn.Net> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var layerId = global::Java.Lang.Object.GetObject<global::Org.Opencv.Dnn.DictValue> (native_layerId, JniHandleOwnership.DoNotTransfer);
			// The Layer from the managed GetLayer becomes a new local reference owned by the Java
			// caller.
			return JNIEnv.ToLocalJniHandle (__this.GetLayer (layerId));
		}

		[Register ("getLayer", "(Lorg/opencv/dnn/DictValue;)Lorg/opencv/dnn/Layer;", "GetGetLayer_Lorg_opencv_dnn_DictValue_Handler")]
		public virtual unsafe global::Org.Opencv.Dnn.Layer GetLayer (global::Org.Opencv.Dnn.DictValue layerId)
		{
			const string __id = "getLayer.(Lorg/opencv/dnn/DictValue;)Lorg/opencv/dnn/Layer;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// layerId is a DictValue wrapper, not an int; its handle is passed as is, or a
				// zero handle when it is null.
				__args [0] = new JniArgumentValue ((layerId == null) ? IntPtr.Zero : ((global::Java.Lang.Object) layerId).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// GetObject<Layer> wraps the result and takes over its local reference, while
				// finally keeps layerId alive until this point.
				return global::Java.Lang.Object.GetObject<global::Org.Opencv.Dnn.Layer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (layerId);
			}
		}

		static Delegate cb_getLayerId_Ljava_lang_String_;
		static Delegate GetGetLayerId_Ljava_lang_String_Handler ()
		{
			if (cb_getLayerId_Ljava_lang_String_ == null)
				cb_getLayerId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_I (n_GetLayerId_Ljava_lang_String_));
			return cb_getLayerId_Ljava_lang_String_;
		}

		static int n_GetLayerId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_layer)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Opencv.Dnn.Net> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var layer = JNIEnv.GetString (native_layer, JniHandleOwnership.DoNotTransfer);
			// The int from the managed GetLayerId is returned directly as a JNI int.
			return __this.GetLayerId (layer);
		}

		[Register ("getLayerId", "(Ljava/lang/String;)I", "GetGetLayerId_Ljava_lang_String_Handler")]
		public virtual unsafe int GetLayerId (string layer)
		{
			const string __id = "getLayerId.(Ljava/lang/String;)I";
			// The int result comes straight from InvokeVirtualInt32Method, and the string
			// reference made for layer is freed in finally even when the call throws.
			IntPtr native_layer = JNIEnv.NewString (layer);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_layer);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_layer);
			}
		}

		static Delegate cb_getLayerTypes_Ljava_util_List_;
		static Delegate GetGetLayerTypes_Ljava_util_List_Handler ()
		{
			if (cb_getLayerTypes_Ljava_util_List_ == null)
				cb_getLayerTypes_Ljava_util_List_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_GetLayerTypes_Ljava_util_List_));
			return cb_getLayerTypes_Ljava_util_List_;
		}

		static void n_GetLayerTypes_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_layersTypes)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Opencv.Dnn.Net> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Gives the virtual GetLayerTypes a managed view of the Java caller's list.
			var layersTypes = global::Android.Runtime.JavaList<string>.FromJniHandle (native_layersTypes, JniHandleOwnership.DoNotTransfer);
			__this.GetLayerTypes (layersTypes);
		}

		[Register ("getLayerTypes", "(Ljava/util/List;)V", "GetGetLayerTypes_Ljava_util_List_Handler")]
		public virtual unsafe void GetLayerTypes (global::System.Collections.Generic.IList<string> layersTypes)
		{
			const string __id = "getLayerTypes.(Ljava/util/List;)V";
			// The converted list is the buffer the Java method fills; its contents are copied back
			// into layersTypes. It is released in finally together with the KeepAlive.
			IntPtr native_layersTypes = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (layersTypes);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_layersTypes);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				// What the Java side put into the list comes back into the caller's list.
				if (layersTypes != null) {
					// For example, if layersTypes holds one stale entry and Java leaves 3 types in
					// the list, the caller's list ends up with exactly those 3.
					layersTypes.Clear ();
					foreach (var item in global::Android.Runtime.JavaList<string>.FromJniHandle (native_layersTypes, JniHandleOwnership.DoNotTransfer))
						layersTypes.Add (item);
				}
			} finally {
				// The reference is released after the copy-back loop has read from it, and the
				// caller's list is kept alive until then.
				JNIEnv.DeleteLocalRef (native_layersTypes);
				global::System.GC.KeepAlive (layersTypes);
			}
		}

		static Delegate cb_getLayersCount_Ljava_lang_String_;
		static Delegate GetGetLayersCount_Ljava_lang_String_Handler ()
		{
			if (cb_getLayersCount_Ljava_lang_String_ == null)
				cb_getLayersCount_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_I (n_GetLayersCount_Ljava_lang_String_));
			return cb_getLayersCount_Ljava_lang_String_;
		}

		static int n_GetLayersCount_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_layerType)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Opencv.Dnn.Net> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var layerType = JNIEnv.GetString (native_layerType, JniHandleOwnership.DoNotTransfer);
			// The string is copied with DoNotTransfer, and the int count is returned directly.
			return __this.GetLayersCount (layerType);
		}

		[Register ("getLayersCount", "(Ljava/lang/String;)I", "GetGetLayersCount_Ljava_lang_String_Handler")]
		public virtual unsafe int GetLayersCount (string layerType)
		{
			const string __id = "getLayersCount.(Ljava/lang/String;)I";
			// The same shape as GetLayerId: one string in and an int out, with the string's local
			// reference deleted in finally.
			IntPtr native_layerType = JNIEnv.NewString (layerType);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_layerType);
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_layerType);
			}
		}

		static Delegate cb_getMemoryConsumption_ILjava_util_List_arrayJarrayJ;
		static Delegate GetGetMemoryConsumption_ILjava_util_List_arrayJarrayJHandler ()
		{
			if (cb_getMemoryConsumption_ILjava_util_List_arrayJarrayJ == null)
				cb_getMemoryConsumption_ILjava_util_List_arrayJarrayJ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPILLL_V (n_GetMemoryConsumption_ILjava_util_List_arrayJarrayJ));
			return cb_getMemoryConsumption_ILjava_util_List_arrayJarrayJ;
		}

		/// <summary>
		/// The Java long[] arguments are copied into new managed arrays; after the managed call,
		/// each non-null array is copied back into its Java array, so values written by a managed
		/// override reach the Java caller. For example, with a weights array of length 1, an
		/// override that stores 64 in weights[0] leaves 64 in the Java array.
		/// </summary>
		static void n_GetMemoryConsumption_ILjava_util_List_arrayJarrayJ (IntPtr jnienv, IntPtr native__this, int layerId, IntPtr native_netInputShapes, IntPtr native_weights, IntPtr native_blobs)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Opencv.Dnn.Net> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var netInputShapes = global::Android.Runtime.JavaList<global::Org.Opencv.Core.MatOfInt>.FromJniHandle (native_netInputShapes, JniHandleOwnership.DoNotTransfer);
			var weights = (long[]) JNIEnv.GetArray (native_weights, JniHandleOwnership.DoNotTransfer, typeof (long));
			var blobs = (long[]) JNIEnv.GetArray (native_blobs, JniHandleOwnership.DoNotTransfer, typeof (long));
			__this.GetMemoryConsumption (layerId, netInputShapes, weights, blobs);
			// Skipped when weights is null, since then there is nothing to copy back.
			if (weights != null)
				JNIEnv.CopyArray (weights, native_weights);
			if (blobs != null)
				JNIEnv.CopyArray (blobs, native_blobs);
		}

		[Register ("getMemoryConsumption", "(ILjava/util/List;[J[J)V", "GetGetMemoryConsumption_ILjava_util_List_arrayJarrayJHandler")]
		public virtual unsafe void GetMemoryConsumption (int layerId, global::System.Collections.Generic.IList<global::Org.Opencv.Core.MatOfInt> netInputShapes, long[] weights, long[] blobs)
		{
			const string __id = "getMemoryConsumption.(ILjava/util/List;[J[J)V";
			// Three conversions: the shapes list and two Java long arrays filled from weights and
			// blobs. The arrays keep the caller's lengths, because the copy-back writes into the
			// caller's existing arrays and cannot make them longer.
			IntPtr native_netInputShapes = global::Android.Runtime.JavaList<global::Org.Opencv.Core.MatOfInt>.ToLocalJniHandle (netInputShapes);
			IntPtr native_weights = JNIEnv.NewArray (weights);
			IntPtr native_blobs = JNIEnv.NewArray (blobs);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (layerId);
				__args [1] = new JniArgumentValue (native_netInputShapes);
				__args [2] = new JniArgumentValue (native_weights);
				__args [3] = new JniArgumentValue (native_blobs);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// The copy-back shares the finally block with the cleanup, so weights and blobs
				// are refreshed from Java even if the call throws, unlike the list copy-back in
				// Forward, which runs only on success.
				JNIEnv.DeleteLocalRef (native_netInputShapes);
				if (weights != null) {
					// The Java array is copied into the caller's array before its reference is
					// deleted, since after DeleteLocalRef the reference can no longer be read.
					JNIEnv.CopyArray (native_weights, weights);
					JNIEnv.DeleteLocalRef (native_weights);
				}
				if (blobs != null) {
					JNIEnv.CopyArray (native_blobs, blobs);
					JNIEnv.DeleteLocalRef (native_blobs);
				}
				// All three managed arguments stay reachable until the copies and deletions above
				// are done.
				global::System.GC.KeepAlive (netInputShapes);
				global::System.GC.KeepAlive (weights);
				global::System.GC.KeepAlive (blobs);
			}
		}

		static Delegate cb_getMemoryConsumption_ILorg_opencv_core_MatOfInt_arrayJarrayJ;
		static Delegate GetGetMemoryConsumption_ILorg_opencv_core_MatOfInt_arrayJarrayJHandler ()
		{
			if (cb_getMemoryConsumption_ILorg_opencv_core_MatOfInt_arrayJarrayJ == null)
				cb_getMemoryConsumption_ILorg_opencv_core_MatOfInt_arrayJarrayJ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPILLL_V (n_GetMemoryConsumption_ILorg_opencv_core_MatOfInt_arrayJarrayJ));
			return cb_getMemoryConsumption_ILorg_opencv_core_MatOfInt_arrayJarrayJ;
		}

		static void n_GetMemoryConsumption_ILorg_opencv_core_MatOfInt_arrayJarrayJ (IntPtr jnienv, IntPtr native__this, int layerId, IntPtr native_netInputShape, IntPtr native_weights, IntPtr native_blobs)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Opencv.Dnn.Net> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The single MatOfInt is wrapped without ownership; the two arrays are handled as in
			// the list overload's callback.
			var netInputShape = global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.MatOfInt> (native_netInputShape, JniHandleOwnership.DoNotTransfer);
			var weights = (long[]) JNIEnv.GetArray (native_weights, JniHandleOwnership.DoNotTransfer, typeof (long));
			var blobs = (long[]) JNIEnv.GetArray (native_blobs, JniHandleOwnership.DoNotTransfer, typeof (long));
			__this.GetMemoryConsumption (layerId, netInputShape, weights, blobs);
			if (weights != null)
				JNIEnv.CopyArray (weights, native_weights);
			if (blobs != null)
				JNIEnv.CopyArray (blobs, native_blobs);
		}

		[Register ("getMemoryConsumption", "(ILorg/opencv/core/MatOfInt;[J[J)V", "GetGetMemoryConsumption_ILorg_opencv_core_MatOfInt_arrayJarrayJHandler")]
		public virtual unsafe void GetMemoryConsumption (int layerId, global::Org.Opencv.Core.MatOfInt netInputShape, long[] weights, long[] blobs)
		{
			const string __id = "getMemoryConsumption.(ILorg/opencv/core/MatOfInt;[J[J)V";
			// Like the list overload, except the shape is one MatOfInt passed by its own handle,
			// so only the two arrays need new references and a copy-back.
			IntPtr native_weights = JNIEnv.NewArray (weights);
			IntPtr native_blobs = JNIEnv.NewArray (blobs);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (layerId);
				__args [1] = new JniArgumentValue ((netInputShape == null) ? IntPtr.Zero : ((global::Java.Lang.Object) netInputShape).Handle);
				__args [2] = new JniArgumentValue (native_weights);
				__args [3] = new JniArgumentValue (native_blobs);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// A null weights or blobs array has nothing to copy back into, so that step is
				// skipped for it.
				if (weights != null) {
					JNIEnv.CopyArray (native_weights, weights);
					JNIEnv.DeleteLocalRef (native_weights);
				}
				if (blobs != null) {
					JNIEnv.CopyArray (native_blobs, blobs);
					JNIEnv.DeleteLocalRef (native_blobs);
				}
				global::System.GC.KeepAlive (netInputShape);
				global::System.GC.KeepAlive (weights);
				global::System.GC.KeepAlive (blobs);
			}
		}

		static Delegate cb_getMemoryConsumption_Lorg_opencv_core_MatOfInt_arrayJarrayJ;
		static Delegate GetGetMemoryConsumption_Lorg_opencv_core_MatOfInt_arrayJarrayJHandler ()
		{
			if (cb_getMemoryConsumption_Lorg_opencv_core_MatOfInt_arrayJarrayJ == null)
				cb_getMemoryConsumption_Lorg_opencv_core_MatOfInt_arrayJarrayJ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLLL_V (n_GetMemoryConsumption_Lorg_opencv_core_MatOfInt_arrayJarrayJ));
			return cb_getMemoryConsumption_Lorg_opencv_core_MatOfInt_arrayJarrayJ;
		}

		static void n_GetMemoryConsumption_Lorg_opencv_core_MatOfInt_arrayJarrayJ (IntPtr jnienv, IntPtr native__this, IntPtr native_netInputShape, IntPtr native_weights, IntPtr native_blobs)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Opencv.Dnn.Net> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var netInputShape = global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.MatOfInt> (native_netInputShape, JniHandleOwnership.DoNotTransfer);
			var weights = (long[]) JNIEnv.GetArray (native_weights, JniHandleOwnership.DoNotTransfer, typeof (long));
			var blobs = (long[]) JNIEnv.GetArray (native_blobs, JniHandleOwnership.DoNotTransfer, typeof (long));
			// This callback belongs to the overload without layerId and copies both arrays back
			// into Java afterwards, as the other two variants do.
			__this.GetMemoryConsumption (netInputShape, weights, blobs);
			if (weights != null)
				JNIEnv.CopyArray (weights, native_weights);
			if (blobs != null)
				JNIEnv.CopyArray (blobs, native_blobs);
		}

		[Register ("getMemoryConsumption", "(Lorg/opencv/core/MatOfInt;[J[J)V", "GetGetMemoryConsumption_Lorg_opencv_core_MatOfInt_arrayJarrayJHandler")]
		public virtual unsafe void GetMemoryConsumption (global::Org.Opencv.Core.MatOfInt netInputShape, long[] weights, long[] blobs)
		{
			const string __id = "getMemoryConsumption.(Lorg/opencv/core/MatOfInt;[J[J)V";
			IntPtr native_weights = JNIEnv.NewArray (weights);
			IntPtr native_blobs = JNIEnv.NewArray (blobs);
			try {
				// Without layerId the block shrinks to three slots: the shape first, then weights
				// and blobs, matching (Lorg/opencv/core/MatOfInt;[J[J)V.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((netInputShape == null) ? IntPtr.Zero : ((global::Java.Lang.Object) netInputShape).Handle);
				__args [1] = new JniArgumentValue (native_weights);
				__args [2] = new JniArgumentValue (native_blobs);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				if (weights != null) {
					JNIEnv.CopyArray (native_weights, weights);
					JNIEnv.DeleteLocalRef (native_weights);
				}
				if (blobs != null) {
					JNIEnv.CopyArray (native_blobs, blobs);
					JNIEnv.DeleteLocalRef (native_blobs);
				}
				global::System.GC.KeepAlive (netInputShape);
				global::System.GC.KeepAlive (weights);
				global::System.GC.KeepAlive (blobs);
			}
		}

		static Delegate cb_getParam_Lorg_opencv_dnn_DictValue_;
		static Delegate GetGetParam_Lorg_opencv_dnn_DictValue_Handler ()
		{
			if (cb_getParam_Lorg_opencv_dnn_DictValue_ == null)
				cb_getParam_Lorg_opencv_dnn_DictValue_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_GetParam_Lorg_opencv_dnn_DictValue_));
			return cb_getParam_Lorg_opencv_dnn_DictValue_;
		}

		static IntPtr n_GetParam_Lorg_opencv_dnn_DictValue_ (IntPtr jnienv, IntPtr native__this, IntPtr native_layer)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Opencv.Dnn.Net> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var layer = global::Java.Lang.Object.GetObject<global::Org.Opencv.Dnn.DictValue> (native_layer, JniHandleOwnership.DoNotTransfer);
			// The Mat result becomes a new local reference for the Java caller.
			return JNIEnv.ToLocalJniHandle (__this.GetParam (layer));
		}

		[Register ("getParam", "(Lorg/opencv/dnn/DictValue;)Lorg/opencv/core/Mat;", "GetGetParam_Lorg_opencv_dnn_DictValue_Handler")]
		public virtual unsafe global::Org.Opencv.Core.Mat GetParam (global::Org.Opencv.Dnn.DictValue layer)
		{
			const string __id = "getParam.(Lorg/opencv/dnn/DictValue;)Lorg/opencv/core/Mat;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The layer handle is the only argument, or a zero handle when layer is null, and
				// the Mat result is wrapped before finally releases layer from KeepAlive.
				__args [0] = new JniArgumentValue ((layer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) layer).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.Mat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (layer);
			}
		}

		static Delegate cb_getParam_Lorg_opencv_dnn_DictValue_I;
		static Delegate GetGetParam_Lorg_opencv_dnn_DictValue_IHandler ()
		{
			if (cb_getParam_Lorg_opencv_dnn_DictValue_I == null)
				cb_getParam_Lorg_opencv_dnn_DictValue_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLI_L (n_GetParam_Lorg_opencv_dnn_DictValue_I));
			return cb_getParam_Lorg_opencv_dnn_DictValue_I;
		}

		static IntPtr n_GetParam_Lorg_opencv_dnn_DictValue_I (IntPtr jnienv, IntPtr native__this, IntPtr native_layer, int numParam)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Opencv.Dnn.Net> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var layer = global::Java.Lang.Object.GetObject<global::Org.Opencv.Dnn.DictValue> (native_layer, JniHandleOwnership.DoNotTransfer);
			// numParam passes through as an int, beside the wrapped layer.
			return JNIEnv.ToLocalJniHandle (__this.GetParam (layer, numParam));
		}

		[Register ("getParam", "(Lorg/opencv/dnn/DictValue;I)Lorg/opencv/core/Mat;", "GetGetParam_Lorg_opencv_dnn_DictValue_IHandler")]
		public virtual unsafe global::Org.Opencv.Core.Mat GetParam (global::Org.Opencv.Dnn.DictValue layer, int numParam)
		{
			const string __id = "getParam.(Lorg/opencv/dnn/DictValue;I)Lorg/opencv/core/Mat;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((layer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) layer).Handle);
				// numParam goes in slot 1 after the layer handle, as (Lorg/opencv/dnn/DictValue;I)
				// orders them.
				__args [1] = new JniArgumentValue (numParam);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.Mat> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (layer);
			}
		}

		static Delegate cb_getPerfProfile_Lorg_opencv_core_MatOfDouble_;
		static Delegate GetGetPerfProfile_Lorg_opencv_core_MatOfDouble_Handler ()
		{
			if (cb_getPerfProfile_Lorg_opencv_core_MatOfDouble_ == null)
				cb_getPerfProfile_Lorg_opencv_core_MatOfDouble_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_J (n_GetPerfProfile_Lorg_opencv_core_MatOfDouble_));
			return cb_getPerfProfile_Lorg_opencv_core_MatOfDouble_;
		}

		static long n_GetPerfProfile_Lorg_opencv_core_MatOfDouble_ (IntPtr jnienv, IntPtr native__this, IntPtr native_timings)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Opencv.Dnn.Net> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var timings = global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.MatOfDouble> (native_timings, JniHandleOwnership.DoNotTransfer);
			// timings is wrapped without ownership, and the long result is returned as a
			// primitive.
			return __this.GetPerfProfile (timings);
		}

		[Register ("getPerfProfile", "(Lorg/opencv/core/MatOfDouble;)J", "GetGetPerfProfile_Lorg_opencv_core_MatOfDouble_Handler")]
		public virtual unsafe long GetPerfProfile (global::Org.Opencv.Core.MatOfDouble timings)
		{
			const string __id = "getPerfProfile.(Lorg/opencv/core/MatOfDouble;)J";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// timings goes by its handle and is not copied back. Because both sides refer to
				// the same Java object, anything Java writes into it is visible through the
				// caller's wrapper, while the long result comes from the return value.
				__args [0] = new JniArgumentValue ((timings == null) ? IntPtr.Zero : ((global::Java.Lang.Object) timings).Handle);
				return _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (timings);
			}
		}

		static Delegate cb_setHalideScheduler_Ljava_lang_String_;
		static Delegate GetSetHalideScheduler_Ljava_lang_String_Handler ()
		{
			if (cb_setHalideScheduler_Ljava_lang_String_ == null)
				cb_setHalideScheduler_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetHalideScheduler_Ljava_lang_String_));
			return cb_setHalideScheduler_Ljava_lang_String_;
		}

		static void n_SetHalideScheduler_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_scheduler)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Opencv.Dnn.Net> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var scheduler = JNIEnv.GetString (native_scheduler, JniHandleOwnership.DoNotTransfer);
			// The scheduler string is copied with DoNotTransfer and passed to the virtual
			// SetHalideScheduler.
			__this.SetHalideScheduler (scheduler);
		}

		[Register ("setHalideScheduler", "(Ljava/lang/String;)V", "GetSetHalideScheduler_Ljava_lang_String_Handler")]
		public virtual unsafe void SetHalideScheduler (string scheduler)
		{
			const string __id = "setHalideScheduler.(Ljava/lang/String;)V";
			// A string in and nothing out: the same local-reference handling as Connect, with one
			// argument.
			IntPtr native_scheduler = JNIEnv.NewString (scheduler);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_scheduler);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_scheduler);
			}
		}

		static Delegate cb_setInput_Lorg_opencv_core_Mat_;
		static Delegate GetSetInput_Lorg_opencv_core_Mat_Handler ()
		{
			if (cb_setInput_Lorg_opencv_core_Mat_ == null)
				cb_setInput_Lorg_opencv_core_Mat_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetInput_Lorg_opencv_core_Mat_));
			return cb_setInput_Lorg_opencv_core_Mat_;
		}

		static void n_SetInput_Lorg_opencv_core_Mat_ (IntPtr jnienv, IntPtr native__this, IntPtr native_blob)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Opencv.Dnn.Net> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// blob is wrapped without ownership before the virtual SetInput is called.
			var blob = global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.Mat> (native_blob, JniHandleOwnership.DoNotTransfer);
			__this.SetInput (blob);
		}

		[Register ("setInput", "(Lorg/opencv/core/Mat;)V", "GetSetInput_Lorg_opencv_core_Mat_Handler")]
		public virtual unsafe void SetInput (global::Org.Opencv.Core.Mat blob)
		{
			const string __id = "setInput.(Lorg/opencv/core/Mat;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// blob goes by its existing handle, so no new reference is created here and
				// finally only keeps the wrapper alive.
				__args [0] = new JniArgumentValue ((blob == null) ? IntPtr.Zero : ((global::Java.Lang.Object) blob).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (blob);
			}
		}

		static Delegate cb_setInput_Lorg_opencv_core_Mat_Ljava_lang_String_;
		static Delegate GetSetInput_Lorg_opencv_core_Mat_Ljava_lang_String_Handler ()
		{
			if (cb_setInput_Lorg_opencv_core_Mat_Ljava_lang_String_ == null)
				cb_setInput_Lorg_opencv_core_Mat_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLL_V (n_SetInput_Lorg_opencv_core_Mat_Ljava_lang_String_));
			return cb_setInput_Lorg_opencv_core_Mat_Ljava_lang_String_;
		}

		static void n_SetInput_Lorg_opencv_core_Mat_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_blob, IntPtr native_name)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Opencv.Dnn.Net> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var blob = global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.Mat> (native_blob, JniHandleOwnership.DoNotTransfer);
			var name = JNIEnv.GetString (native_name, JniHandleOwnership.DoNotTransfer);
			__this.SetInput (blob, name);
		}

		[Register ("setInput", "(Lorg/opencv/core/Mat;Ljava/lang/String;)V", "GetSetInput_Lorg_opencv_core_Mat_Ljava_lang_String_Handler")]
		public virtual unsafe void SetInput (global::Org.Opencv.Core.Mat blob, string name)
		{
			const string __id = "setInput.(Lorg/opencv/core/Mat;Ljava/lang/String;)V";
			// Only name gets a new local reference; finally deletes it and keeps blob alive until
			// then.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((blob == null) ? IntPtr.Zero : ((global::Java.Lang.Object) blob).Handle);
				__args [1] = new JniArgumentValue (native_name);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
				global::System.GC.KeepAlive (blob);
			}
		}

		static Delegate cb_setInputsNames_Ljava_util_List_;
		static Delegate GetSetInputsNames_Ljava_util_List_Handler ()
		{
			if (cb_setInputsNames_Ljava_util_List_ == null)
				cb_setInputsNames_Ljava_util_List_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_V (n_SetInputsNames_Ljava_util_List_));
			return cb_setInputsNames_Ljava_util_List_;
		}

		static void n_SetInputsNames_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_inputBlobNames)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Opencv.Dnn.Net> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java list of names is given to the virtual SetInputsNames as a managed view.
			var inputBlobNames = global::Android.Runtime.JavaList<string>.FromJniHandle (native_inputBlobNames, JniHandleOwnership.DoNotTransfer);
			__this.SetInputsNames (inputBlobNames);
		}

		[Register ("setInputsNames", "(Ljava/util/List;)V", "GetSetInputsNames_Ljava_util_List_Handler")]
		public virtual unsafe void SetInputsNames (global::System.Collections.Generic.IList<string> inputBlobNames)
		{
			const string __id = "setInputsNames.(Ljava/util/List;)V";
			// inputBlobNames is input only: it is converted, passed and released with no
			// copy-back, unlike GetLayerTypes, which takes the same list type as output.
			IntPtr native_inputBlobNames = global::Android.Runtime.JavaList<string>.ToLocalJniHandle (inputBlobNames);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_inputBlobNames);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_inputBlobNames);
				global::System.GC.KeepAlive (inputBlobNames);
			}
		}

		static Delegate cb_setParam_Lorg_opencv_dnn_DictValue_ILorg_opencv_core_Mat_;
		static Delegate GetSetParam_Lorg_opencv_dnn_DictValue_ILorg_opencv_core_Mat_Handler ()
		{
			if (cb_setParam_Lorg_opencv_dnn_DictValue_ILorg_opencv_core_Mat_ == null)
				cb_setParam_Lorg_opencv_dnn_DictValue_ILorg_opencv_core_Mat_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPLIL_V (n_SetParam_Lorg_opencv_dnn_DictValue_ILorg_opencv_core_Mat_));
			return cb_setParam_Lorg_opencv_dnn_DictValue_ILorg_opencv_core_Mat_;
		}

		static void n_SetParam_Lorg_opencv_dnn_DictValue_ILorg_opencv_core_Mat_ (IntPtr jnienv, IntPtr native__this, IntPtr native_layer, int numParam, IntPtr native_blob)
		{
			// Both objects are wrapped without ownership, and numParam passes through as an int.
			var __this = global::Java.Lang.Object.GetObject<Org.Opencv.Dnn.Net> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var layer = global::Java.Lang.Object.GetObject<global::Org.Opencv.Dnn.DictValue> (native_layer, JniHandleOwnership.DoNotTransfer);
			var blob = global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.Mat> (native_blob, JniHandleOwnership.DoNotTransfer);
			__this.SetParam (layer, numParam, blob);
		}

		[Register ("setParam", "(Lorg/opencv/dnn/DictValue;ILorg/opencv/core/Mat;)V", "GetSetParam_Lorg_opencv_dnn_DictValue_ILorg_opencv_core_Mat_Handler")]
		public virtual unsafe void SetParam (global::Org.Opencv.Dnn.DictValue layer, int numParam, global::Org.Opencv.Core.Mat blob)
		{
			const string __id = "setParam.(Lorg/opencv/dnn/DictValue;ILorg/opencv/core/Mat;)V";
			try {
				// Three slots in signature order: the layer handle, numParam, then the blob
				// handle. Both wrappers are kept alive in finally because their raw handles sit in
				// the block.
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((layer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) layer).Handle);
				__args [1] = new JniArgumentValue (numParam);
				__args [2] = new JniArgumentValue ((blob == null) ? IntPtr.Zero : ((global::Java.Lang.Object) blob).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (layer);
				global::System.GC.KeepAlive (blob);
			}
		}

		static Delegate cb_setPreferableBackend_I;
		static Delegate GetSetPreferableBackend_IHandler ()
		{
			if (cb_setPreferableBackend_I == null)
				cb_setPreferableBackend_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetPreferableBackend_I));
			return cb_setPreferableBackend_I;
		}

		static void n_SetPreferableBackend_I (IntPtr jnienv, IntPtr native__this, int backendId)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Opencv.Dnn.Net> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// backendId is handed on unchanged to the virtual SetPreferableBackend.
			__this.SetPreferableBackend (backendId);
		}

		[Register ("setPreferableBackend", "(I)V", "GetSetPreferableBackend_IHandler")]
		public virtual unsafe void SetPreferableBackend (int backendId)
		{
			const string __id = "setPreferableBackend.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// backendId goes to Java as a raw int; nothing on this side checks its range, so any
			// value reaches the Java method.
			__args [0] = new JniArgumentValue (backendId);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate cb_setPreferableTarget_I;
		static Delegate GetSetPreferableTarget_IHandler ()
		{
			if (cb_setPreferableTarget_I == null)
				cb_setPreferableTarget_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_V (n_SetPreferableTarget_I));
			return cb_setPreferableTarget_I;
		}

		static void n_SetPreferableTarget_I (IntPtr jnienv, IntPtr native__this, int targetId)
		{
			var __this = global::Java.Lang.Object.GetObject<Org.Opencv.Dnn.Net> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// targetId is handed on unchanged to the virtual SetPreferableTarget.
			__this.SetPreferableTarget (targetId);
		}

		[Register ("setPreferableTarget", "(I)V", "GetSetPreferableTarget_IHandler")]
		public virtual unsafe void SetPreferableTarget (int targetId)
		{
			const string __id = "setPreferableTarget.(I)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// Same shape as SetPreferableBackend: one int slot, no conversion, and no cleanup
			// because no reference is created.
			__args [0] = new JniArgumentValue (targetId);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
	}
}
