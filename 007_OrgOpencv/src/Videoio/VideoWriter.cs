/*
 * Binds the Java class org/opencv/videoio/VideoWriter to C#, so managed code can build, open,
 * query, configure, feed and release a Java writer object through JNI. Calls from C# go out
 * through the static _members table, keyed by strings that join a Java method name and its JNI
 * descriptor. Calls from Java into a managed subclass that overrides a virtual member come back
 * through the static n_* methods. Their delegates are built lazily by the Get*Handler methods
 * named in each Register attribute and cached in the cb_* fields. Wrappers that take a filename
 * create a Java string before the call and delete it in a finally block, while object arguments
 * are kept alive until the call returns.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

#nullable enable

namespace Org.Opencv.Videoio {
	[global::Android.Runtime.Register ("org/opencv/videoio/VideoWriter", DoNotGenerateAcw=true)]
	public partial class VideoWriter : global::Java.Lang.Object {
		/// <summary>
		/// JNI field ID of the Java long field nativeObj. It is zero until either NativeObj
		/// accessor first runs, then both accessors reuse it; being static, one ID serves every
		/// instance, as JNI field IDs belong to the class.
		/// </summary>
		static IntPtr nativeObj_jfieldId;

		/// <summary>
		/// JNI class reference taken from the shared peer members table; ThresholdClass returns it,
		/// and the NativeObj accessors use it for the field ID lookup.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one; transfer decides
		/// whether this wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected VideoWriter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Hands the shared member table to the binding base class, so any lookups it makes resolve
		/// against org/opencv/videoio/VideoWriter.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, lets the binding base class compare an instance's runtime
		/// type with VideoWriter, so a managed subclass can be told apart from this class itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (VideoWriter); }
		}

		/// <summary>
		/// Reads and writes the Java field nativeObj straight through JNI, with descriptor "J"
		/// meaning a 64-bit long; no Java method runs, unlike NativeObjAddr, which calls
		/// getNativeObjAddr.
		/// </summary>
		[Register ("nativeObj")]
		protected global::System.Int64 NativeObj {
			get {
				// Lazy lookup, so the first access pays for GetFieldID; if two threads race here,
				// both store the same ID for the same class and field.
				if (nativeObj_jfieldId == IntPtr.Zero)
					nativeObj_jfieldId = JNIEnv.GetFieldID (class_ref, "nativeObj", "J");
				// Reads through Handle, so this object must still be bound to a live Java
				// instance.
				return JNIEnv.GetLongField (Handle, nativeObj_jfieldId);
			}
			set {
				if (nativeObj_jfieldId == IntPtr.Zero)
					nativeObj_jfieldId = JNIEnv.GetFieldID (class_ref, "nativeObj", "J");

				// Stores the value in the Java field only; no other Java code runs as part of this
				// assignment.
				JNIEnv.SetField (Handle, nativeObj_jfieldId, value);
			}
		}

		/// <summary>
		/// Cached delegate for isOpened; null until GetIsOpenedHandler first runs.
		/// </summary>
		static Delegate? cb_isOpened;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on IsOpened; builds the delegate around n_IsOpened once
		/// through JNINativeWrapper and returns the cached copy on every later call.
		/// </summary>
		static Delegate GetIsOpenedHandler ()
		{
			if (cb_isOpened == null)
				cb_isOpened = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsOpened);
			return cb_isOpened;
		}

		/// <summary>
		/// Entry point when Java calls isOpened on an object whose managed class overrides
		/// IsOpened; finds the managed peer for native__this and forwards to the virtual property.
		/// </summary>
		static bool n_IsOpened (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the reference belongs to the incoming JNI call, not to this
			// wrapper; the ! asserts that a peer exists.
			global::Org.Opencv.Videoio.VideoWriter __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Videoio.VideoWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsOpened;
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for getNativeObjAddr, filled on first request in the same way as
		/// cb_isOpened.
		/// </summary>
		static Delegate? cb_getNativeObjAddr;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on NativeObjAddr; wraps n_GetNativeObjAddr once and
		/// reuses it.
		/// </summary>
		static Delegate GetGetNativeObjAddrHandler ()
		{
			if (cb_getNativeObjAddr == null)
				cb_getNativeObjAddr = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetNativeObjAddr);
			return cb_getNativeObjAddr;
		}

		/// <summary>
		/// Java-to-managed bridge for getNativeObjAddr; returns whatever the managed NativeObjAddr
		/// getter yields, so an override in a subclass is honoured.
		/// </summary>
		static long n_GetNativeObjAddr (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Opencv.Videoio.VideoWriter __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Videoio.VideoWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.NativeObjAddr;
		}
#pragma warning restore 0169

		// Metadata.xml XPath class reference: path="/api/package[@name='org.opencv.videoio']/class[@name='VideoWriter']"
		[Register (".ctor", "()V", "")]
		public unsafe VideoWriter () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java instance is already bound to this object, so a second
			// one must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// JNI descriptor of the Java no-argument constructor: no parameters, void result.
			const string __id = "()V";
			try {
				// GetType() is passed so that a managed subclass is created as its own Java type;
				// SetHandle binds the new reference to this object between the start and finish
				// steps and takes over the local reference.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='org.opencv.videoio']/class[@name='VideoWriter']"
		[Register (".ctor", "(Ljava/lang/String;IDLorg/opencv/core/Size;)V", "")]
		public unsafe VideoWriter (string filename, int fourcc, double fps, global::Org.Opencv.Core.Size? frameSize) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Creates a Java local string for filename; it is created before the try so the
			// finally block only deletes a reference that exists.
			IntPtr native_filename = JNIEnv.NewString (filename);
			const string __id = "(Ljava/lang/String;IDLorg/opencv/core/Size;)V";
			try {
				// Four slots in the same order as the descriptor: String, int, double, Size;
				// swapping any two would pass values to the wrong Java parameters.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_filename);
				__args [1] = new JniArgumentValue (fourcc);
				__args [2] = new JniArgumentValue (fps);
				// A null frameSize becomes a null Java reference; otherwise the raw JNI handle of
				// the Size wrapper is passed.
				__args [3] = new JniArgumentValue ((frameSize == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frameSize).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// The local string is no longer needed once the Java constructor has returned or
				// thrown, so it is freed on both paths.
				JNIEnv.DeleteLocalRef (native_filename);
				// Only the raw handle of frameSize went into the argument slot, so this keeps the
				// managed wrapper, and through it the handle, alive until the call has finished.
				global::System.GC.KeepAlive (frameSize);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='org.opencv.videoio']/class[@name='VideoWriter']"
		[Register (".ctor", "(Ljava/lang/String;IDLorg/opencv/core/Size;Z)V", "")]
		public unsafe VideoWriter (string filename, int fourcc, double fps, global::Org.Opencv.Core.Size? frameSize, bool isColor) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same flow as the four-argument constructor, with isColor appended as a Java boolean,
			// "Z" in the descriptor.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_filename = JNIEnv.NewString (filename);
			const string __id = "(Ljava/lang/String;IDLorg/opencv/core/Size;Z)V";
			try {
				// Five slots matching "(Ljava/lang/String;IDLorg/opencv/core/Size;Z)V": filename,
				// fourcc, fps, frameSize, isColor.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_filename);
				__args [1] = new JniArgumentValue (fourcc);
				__args [2] = new JniArgumentValue (fps);
				__args [3] = new JniArgumentValue ((frameSize == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frameSize).Handle);
				__args [4] = new JniArgumentValue (isColor);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_filename);
				global::System.GC.KeepAlive (frameSize);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='org.opencv.videoio']/class[@name='VideoWriter']"
		[Register (".ctor", "(Ljava/lang/String;IIDLorg/opencv/core/Size;)V", "")]
		public unsafe VideoWriter (string filename, int apiPreference, int fourcc, double fps, global::Org.Opencv.Core.Size? frameSize) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same flow, but apiPreference comes before fourcc, which is why the descriptor reads
			// "II" where the earlier overloads have a single "I".
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_filename = JNIEnv.NewString (filename);
			const string __id = "(Ljava/lang/String;IIDLorg/opencv/core/Size;)V";
			try {
				// Slot order follows "(Ljava/lang/String;IIDLorg/opencv/core/Size;)V": filename,
				// apiPreference, fourcc, fps, frameSize.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_filename);
				__args [1] = new JniArgumentValue (apiPreference);
				__args [2] = new JniArgumentValue (fourcc);
				__args [3] = new JniArgumentValue (fps);
				__args [4] = new JniArgumentValue ((frameSize == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frameSize).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_filename);
				global::System.GC.KeepAlive (frameSize);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='org.opencv.videoio']/class[@name='VideoWriter']"
		[Register (".ctor", "(Ljava/lang/String;IIDLorg/opencv/core/Size;Z)V", "")]
		public unsafe VideoWriter (string filename, int apiPreference, int fourcc, double fps, global::Org.Opencv.Core.Size? frameSize, bool isColor) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Widest constructor: apiPreference and isColor together give six Java parameters.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_filename = JNIEnv.NewString (filename);
			const string __id = "(Ljava/lang/String;IIDLorg/opencv/core/Size;Z)V";
			try {
				// Six slots in descriptor order: String, int, int, double, Size, boolean.
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (native_filename);
				__args [1] = new JniArgumentValue (apiPreference);
				__args [2] = new JniArgumentValue (fourcc);
				__args [3] = new JniArgumentValue (fps);
				__args [4] = new JniArgumentValue ((frameSize == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frameSize).Handle);
				__args [5] = new JniArgumentValue (isColor);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_filename);
				global::System.GC.KeepAlive (frameSize);
			}
		}

		/// <summary>
		/// Calls the Java constructor that takes one long, "(J)V", passing addr on unchanged;
		/// protected, so only this class and its subclasses can use it.
		/// </summary>
		[Register (".ctor", "(J)V", "")]
		protected unsafe VideoWriter (long addr) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(J)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The long goes into its slot as-is, with no conversion on the managed side.
				__args [0] = new JniArgumentValue (addr);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Asks the Java object through a virtual call, so a Java override of isOpened runs; the id
		/// string joins the method name and its descriptor for the member table lookup.
		/// </summary>
		public virtual unsafe bool IsOpened {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.videoio']/class[@name='VideoWriter']/method[@name='isOpened' and count(parameter)=0]"
			[Register ("isOpened", "()Z", "GetIsOpenedHandler")]
			get {
				const string __id = "isOpened.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		/// <summary>
		/// Calls the Java getNativeObjAddr method rather than reading the nativeObj field as
		/// NativeObj does, so any Java-side override is respected.
		/// </summary>
		public virtual unsafe long NativeObjAddr {
			// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.videoio']/class[@name='VideoWriter']/method[@name='getNativeObjAddr' and count(parameter)=0]"
			[Register ("getNativeObjAddr", "()J", "GetGetNativeObjAddrHandler")]
			get {
				const string __id = "getNativeObjAddr.()J";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt64Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.videoio']/class[@name='VideoWriter']/method[@name='__fromPtr__' and count(parameter)=1 and parameter[1][@type='long']]"
		[Register ("__fromPtr__", "(J)Lorg/opencv/videoio/VideoWriter;", "")]
		public static unsafe global::Org.Opencv.Videoio.VideoWriter? __fromPtr__ (long addr)
		{
			// Static Java factory taking a long; the returned local reference is handed to
			// GetObject with TransferLocalRef, which yields an existing managed peer or a new
			// wrapper, and null when Java returns null.
			const string __id = "__fromPtr__.(J)Lorg/opencv/videoio/VideoWriter;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (addr);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Org.Opencv.Videoio.VideoWriter> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.videoio']/class[@name='VideoWriter']/method[@name='fourcc' and count(parameter)=4 and parameter[1][@type='char'] and parameter[2][@type='char'] and parameter[3][@type='char'] and parameter[4][@type='char']]"
		[Register ("fourcc", "(CCCC)I", "")]
		public static unsafe int Fourcc (char c1, char c2, char c3, char c4)
		{
			// Each char is passed as a Java char ("C") in the order c1 to c4, and the Java side
			// computes the int that is returned unchanged.
			const string __id = "fourcc.(CCCC)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (c1);
				__args [1] = new JniArgumentValue (c2);
				__args [2] = new JniArgumentValue (c3);
				__args [3] = new JniArgumentValue (c4);
				var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the Java get(int) method; built on first request.
		/// </summary>
		static Delegate? cb_get_I;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Get; wraps n_Get_I once.
		/// </summary>
		static Delegate GetGet_IHandler ()
		{
			if (cb_get_I == null)
				cb_get_I = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPI_D) n_Get_I);
			return cb_get_I;
		}

		/// <summary>
		/// Java-to-managed bridge for get: forwards propId to the managed Get, so a subclass
		/// override answers calls made from Java.
		/// </summary>
		static double n_Get_I (IntPtr jnienv, IntPtr native__this, int propId)
		{
			global::Org.Opencv.Videoio.VideoWriter __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Videoio.VideoWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Get (propId);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.videoio']/class[@name='VideoWriter']/method[@name='get' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("get", "(I)D", "GetGet_IHandler")]
		public virtual unsafe double Get (int propId)
		{
			// Passes propId as one int slot and returns the Java double result unchanged.
			const string __id = "get.(I)D";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (propId);
				var __rm = _members.InstanceMethods.InvokeVirtualDoubleMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for open with filename, fourcc, fps and frameSize.
		/// </summary>
		static Delegate? cb_open_Ljava_lang_String_IDLorg_opencv_core_Size_;
#pragma warning disable 0169
		static Delegate GetOpen_Ljava_lang_String_IDLorg_opencv_core_Size_Handler ()
		{
			if (cb_open_Ljava_lang_String_IDLorg_opencv_core_Size_ == null)
				cb_open_Ljava_lang_String_IDLorg_opencv_core_Size_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIDL_Z) n_Open_Ljava_lang_String_IDLorg_opencv_core_Size_);
			return cb_open_Ljava_lang_String_IDLorg_opencv_core_Size_;
		}

		/// <summary>
		/// Java-to-managed bridge for the four-argument open; turns each JNI argument back into a
		/// managed value before calling the virtual Open.
		/// </summary>
		static bool n_Open_Ljava_lang_String_IDLorg_opencv_core_Size_ (IntPtr jnienv, IntPtr native__this, IntPtr native_filename, int fourcc, double fps, IntPtr native_frameSize)
		{
			global::Org.Opencv.Videoio.VideoWriter __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Videoio.VideoWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer leaves the string reference owned by the JNI call; the ! after
			// filename only silences the null warning, so a null Java string still arrives as
			// null.
			string? filename = JNIEnv.GetString (native_filename, JniHandleOwnership.DoNotTransfer);
			// A zero native_frameSize gives a null Size, matching how the outgoing wrapper turns a
			// null Size into a null reference.
			global::Org.Opencv.Core.Size? frameSize = global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.Size> (native_frameSize, JniHandleOwnership.DoNotTransfer);
			return __this.Open (filename!, fourcc, fps, frameSize);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.videoio']/class[@name='VideoWriter']/method[@name='open' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='double'] and parameter[4][@type='org.opencv.core.Size']]"
		[Register ("open", "(Ljava/lang/String;IDLorg/opencv/core/Size;)Z", "GetOpen_Ljava_lang_String_IDLorg_opencv_core_Size_Handler")]
		public virtual unsafe bool Open (string filename, int fourcc, double fps, global::Org.Opencv.Core.Size? frameSize)
		{
			// Outgoing open: same argument layout as the matching constructor, but calls a virtual
			// Java method on the existing instance and returns its boolean.
			const string __id = "open.(Ljava/lang/String;IDLorg/opencv/core/Size;)Z";
			IntPtr native_filename = JNIEnv.NewString (filename);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_filename);
				__args [1] = new JniArgumentValue (fourcc);
				__args [2] = new JniArgumentValue (fps);
				__args [3] = new JniArgumentValue ((frameSize == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frameSize).Handle);
				// The boolean from Java is returned as-is; this wrapper adds no check of its own.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// Frees the filename string and keeps frameSize alive, on both the success path
				// and the exception path.
				JNIEnv.DeleteLocalRef (native_filename);
				global::System.GC.KeepAlive (frameSize);
			}
		}

		/// <summary>
		/// Cached delegate for open with an extra isColor flag.
		/// </summary>
		static Delegate? cb_open_Ljava_lang_String_IDLorg_opencv_core_Size_Z;
#pragma warning disable 0169
		static Delegate GetOpen_Ljava_lang_String_IDLorg_opencv_core_Size_ZHandler ()
		{
			if (cb_open_Ljava_lang_String_IDLorg_opencv_core_Size_Z == null)
				cb_open_Ljava_lang_String_IDLorg_opencv_core_Size_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIDLZ_Z) n_Open_Ljava_lang_String_IDLorg_opencv_core_Size_Z);
			return cb_open_Ljava_lang_String_IDLorg_opencv_core_Size_Z;
		}

		/// <summary>
		/// Bridge for the five-argument open that ends in a boolean; argument order matches
		/// "(Ljava/lang/String;IDLorg/opencv/core/Size;Z)Z".
		/// </summary>
		static bool n_Open_Ljava_lang_String_IDLorg_opencv_core_Size_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_filename, int fourcc, double fps, IntPtr native_frameSize, bool isColor)
		{
			global::Org.Opencv.Videoio.VideoWriter __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Videoio.VideoWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? filename = JNIEnv.GetString (native_filename, JniHandleOwnership.DoNotTransfer);
			global::Org.Opencv.Core.Size? frameSize = global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.Size> (native_frameSize, JniHandleOwnership.DoNotTransfer);
			return __this.Open (filename!, fourcc, fps, frameSize, isColor);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.videoio']/class[@name='VideoWriter']/method[@name='open' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='double'] and parameter[4][@type='org.opencv.core.Size'] and parameter[5][@type='boolean']]"
		[Register ("open", "(Ljava/lang/String;IDLorg/opencv/core/Size;Z)Z", "GetOpen_Ljava_lang_String_IDLorg_opencv_core_Size_ZHandler")]
		public virtual unsafe bool Open (string filename, int fourcc, double fps, global::Org.Opencv.Core.Size? frameSize, bool isColor)
		{
			// Same pattern as the four-argument Open, with isColor added as the fifth slot.
			const string __id = "open.(Ljava/lang/String;IDLorg/opencv/core/Size;Z)Z";
			IntPtr native_filename = JNIEnv.NewString (filename);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_filename);
				__args [1] = new JniArgumentValue (fourcc);
				__args [2] = new JniArgumentValue (fps);
				__args [3] = new JniArgumentValue ((frameSize == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frameSize).Handle);
				__args [4] = new JniArgumentValue (isColor);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_filename);
				global::System.GC.KeepAlive (frameSize);
			}
		}

		/// <summary>
		/// Cached delegate for open with apiPreference placed before fourcc.
		/// </summary>
		static Delegate? cb_open_Ljava_lang_String_IIDLorg_opencv_core_Size_;
#pragma warning disable 0169
		static Delegate GetOpen_Ljava_lang_String_IIDLorg_opencv_core_Size_Handler ()
		{
			if (cb_open_Ljava_lang_String_IIDLorg_opencv_core_Size_ == null)
				cb_open_Ljava_lang_String_IIDLorg_opencv_core_Size_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIIDL_Z) n_Open_Ljava_lang_String_IIDLorg_opencv_core_Size_);
			return cb_open_Ljava_lang_String_IIDLorg_opencv_core_Size_;
		}

		/// <summary>
		/// Bridge for the "(Ljava/lang/String;IIDLorg/opencv/core/Size;)Z" overload; apiPreference
		/// is the first of the two ints.
		/// </summary>
		static bool n_Open_Ljava_lang_String_IIDLorg_opencv_core_Size_ (IntPtr jnienv, IntPtr native__this, IntPtr native_filename, int apiPreference, int fourcc, double fps, IntPtr native_frameSize)
		{
			global::Org.Opencv.Videoio.VideoWriter __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Videoio.VideoWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? filename = JNIEnv.GetString (native_filename, JniHandleOwnership.DoNotTransfer);
			global::Org.Opencv.Core.Size? frameSize = global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.Size> (native_frameSize, JniHandleOwnership.DoNotTransfer);
			return __this.Open (filename!, apiPreference, fourcc, fps, frameSize);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.videoio']/class[@name='VideoWriter']/method[@name='open' and count(parameter)=5 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='double'] and parameter[5][@type='org.opencv.core.Size']]"
		[Register ("open", "(Ljava/lang/String;IIDLorg/opencv/core/Size;)Z", "GetOpen_Ljava_lang_String_IIDLorg_opencv_core_Size_Handler")]
		public virtual unsafe bool Open (string filename, int apiPreference, int fourcc, double fps, global::Org.Opencv.Core.Size? frameSize)
		{
			// Five slots: filename, apiPreference, fourcc, fps, frameSize; the two int parameters
			// are told apart only by position.
			const string __id = "open.(Ljava/lang/String;IIDLorg/opencv/core/Size;)Z";
			IntPtr native_filename = JNIEnv.NewString (filename);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_filename);
				__args [1] = new JniArgumentValue (apiPreference);
				__args [2] = new JniArgumentValue (fourcc);
				__args [3] = new JniArgumentValue (fps);
				__args [4] = new JniArgumentValue ((frameSize == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frameSize).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_filename);
				global::System.GC.KeepAlive (frameSize);
			}
		}

		/// <summary>
		/// Cached delegate for the six-argument open.
		/// </summary>
		static Delegate? cb_open_Ljava_lang_String_IIDLorg_opencv_core_Size_Z;
#pragma warning disable 0169
		static Delegate GetOpen_Ljava_lang_String_IIDLorg_opencv_core_Size_ZHandler ()
		{
			if (cb_open_Ljava_lang_String_IIDLorg_opencv_core_Size_Z == null)
				cb_open_Ljava_lang_String_IIDLorg_opencv_core_Size_Z = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLIIDLZ_Z) n_Open_Ljava_lang_String_IIDLorg_opencv_core_Size_Z);
			return cb_open_Ljava_lang_String_IIDLorg_opencv_core_Size_Z;
		}

		/// <summary>
		/// Bridge for the widest open overload; rebuilds filename and frameSize, then forwards all
		/// six values in order.
		/// </summary>
		static bool n_Open_Ljava_lang_String_IIDLorg_opencv_core_Size_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_filename, int apiPreference, int fourcc, double fps, IntPtr native_frameSize, bool isColor)
		{
			global::Org.Opencv.Videoio.VideoWriter __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Videoio.VideoWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? filename = JNIEnv.GetString (native_filename, JniHandleOwnership.DoNotTransfer);
			global::Org.Opencv.Core.Size? frameSize = global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.Size> (native_frameSize, JniHandleOwnership.DoNotTransfer);
			return __this.Open (filename!, apiPreference, fourcc, fps, frameSize, isColor);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.videoio']/class[@name='VideoWriter']/method[@name='open' and count(parameter)=6 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='double'] and parameter[5][@type='org.opencv.core.Size'] and parameter[6][@type='boolean']]"
		[Register ("open", "(Ljava/lang/String;IIDLorg/opencv/core/Size;Z)Z", "GetOpen_Ljava_lang_String_IIDLorg_opencv_core_Size_ZHandler")]
		public virtual unsafe bool Open (string filename, int apiPreference, int fourcc, double fps, global::Org.Opencv.Core.Size? frameSize, bool isColor)
		{
			// Same pattern as the other Open overloads, with both apiPreference and isColor
			// included.
			const string __id = "open.(Ljava/lang/String;IIDLorg/opencv/core/Size;Z)Z";
			IntPtr native_filename = JNIEnv.NewString (filename);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (native_filename);
				__args [1] = new JniArgumentValue (apiPreference);
				__args [2] = new JniArgumentValue (fourcc);
				__args [3] = new JniArgumentValue (fps);
				__args [4] = new JniArgumentValue ((frameSize == null) ? IntPtr.Zero : ((global::Java.Lang.Object) frameSize).Handle);
				__args [5] = new JniArgumentValue (isColor);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_filename);
				global::System.GC.KeepAlive (frameSize);
			}
		}

		/// <summary>
		/// Cached delegate for release.
		/// </summary>
		static Delegate? cb_release;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on Release; wraps n_Release once.
		/// </summary>
		static Delegate GetReleaseHandler ()
		{
			if (cb_release == null)
				cb_release = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Release);
			return cb_release;
		}

		/// <summary>
		/// Java-to-managed bridge for release, so a subclass override of Release also runs when
		/// Java code calls release.
		/// </summary>
		static void n_Release (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Opencv.Videoio.VideoWriter __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Videoio.VideoWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Release ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.videoio']/class[@name='VideoWriter']/method[@name='release' and count(parameter)=0]"
		[Register ("release", "()V", "GetReleaseHandler")]
		public virtual unsafe void Release ()
		{
			// Virtual void call with no arguments; any Java exception surfaces from this call, and
			// the empty finally adds no cleanup.
			const string __id = "release.()V";
			try {
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for set(int, double).
		/// </summary>
		static Delegate? cb_set_ID;
#pragma warning disable 0169
		static Delegate GetSet_IDHandler ()
		{
			if (cb_set_ID == null)
				cb_set_ID = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPID_Z) n_Set_ID);
			return cb_set_ID;
		}

		/// <summary>
		/// Bridge for set: passes propId and value through and returns the managed result to Java.
		/// </summary>
		static bool n_Set_ID (IntPtr jnienv, IntPtr native__this, int propId, double value)
		{
			global::Org.Opencv.Videoio.VideoWriter __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Videoio.VideoWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.Set (propId, value);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.videoio']/class[@name='VideoWriter']/method[@name='set' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='double']]"
		[Register ("set", "(ID)Z", "GetSet_IDHandler")]
		public virtual unsafe bool Set (int propId, double value)
		{
			// Two slots, int then double, matching "(ID)Z"; the Java boolean result is returned
			// unchanged.
			const string __id = "set.(ID)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (propId);
				__args [1] = new JniArgumentValue (value);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for write with a Mat argument.
		/// </summary>
		static Delegate? cb_write_Lorg_opencv_core_Mat_;
#pragma warning disable 0169
		static Delegate GetWrite_Lorg_opencv_core_Mat_Handler ()
		{
			if (cb_write_Lorg_opencv_core_Mat_ == null)
				cb_write_Lorg_opencv_core_Mat_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Write_Lorg_opencv_core_Mat_);
			return cb_write_Lorg_opencv_core_Mat_;
		}

		/// <summary>
		/// Bridge for write: wraps the incoming Mat reference without taking ownership and forwards
		/// it, or null when Java passed null.
		/// </summary>
		static void n_Write_Lorg_opencv_core_Mat_ (IntPtr jnienv, IntPtr native__this, IntPtr native_image)
		{
			global::Org.Opencv.Videoio.VideoWriter __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Videoio.VideoWriter> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Org.Opencv.Core.Mat? image = global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.Mat> (native_image, JniHandleOwnership.DoNotTransfer);
			__this.Write (image);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.opencv.videoio']/class[@name='VideoWriter']/method[@name='write' and count(parameter)=1 and parameter[1][@type='org.opencv.core.Mat']]"
		[Register ("write", "(Lorg/opencv/core/Mat;)V", "GetWrite_Lorg_opencv_core_Mat_Handler")]
		public virtual unsafe void Write (global::Org.Opencv.Core.Mat? image)
		{
			// Passes a single Mat reference and returns nothing; the Java method's outcome is only
			// visible through an exception.
			const string __id = "write.(Lorg/opencv/core/Mat;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null image becomes a null Java reference; otherwise the Mat wrapper's raw
				// handle is used.
				__args [0] = new JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the image wrapper reachable until the Java call returns, since only its
				// raw handle was put in the argument slot.
				global::System.GC.KeepAlive (image);
			}
		}

		/// <summary>
		/// Single member table for the class, built when the type is initialized; it ties the JNI
		/// class name to this managed type and resolves every __id string above to a method or
		/// constructor.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/opencv/videoio/VideoWriter", typeof (VideoWriter));
	}
}
