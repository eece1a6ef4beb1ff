/*
 * Exposes a handful of OpenCV Java classes to C# by calling into the Java objects through JNI.
 * Each class registers its Java name, keeps its own static JniPeerMembers table and hands it to
 * the runtime through the JniPeerMembers override. Every method packs its arguments into a
 * stack-allocated JniArgumentValue array in signature order and invokes the Java method through a
 * name-plus-signature key. No class here can be created from C#, because the only constructors
 * wrap an existing Java reference. Methods returning void leave their output in the Mat arguments,
 * so the caller supplies those Mats.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Org.Opencv.Core;

// The base binding classes of the features2d, ml, video and dnn packages that the bindings derive
// from or pass, with only the members the bindings, their example and tests call.
namespace Org.Opencv.Features2d {

	/// <summary>
	/// DoNotGenerateAcw marks a binding of an existing Java class, so no Android callable wrapper
	/// is generated for it; every class here carries the same flag.
	/// </summary>
	[Register ("org/opencv/features2d/Feature2D", DoNotGenerateAcw = true)]
	public class Feature2D : Algorithm {
		/// <summary>
		/// A separate table per class makes the lookups in this class resolve against its own Java
		/// class rather than against Algorithm's.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/opencv/features2d/Feature2D", typeof (Feature2D));
		public override JniPeerMembers JniPeerMembers { get { return _members; } }
		/// <summary>
		/// These two overrides give the runtime the Java class handle and the managed type that
		/// this binding stands for.
		/// </summary>
		protected override IntPtr ThresholdClass { get { return _members.JniPeerType.PeerReference.Handle; } }
		protected override global::System.Type ThresholdType { get { return _members.ManagedPeerType; } }
		/// <summary>
		/// Called by the runtime to wrap a Java object it already holds; transfer says whether this
		/// wrapper takes over the passed reference.
		/// </summary>
		protected Feature2D (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>
		/// The signature takes a Mat and a MatOfKeyPoint and returns void (V), so detected
		/// keypoints reach the caller only through the keypoints argument.
		/// </summary>
		[Register ("detect", "(Lorg/opencv/core/Mat;Lorg/opencv/core/MatOfKeyPoint;)V", "")]
		public unsafe void Detect (Mat image, MatOfKeyPoint keypoints)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [2];
			args [0] = new JniArgumentValue (image);
			args [1] = new JniArgumentValue (keypoints);
			// The key is the Java method name, a dot, and its JNI signature, and it must match the
			// Java class exactly or the lookup fails at run time. The call is virtual, so a Java
			// subclass's override runs.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("detect.(Lorg/opencv/core/Mat;Lorg/opencv/core/MatOfKeyPoint;)V", this, args);
		}

		[Register ("compute", "(Lorg/opencv/core/Mat;Lorg/opencv/core/MatOfKeyPoint;Lorg/opencv/core/Mat;)V", "")]
		public unsafe void Compute (Mat image, MatOfKeyPoint keypoints, Mat descriptors)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [3];
			args [0] = new JniArgumentValue (image);
			args [1] = new JniArgumentValue (keypoints);
			args [2] = new JniArgumentValue (descriptors);
			// The three object arguments go in the order image, keypoints, descriptors, and
			// descriptors receives the result.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("compute.(Lorg/opencv/core/Mat;Lorg/opencv/core/MatOfKeyPoint;Lorg/opencv/core/Mat;)V", this, args);
		}
	}

	[Register ("org/opencv/features2d/DescriptorMatcher", DoNotGenerateAcw = true)]
	public class DescriptorMatcher : Algorithm {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/opencv/features2d/DescriptorMatcher", typeof (DescriptorMatcher));
		public override JniPeerMembers JniPeerMembers { get { return _members; } }
		protected override IntPtr ThresholdClass { get { return _members.JniPeerType.PeerReference.Handle; } }
		protected override global::System.Type ThresholdType { get { return _members.ManagedPeerType; } }
		protected DescriptorMatcher (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>
		/// The matches are written into the MatOfDMatch argument, and nothing is returned.
		/// </summary>
		[Register ("match", "(Lorg/opencv/core/Mat;Lorg/opencv/core/Mat;Lorg/opencv/core/MatOfDMatch;)V", "")]
		public unsafe void Match (Mat queryDescriptors, Mat trainDescriptors, MatOfDMatch matches)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [3];
			args [0] = new JniArgumentValue (queryDescriptors);
			args [1] = new JniArgumentValue (trainDescriptors);
			args [2] = new JniArgumentValue (matches);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("match.(Lorg/opencv/core/Mat;Lorg/opencv/core/Mat;Lorg/opencv/core/MatOfDMatch;)V", this, args);
		}
	}

	/// <summary>
	/// Derives from Java.Lang.Object directly rather than from Algorithm, and has the same
	/// wrapping-only constructor.
	/// </summary>
	[Register ("org/opencv/features2d/BOWTrainer", DoNotGenerateAcw = true)]
	public class BOWTrainer : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/opencv/features2d/BOWTrainer", typeof (BOWTrainer));
		public override JniPeerMembers JniPeerMembers { get { return _members; } }
		protected override IntPtr ThresholdClass { get { return _members.JniPeerType.PeerReference.Handle; } }
		protected override global::System.Type ThresholdType { get { return _members.ManagedPeerType; } }
		protected BOWTrainer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		[Register ("add", "(Lorg/opencv/core/Mat;)V", "")]
		public unsafe void Add (Mat descriptors)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (descriptors);
			// Each Add passes one more descriptor Mat to the Java trainer, which keeps it for a
			// later Cluster call.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("add.(Lorg/opencv/core/Mat;)V", this, args);
		}

		[Register ("cluster", "()Lorg/opencv/core/Mat;", "")]
		public unsafe Mat Cluster ()
		{
			// The returned local reference is handed to a new Mat wrapper with TransferLocalRef,
			// so the wrapper owns it; a null Java result gives a zero handle, and GetObject then
			// returns null.
			return global::Java.Lang.Object.GetObject<Mat> (_members.InstanceMethods.InvokeVirtualObjectMethod ("cluster.()Lorg/opencv/core/Mat;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}

namespace Org.Opencv.ML {

	[Register ("org/opencv/ml/StatModel", DoNotGenerateAcw = true)]
	public class StatModel : Algorithm {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/opencv/ml/StatModel", typeof (StatModel));
		public override JniPeerMembers JniPeerMembers { get { return _members; } }
		protected override IntPtr ThresholdClass { get { return _members.JniPeerType.PeerReference.Handle; } }
		protected override global::System.Type ThresholdType { get { return _members.ManagedPeerType; } }
		protected StatModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		[Register ("train", "(Lorg/opencv/core/Mat;ILorg/opencv/core/Mat;)Z", "")]
		public unsafe bool Train (Mat samples, int layout, Mat responses)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [3];
			args [0] = new JniArgumentValue (samples);
			args [1] = new JniArgumentValue (layout);
			args [2] = new JniArgumentValue (responses);
			return _members.InstanceMethods.InvokeVirtualBooleanMethod ("train.(Lorg/opencv/core/Mat;ILorg/opencv/core/Mat;)Z", this, args);
		}

		[Register ("predict", "(Lorg/opencv/core/Mat;)F", "")]
		public unsafe float Predict (Mat samples)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [1];
			args [0] = new JniArgumentValue (samples);
			// The F result comes back through InvokeVirtualSingleMethod as a C# float.
			return _members.InstanceMethods.InvokeVirtualSingleMethod ("predict.(Lorg/opencv/core/Mat;)F", this, args);
		}
	}
}

namespace Org.Opencv.Video {

	[Register ("org/opencv/video/DenseOpticalFlow", DoNotGenerateAcw = true)]
	public class DenseOpticalFlow : Algorithm {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/opencv/video/DenseOpticalFlow", typeof (DenseOpticalFlow));
		public override JniPeerMembers JniPeerMembers { get { return _members; } }
		protected override IntPtr ThresholdClass { get { return _members.JniPeerType.PeerReference.Handle; } }
		protected override global::System.Type ThresholdType { get { return _members.ManagedPeerType; } }
		protected DenseOpticalFlow (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }

		/// <summary>
		/// The flow between the two images I0 and I1 is written into flow.
		/// </summary>
		[Register ("calc", "(Lorg/opencv/core/Mat;Lorg/opencv/core/Mat;Lorg/opencv/core/Mat;)V", "")]
		public unsafe void Calc (Mat I0, Mat I1, Mat flow)
		{
			JniArgumentValue* args = stackalloc JniArgumentValue [3];
			args [0] = new JniArgumentValue (I0);
			args [1] = new JniArgumentValue (I1);
			args [2] = new JniArgumentValue (flow);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("calc.(Lorg/opencv/core/Mat;Lorg/opencv/core/Mat;Lorg/opencv/core/Mat;)V", this, args);
		}
	}
}

namespace Org.Opencv.Dnn {

	/// <summary>
	/// Has no methods and no Threshold overrides, so it serves only as a type that other bindings
	/// can pass or return.
	/// </summary>
	[Register ("org/opencv/dnn/DictValue", DoNotGenerateAcw = true)]
	public class DictValue : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/opencv/dnn/DictValue", typeof (DictValue));
		public override JniPeerMembers JniPeerMembers { get { return _members; } }
		protected DictValue (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	/// <summary>
	/// Like DictValue, it only wraps an existing Java reference; it inherits the Threshold
	/// overrides of Algorithm.
	/// </summary>
	[Register ("org/opencv/dnn/Layer", DoNotGenerateAcw = true)]
	public class Layer : Algorithm {
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/opencv/dnn/Layer", typeof (Layer));
		public override JniPeerMembers JniPeerMembers { get { return _members; } }
		protected Layer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}
