/*
 * Binds the Java interface org/opencv/engine/OpenCVEngineInterface to C#; since it extends Android
 * IInterface, it also follows the Binder interface pattern.
 */
using Android.Runtime;

namespace Org.Opencv.Engine {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.opencv.engine']/interface[@name='OpenCVEngineInterface']"
	[Register ("org/opencv/engine/OpenCVEngineInterface", "", "Org.Opencv.Engine.IOpenCVEngineInterfaceInvoker")]
	public interface IOpenCVEngineInterface : global::Android.OS.IInterface, global::Android.Runtime.IJavaObject, System.IDisposable, global::Java.Interop.IJavaPeerable {

		int EngineVersion {
			[Register ("getEngineVersion", "()I", "GetGetEngineVersionHandler:Org.Opencv.Engine.IOpenCVEngineInterfaceInvoker, ObdeNo.OpenCV.Droid")]
			get;
		}

		/// <summary>
		/// (Ljava/lang/String;)Ljava/lang/String; takes one Java String and returns one.
		/// </summary>
		[Register ("getLibPathByVersion", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetLibPathByVersion_Ljava_lang_String_Handler:Org.Opencv.Engine.IOpenCVEngineInterfaceInvoker, ObdeNo.OpenCV.Droid")]
		string GetLibPathByVersion (string p0);

		/// <summary>
		/// This has the same signature as GetLibPathByVersion, so only the Java name tells the two
		/// apart.
		/// </summary>
		[Register ("getLibraryList", "(Ljava/lang/String;)Ljava/lang/String;", "GetGetLibraryList_Ljava_lang_String_Handler:Org.Opencv.Engine.IOpenCVEngineInterfaceInvoker, ObdeNo.OpenCV.Droid")]
		string GetLibraryList (string p0);

		/// <summary>
		/// The trailing Z in the signature is a Java boolean, mapped to C# bool.
		/// </summary>
		[Register ("installVersion", "(Ljava/lang/String;)Z", "GetInstallVersion_Ljava_lang_String_Handler:Org.Opencv.Engine.IOpenCVEngineInterfaceInvoker, ObdeNo.OpenCV.Droid")]
		bool InstallVersion (string p0);
	}
}
