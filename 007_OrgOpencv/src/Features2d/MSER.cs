/*
 * Wraps the Java class org/opencv/features2d/MSER so .NET code on Android can use it, with every
 * call crossing JNI. Property accessors and static factories look up Java methods by
 * "name.signature" strings in the shared _members table and invoke them on the Java object.
 * Returned objects arrive as JNI local references, which GetObject wraps and takes over. The
 * static n_ methods and their Get...Handler factories run the other way: the Register attributes
 * name these handlers so Java calls can reach managed overrides. DetectRegions is the one call
 * with a list argument, which it copies out and back around the Java call.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.Collections.Generic;

namespace Org.Opencv.Features2d {
	/// <summary>
	/// <para>Maximally stable extremal region extractor.</para>
	/// <para><para>(See org.opencv.features2d.MSER)</para></para>
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("org/opencv/features2d/MSER", DoNotGenerateAcw=true)]
	public class MSER : global::Org.Opencv.Features2d.Feature2D {
		/// <summary>
		/// One table per class caches the Java class and the method IDs looked up by
		/// "name.signature" keys; tying it to typeof(MSER) makes lookups resolve against this Java
		/// class even when the instance is a subclass.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/opencv/features2d/MSER", typeof (MSER));

		/// <summary>
		/// Hides the base class_ref, so code reached through MSER gets this class's handle rather
		/// than the parent's.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base peer machinery this class's member table, so inherited calls dispatch
		/// against org/opencv/features2d/MSER.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold members report this class's own Java class and managed type to the base
		/// peer machinery.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer says whether
		/// this wrapper now owns the reference or must leave it alone.
		/// </summary>
		protected MSER (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(J)V", "")]
		unsafe protected MSER (long addr)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Passing IntPtr.Zero to the base creates no Java object, so a non-zero Handle here
			// means a derived constructor already created one, and creating a second would orphan
			// it.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (addr);
			// SetHandle must run between the two create steps: FinishCreateInstance expects this
			// wrapper to already hold the new Java object's reference.
			var __r = _members.InstanceMethods.StartCreateInstance ("(J)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(J)V", this, __args);
		}

		/// <summary>
		/// Cached delegate, null until the handler below is first asked for it, then reused for
		/// every later call.
		/// </summary>
		static Delegate cb_getDelta;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the Delta getter; builds the delegate lazily so types
		/// that never override Delta pay nothing.
		/// </summary>
		static Delegate GetGetDeltaHandler ()
		{
			if (cb_getDelta == null)
				cb_getDelta = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetDelta);
			return cb_getDelta;
		}

		/// <summary>
		/// Finds the managed wrapper for the Java object without taking ownership of the reference,
		/// then reads Delta so a managed override answers the Java call.
		/// </summary>
		static int n_GetDelta (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.MSER> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Delta;
		}
#pragma warning restore 0169

		static Delegate cb_setDelta_I;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy caching as the getter handler, but for the setter entry point.
		/// </summary>
		static Delegate GetSetDelta_IHandler ()
		{
			if (cb_setDelta_I == null)
				cb_setDelta_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDelta_I);
			return cb_setDelta_I;
		}

		/// <summary>
		/// The int arrives from Java unchanged and goes through the managed setter, so an override
		/// sees exactly the value Java passed.
		/// </summary>
		static void n_SetDelta_I (IntPtr jnienv, IntPtr native__this, int delta)
		{
			global::Org.Opencv.Features2d.MSER __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.MSER> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Delta = delta;
		}
#pragma warning restore 0169

		/// <summary>
		/// Nothing is cached on the managed side: each get and each set is a separate JNI call, so
		/// the value always reflects the Java object.
		/// </summary>
		public virtual unsafe int Delta {
			[Register ("getDelta", "()I", "GetGetDeltaHandler")]
			get {
				const string __id = "getDelta.()I";
				try {
					// getDelta takes no arguments, so no argument array is passed.
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			[Register ("setDelta", "(I)V", "GetSetDelta_IHandler")]
			set {
				const string __id = "setDelta.(I)V";
				try {
					// A one-slot argument array on the stack, valid only for the duration of this
					// call.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the maxArea getter, filled on first request like the Delta handlers.
		/// </summary>
		static Delegate cb_getMaxArea;
#pragma warning disable 0169
		static Delegate GetGetMaxAreaHandler ()
		{
			if (cb_getMaxArea == null)
				cb_getMaxArea = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMaxArea);
			return cb_getMaxArea;
		}

		/// <summary>
		/// Routes a Java getMaxArea call to the managed MaxArea property.
		/// </summary>
		static int n_GetMaxArea (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.MSER> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MaxArea;
		}
#pragma warning restore 0169

		static Delegate cb_setMaxArea_I;
#pragma warning disable 0169
		static Delegate GetSetMaxArea_IHandler ()
		{
			if (cb_setMaxArea_I == null)
				cb_setMaxArea_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMaxArea_I);
			return cb_setMaxArea_I;
		}

		/// <summary>
		/// Routes a Java setMaxArea call to the managed MaxArea setter.
		/// </summary>
		static void n_SetMaxArea_I (IntPtr jnienv, IntPtr native__this, int maxArea)
		{
			global::Org.Opencv.Features2d.MSER __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.MSER> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MaxArea = maxArea;
		}
#pragma warning restore 0169

		/// <summary>
		/// Values pass through with no managed range check; a MaxArea below MinArea, for instance,
		/// reaches the Java side as given.
		/// </summary>
		public virtual unsafe int MaxArea {
			[Register ("getMaxArea", "()I", "GetGetMaxAreaHandler")]
			get {
				const string __id = "getMaxArea.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			[Register ("setMaxArea", "(I)V", "GetSetMaxArea_IHandler")]
			set {
				const string __id = "setMaxArea.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the minArea getter, built lazily on first request.
		/// </summary>
		static Delegate cb_getMinArea;
#pragma warning disable 0169
		static Delegate GetGetMinAreaHandler ()
		{
			if (cb_getMinArea == null)
				cb_getMinArea = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetMinArea);
			return cb_getMinArea;
		}

		static int n_GetMinArea (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.MSER> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MinArea;
		}
#pragma warning restore 0169

		static Delegate cb_setMinArea_I;
#pragma warning disable 0169
		static Delegate GetSetMinArea_IHandler ()
		{
			if (cb_setMinArea_I == null)
				cb_setMinArea_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetMinArea_I);
			return cb_setMinArea_I;
		}

		/// <summary>
		/// Routes a Java setMinArea call to the managed MinArea setter.
		/// </summary>
		static void n_SetMinArea_I (IntPtr jnienv, IntPtr native__this, int minArea)
		{
			global::Org.Opencv.Features2d.MSER __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.MSER> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.MinArea = minArea;
		}
#pragma warning restore 0169

		/// <summary>
		/// Like MaxArea, every get and set is forwarded straight to the Java object.
		/// </summary>
		public virtual unsafe int MinArea {
			[Register ("getMinArea", "()I", "GetGetMinAreaHandler")]
			get {
				const string __id = "getMinArea.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}

			[Register ("setMinArea", "(I)V", "GetSetMinArea_IHandler")]
			set {
				const string __id = "setMinArea.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Delegate cache for the boolean getter; its shape is Func returning bool rather than int.
		/// </summary>
		static Delegate cb_getPass2Only;
#pragma warning disable 0169
		static Delegate GetGetPass2OnlyHandler ()
		{
			if (cb_getPass2Only == null)
				cb_getPass2Only = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetPass2Only);
			return cb_getPass2Only;
		}

		static bool n_GetPass2Only (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.MSER> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Pass2Only;
		}
#pragma warning restore 0169

		static Delegate cb_setPass2Only_Z;
#pragma warning disable 0169
		static Delegate GetSetPass2Only_ZHandler ()
		{
			if (cb_setPass2Only_Z == null)
				cb_setPass2Only_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetPass2Only_Z);
			return cb_setPass2Only_Z;
		}

		/// <summary>
		/// Routes a Java setPass2Only call, passing the flag through to the managed Pass2Only
		/// setter.
		/// </summary>
		static void n_SetPass2Only_Z (IntPtr jnienv, IntPtr native__this, bool f)
		{
			global::Org.Opencv.Features2d.MSER __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.MSER> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Pass2Only = f;
		}
#pragma warning restore 0169

		/// <summary>
		/// Marshalled as a JNI boolean, via InvokeVirtualBooleanMethod for reads and a one-slot
		/// argument for writes.
		/// </summary>
		public virtual unsafe bool Pass2Only {
			[Register ("getPass2Only", "()Z", "GetGetPass2OnlyHandler")]
			get {
				const string __id = "getPass2Only.()Z";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
					return __rm;
				} finally {
				}
			}

			[Register ("setPass2Only", "(Z)V", "GetSetPass2Only_ZHandler")]
			set {
				const string __id = "setPass2Only.(Z)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Wraps a native address in a Java MSER; the returned local reference is handed to
		/// GetObject with TransferLocalRef, and a zero handle yields null.
		/// </summary>
		[Register ("__fromPtr__", "(J)Lorg/opencv/features2d/MSER;", "")]
		public static unsafe MSER __fromPtr__ (long addr)
		{
			const string __id = "__fromPtr__.(J)Lorg/opencv/features2d/MSER;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (addr);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.MSER> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Calls the Java factory with no arguments, so every detector setting comes from the Java
		/// side's defaults.
		/// </summary>
		[Register ("create", "()Lorg/opencv/features2d/MSER;", "")]
		public static unsafe MSER Create ()
		{
			const string __id = "create.()Lorg/opencv/features2d/MSER;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.MSER> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Argument slots must follow the signature (IIIDDIDDI): ints go in slots 0, 1, 2, 5 and 8
		/// and doubles in 3, 4, 6 and 7, so swapping two parameters or changing a type would make
		/// Java read the wrong values.
		/// </summary>
		[Register ("create", "(IIIDDIDDI)Lorg/opencv/features2d/MSER;", "")]
		public static unsafe MSER Create (int _delta, int _min_area, int _max_area, double _max_variation, double _min_diversity, int _max_evolution, double _area_threshold, double _min_margin, int _edge_blur_size)
		{
			const string __id = "create.(IIIDDIDDI)Lorg/opencv/features2d/MSER;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [9];
			__args [0] = new JniArgumentValue (_delta);
			__args [1] = new JniArgumentValue (_min_area);
			__args [2] = new JniArgumentValue (_max_area);
			__args [3] = new JniArgumentValue (_max_variation);
			__args [4] = new JniArgumentValue (_min_diversity);
			__args [5] = new JniArgumentValue (_max_evolution);
			__args [6] = new JniArgumentValue (_area_threshold);
			__args [7] = new JniArgumentValue (_min_margin);
			__args [8] = new JniArgumentValue (_edge_blur_size);
			// The factory result comes back as a local reference, which the next line hands to the
			// returned wrapper.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.MSER> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate cache for detectRegions, built lazily on first request like the property
		/// handlers.
		/// </summary>
		static Delegate cb_detectRegions_Lorg_opencv_core_Mat_Ljava_util_List_Lorg_opencv_core_MatOfRect_;
#pragma warning disable 0169
		static Delegate GetDetectRegions_Lorg_opencv_core_Mat_Ljava_util_List_Lorg_opencv_core_MatOfRect_Handler ()
		{
			if (cb_detectRegions_Lorg_opencv_core_Mat_Ljava_util_List_Lorg_opencv_core_MatOfRect_ == null)
				cb_detectRegions_Lorg_opencv_core_Mat_Ljava_util_List_Lorg_opencv_core_MatOfRect_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_DetectRegions_Lorg_opencv_core_Mat_Ljava_util_List_Lorg_opencv_core_MatOfRect_);
			return cb_detectRegions_Lorg_opencv_core_Mat_Ljava_util_List_Lorg_opencv_core_MatOfRect_;
		}

		/// <summary>
		/// Wraps each Java argument without taking ownership; msers becomes a JavaList view over
		/// Java's own list, so anything a managed override adds lands directly in the list Java
		/// passed.
		/// </summary>
		static void n_DetectRegions_Lorg_opencv_core_Mat_Ljava_util_List_Lorg_opencv_core_MatOfRect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_image, IntPtr native_msers, IntPtr native_bboxes)
		{
			global::Org.Opencv.Features2d.MSER __this = global::Java.Lang.Object.GetObject<global::Org.Opencv.Features2d.MSER> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Opencv.Core.Mat image = global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.Mat> (native_image, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<global::Org.Opencv.Core.MatOfPoint> msers = global::Android.Runtime.JavaList<global::Org.Opencv.Core.MatOfPoint>.FromJniHandle (native_msers, JniHandleOwnership.DoNotTransfer);
			global::Org.Opencv.Core.MatOfRect bboxes = global::Java.Lang.Object.GetObject<global::Org.Opencv.Core.MatOfRect> (native_bboxes, JniHandleOwnership.DoNotTransfer);
			__this.DetectRegions (image, msers, bboxes);
		}
#pragma warning restore 0169

		/// <summary>
		/// image and bboxes are passed by handle, with null sent as a zero handle; bboxes travels
		/// as the object itself, so anything the Java side writes into it needs no copy-back,
		/// unlike msers.
		/// </summary>
		[Register ("detectRegions", "(Lorg/opencv/core/Mat;Ljava/util/List;Lorg/opencv/core/MatOfRect;)V", "GetDetectRegions_Lorg_opencv_core_Mat_Ljava_util_List_Lorg_opencv_core_MatOfRect_Handler")]
		public virtual unsafe void DetectRegions (global::Org.Opencv.Core.Mat image, global::System.Collections.Generic.IList<global::Org.Opencv.Core.MatOfPoint> msers, global::Org.Opencv.Core.MatOfRect bboxes)
		{
			const string __id = "detectRegions.(Lorg/opencv/core/Mat;Ljava/util/List;Lorg/opencv/core/MatOfRect;)V";
			// The managed list is copied into a new Java list, and the outlines that the native side
			// puts into it are copied back into msers; this local reference must be deleted in the
			// finally block or it leaks on every call.
			IntPtr native_msers = global::Android.Runtime.JavaList<global::Org.Opencv.Core.MatOfPoint>.ToLocalJniHandle (msers);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((image == null) ? IntPtr.Zero : ((global::Java.Lang.Object) image).Handle);
				__args [1] = new JniArgumentValue (native_msers);
				__args [2] = new JniArgumentValue ((bboxes == null) ? IntPtr.Zero : ((global::Java.Lang.Object) bboxes).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				// What the Java side put into the list comes back into the caller's list.
				if (msers != null) {
					// Clearing first replaces the caller's contents instead of appending: a list
					// holding 2 entries before a call that yields 5 regions ends with exactly 5.
					msers.Clear ();
					foreach (var item in global::Android.Runtime.JavaList<global::Org.Opencv.Core.MatOfPoint>.FromJniHandle (native_msers, JniHandleOwnership.DoNotTransfer))
						msers.Add (item);
				}
			} finally {
				// The list copy is released even if the Java call throws; the copy-back above is
				// skipped in that case.
				JNIEnv.DeleteLocalRef (native_msers);
				// Keeps the managed wrappers reachable until the Java call has returned, so their
				// handles cannot be released while Java is still using them.
				global::System.GC.KeepAlive (image);
				global::System.GC.KeepAlive (msers);
				global::System.GC.KeepAlive (bboxes);
			}
		}

	}
}
