/*
 * Supplies the OpenCV core types that the other bindings take and return, wrapping Java objects
 * through JNI in the same way. Objects made from C# follow one sequence. The base constructor runs
 * with IntPtr.Zero and DoNotTransfer, so no handle exists yet; StartCreateInstance then creates
 * the Java object and returns a local reference, and SetHandle with TransferLocalRef makes the
 * wrapper own it. Mat adds sized creation and element access, copying managed arrays into Java
 * arrays and back around each call. Its MatOf subclasses and the small value types Size, Scalar,
 * TermCriteria and Rect2d add little beyond constructors.
 */
using System;
using Android.Runtime;
using Java.Interop;

// The base OpenCV binding classes that the other bindings derive from or pass, in the same
// binding style, with only the members the bindings, their example and tests call.
namespace Org.Opencv.Core {

	/// <summary>
	/// The root of the algorithm bindings here; it has no methods of its own and cannot be created
	/// from C#, only wrapped.
	/// </summary>
	[Register ("org/opencv/core/Algorithm", DoNotGenerateAcw = true)]
	public class Algorithm : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/opencv/core/Algorithm", typeof (Algorithm));
		public override JniPeerMembers JniPeerMembers { get { return _members; } }
		protected override IntPtr ThresholdClass { get { return _members.JniPeerType.PeerReference.Handle; } }
		protected override global::System.Type ThresholdType { get { return _members.ManagedPeerType; } }
		protected Algorithm (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	[Register ("org/opencv/core/Mat", DoNotGenerateAcw = true)]
	public class Mat : global::Java.Lang.Object {
		/// <summary>
		/// Mat's own methods always look up through this table, so they resolve against
		/// org/opencv/core/Mat even on a MatOf instance; the virtual call still runs any Java
		/// override.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/opencv/core/Mat", typeof (Mat));
		public override JniPeerMembers JniPeerMembers { get { return _members; } }
		protected override IntPtr ThresholdClass { get { return _members.JniPeerType.PeerReference.Handle; } }
		protected override global::System.Type ThresholdType { get { return _members.ManagedPeerType; } }
		/// <summary>
		/// Used by the runtime, and by GetObject as in BOWTrainer.Cluster, to wrap an existing Java
		/// Mat.
		/// </summary>
		protected Mat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>
		/// Creates an empty Java Mat through its no-argument constructor.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe Mat () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The order is fixed: create the instance, set the handle on this wrapper, then call
			// FinishCreateInstance, which takes this and so needs the handle already set.
			var reference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// rows, cols and type go to the Java Mat(int,int,int) constructor in that order; type is
		/// an OpenCV type code and is passed through unchecked.
		/// </summary>
		[Register (".ctor", "(III)V", "")]
		public unsafe Mat (int rows, int cols, int type) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [3];
			args [0] = new JniArgumentValue (rows);
			args [1] = new JniArgumentValue (cols);
			args [2] = new JniArgumentValue (type);
			var reference = _members.InstanceMethods.StartCreateInstance ("(III)V", GetType (), args);
			SetHandle (reference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(III)V", this, args);
		}

		/// <summary>
		/// These are methods, not properties, so each read makes a new JNI call.
		/// </summary>
		[Register ("rows", "()I", "")]
		public unsafe int Rows () { return _members.InstanceMethods.InvokeVirtualInt32Method ("rows.()I", this, null); }

		[Register ("cols", "()I", "")]
		public unsafe int Cols () { return _members.InstanceMethods.InvokeVirtualInt32Method ("cols.()I", this, null); }

		/// <summary>
		/// Writes data starting at element (row, col); the int the Java method returns is passed
		/// back unchanged.
		/// </summary>
		[Register ("put", "(II[B)I", "")]
		public unsafe int Put (int row, int col, byte[] data)
		{
			// JNIEnv.NewArray copies the managed array into a new Java byte array, so later
			// changes to data do not reach the Mat.
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [3];
				args [0] = new JniArgumentValue (row);
				args [1] = new JniArgumentValue (col);
				args [2] = new JniArgumentValue (native_data);
				return _members.InstanceMethods.InvokeVirtualInt32Method ("put.(II[B)I", this, args);
			} finally {
				// The finally deletes the Java array's local reference even when the call throws,
				// so repeated puts do not exhaust the local reference table.
				JNIEnv.DeleteLocalRef (native_data);
			}
		}

		/// <summary>
		/// Works like the byte overload but selects the Java put with a float array, signature
		/// (II[F)I, from the C# element type of data.
		/// </summary>
		[Register ("put", "(II[F)I", "")]
		public unsafe int Put (int row, int col, float[] data)
		{
			IntPtr native_data = JNIEnv.NewArray (data);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [3];
				args [0] = new JniArgumentValue (row);
				args [1] = new JniArgumentValue (col);
				args [2] = new JniArgumentValue (native_data);
				return _members.InstanceMethods.InvokeVirtualInt32Method ("put.(II[F)I", this, args);
			} finally {
				JNIEnv.DeleteLocalRef (native_data);
			}
		}

		/// <summary>
		/// Reads the element at (row, col) as a double array with one entry per channel, so a
		/// three-channel Mat gives an array of length 3.
		/// </summary>
		[Register ("get", "(II)[D", "")]
		public unsafe double[] Get (int row, int col)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [2];
			args [0] = new JniArgumentValue (row);
			args [1] = new JniArgumentValue (col);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("get.(II)[D", this, args);
			// JNIEnv.GetArray copies the Java double[] into a new managed array and, with
			// TransferLocalRef, releases the returned local reference.
			return (double[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (double));
		}
	}

	/// <summary>The Mat subclasses that hold a list of one element type; each adds no member beyond creation.</summary>
	[Register ("org/opencv/core/MatOfKeyPoint", DoNotGenerateAcw = true)]
	public class MatOfKeyPoint : Mat {
		/// <summary>
		/// Each MatOf class keeps its own table, so its constructor creates an instance of the
		/// matching Java subclass rather than a plain Mat.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/opencv/core/MatOfKeyPoint", typeof (MatOfKeyPoint));
		public override JniPeerMembers JniPeerMembers { get { return _members; } }
		protected MatOfKeyPoint (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		/// <summary>
		/// Creates an empty Java MatOfKeyPoint, ready to be filled by Feature2D.Detect.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe MatOfKeyPoint () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { SetHandle (_members.InstanceMethods.StartCreateInstance ("()V", GetType (), null).Handle, JniHandleOwnership.TransferLocalRef); }
	}

	[Register ("org/opencv/core/MatOfDMatch", DoNotGenerateAcw = true)]
	public class MatOfDMatch : Mat {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/opencv/core/MatOfDMatch", typeof (MatOfDMatch));
		public override JniPeerMembers JniPeerMembers { get { return _members; } }
		protected MatOfDMatch (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		/// <summary>
		/// An empty MatOfDMatch, used as the output argument of DescriptorMatcher.Match.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe MatOfDMatch () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { SetHandle (_members.InstanceMethods.StartCreateInstance ("()V", GetType (), null).Handle, JniHandleOwnership.TransferLocalRef); }
	}

	/// <summary>
	/// Like MatOfKeyPoint, only an empty instance can be created here; filling it goes through the
	/// inherited Put overloads.
	/// </summary>
	[Register ("org/opencv/core/MatOfInt", DoNotGenerateAcw = true)]
	public class MatOfInt : Mat {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/opencv/core/MatOfInt", typeof (MatOfInt));
		public override JniPeerMembers JniPeerMembers { get { return _members; } }
		protected MatOfInt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		[Register (".ctor", "()V", "")]
		public unsafe MatOfInt () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { SetHandle (_members.InstanceMethods.StartCreateInstance ("()V", GetType (), null).Handle, JniHandleOwnership.TransferLocalRef); }
	}

	[Register ("org/opencv/core/MatOfFloat", DoNotGenerateAcw = true)]
	public class MatOfFloat : Mat {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/opencv/core/MatOfFloat", typeof (MatOfFloat));
		public override JniPeerMembers JniPeerMembers { get { return _members; } }
		protected MatOfFloat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		[Register (".ctor", "()V", "")]
		public unsafe MatOfFloat () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { SetHandle (_members.InstanceMethods.StartCreateInstance ("()V", GetType (), null).Handle, JniHandleOwnership.TransferLocalRef); }
	}

	[Register ("org/opencv/core/MatOfDouble", DoNotGenerateAcw = true)]
	public class MatOfDouble : Mat {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/opencv/core/MatOfDouble", typeof (MatOfDouble));
		public override JniPeerMembers JniPeerMembers { get { return _members; } }
		protected MatOfDouble (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		[Register (".ctor", "()V", "")]
		public unsafe MatOfDouble () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { SetHandle (_members.InstanceMethods.StartCreateInstance ("()V", GetType (), null).Handle, JniHandleOwnership.TransferLocalRef); }
	}

	[Register ("org/opencv/core/MatOfPoint", DoNotGenerateAcw = true)]
	public class MatOfPoint : Mat {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/opencv/core/MatOfPoint", typeof (MatOfPoint));
		public override JniPeerMembers JniPeerMembers { get { return _members; } }
		protected MatOfPoint (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		[Register (".ctor", "()V", "")]
		public unsafe MatOfPoint () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { SetHandle (_members.InstanceMethods.StartCreateInstance ("()V", GetType (), null).Handle, JniHandleOwnership.TransferLocalRef); }
	}

	[Register ("org/opencv/core/MatOfRect", DoNotGenerateAcw = true)]
	public class MatOfRect : Mat {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/opencv/core/MatOfRect", typeof (MatOfRect));
		public override JniPeerMembers JniPeerMembers { get { return _members; } }
		protected MatOfRect (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		[Register (".ctor", "()V", "")]
		public unsafe MatOfRect () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) { SetHandle (_members.InstanceMethods.StartCreateInstance ("()V", GetType (), null).Handle, JniHandleOwnership.TransferLocalRef); }
	}

	/// <summary>
	/// Holds a width and a height as doubles, passed to the Java Size(double,double) constructor in
	/// that order.
	/// </summary>
	[Register ("org/opencv/core/Size", DoNotGenerateAcw = true)]
	public class Size : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/opencv/core/Size", typeof (Size));
		public override JniPeerMembers JniPeerMembers { get { return _members; } }
		protected Size (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		[Register (".ctor", "(DD)V", "")]
		public unsafe Size (double width, double height) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [2];
			args [0] = new JniArgumentValue (width);
			args [1] = new JniArgumentValue (height);
			// SetHandle with TransferLocalRef makes this wrapper the owner of the new Java
			// object's reference.
			SetHandle (_members.InstanceMethods.StartCreateInstance ("(DD)V", GetType (), args).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	[Register ("org/opencv/core/Scalar", DoNotGenerateAcw = true)]
	public class Scalar : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/opencv/core/Scalar", typeof (Scalar));
		public override JniPeerMembers JniPeerMembers { get { return _members; } }
		protected Scalar (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>
		/// Only the single-value constructor is bound; the Java side sets the first component to v0
		/// and the others to zero.
		/// </summary>
		[Register (".ctor", "(D)V", "")]
		public unsafe Scalar (double v0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (v0);
			SetHandle (_members.InstanceMethods.StartCreateInstance ("(D)V", GetType (), args).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	[Register ("org/opencv/core/TermCriteria", DoNotGenerateAcw = true)]
	public class TermCriteria : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/opencv/core/TermCriteria", typeof (TermCriteria));
		public override JniPeerMembers JniPeerMembers { get { return _members; } }
		protected TermCriteria (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>
		/// type, maxCount and epsilon are passed as int, int and double in that order; type is an
		/// OpenCV flag value and is passed through unchecked.
		/// </summary>
		[Register (".ctor", "(IID)V", "")]
		public unsafe TermCriteria (int type, int maxCount, double epsilon) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [3];
			args [0] = new JniArgumentValue (type);
			args [1] = new JniArgumentValue (maxCount);
			args [2] = new JniArgumentValue (epsilon);
			SetHandle (_members.InstanceMethods.StartCreateInstance ("(IID)V", GetType (), args).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	[Register ("org/opencv/core/Rect2d", DoNotGenerateAcw = true)]
	public class Rect2d : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/opencv/core/Rect2d", typeof (Rect2d));
		public override JniPeerMembers JniPeerMembers { get { return _members; } }
		protected Rect2d (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>
		/// Position and size are given as doubles, x and y before width and height, matching the
		/// (DDDD)V signature.
		/// </summary>
		[Register (".ctor", "(DDDD)V", "")]
		public unsafe Rect2d (double x, double y, double width, double height) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [4];
			args [0] = new JniArgumentValue (x);
			args [1] = new JniArgumentValue (y);
			args [2] = new JniArgumentValue (width);
			args [3] = new JniArgumentValue (height);
			SetHandle (_members.InstanceMethods.StartCreateInstance ("(DDDD)V", GetType (), args).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
