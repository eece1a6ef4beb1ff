/*
 * Binds the Java interface org/opencv/android/InstallCallbackInterface to C#, so managed code can
 * implement or call it across the Java bridge. Each Register attribute gives the Java method name,
 * its JNI signature and a connector naming the handler getter on the Invoker type.
 */
using Android.Runtime;

namespace Org.Opencv.Android {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.opencv.android']/interface[@name='InstallCallbackInterface']"
	[Register ("org/opencv/android/InstallCallbackInterface", "", "Org.Opencv.Android.IInstallCallbackInterfaceInvoker")]
	public interface IInstallCallbackInterface : global::Android.Runtime.IJavaObject, System.IDisposable, global::Java.Interop.IJavaPeerable {

		string PackageName {
			// The getter is what gets registered, as Java getPackageName; ()Ljava/lang/String;
			// takes nothing and returns a Java String, surfaced as a C# string.
			[Register ("getPackageName", "()Ljava/lang/String;", "GetGetPackageNameHandler:Org.Opencv.Android.IInstallCallbackInterfaceInvoker, ObdeNo.OpenCV.Droid")]
			get;
		}

		[Register ("cancel", "()V", "GetCancelHandler:Org.Opencv.Android.IInstallCallbackInterfaceInvoker, ObdeNo.OpenCV.Droid")]
		void Cancel ();

		[Register ("install", "()V", "GetInstallHandler:Org.Opencv.Android.IInstallCallbackInterfaceInvoker, ObdeNo.OpenCV.Droid")]
		void Install ();

		/// <summary>
		/// The registered name must stay wait_install to match Java; the C# name only keeps its
		/// underscore.
		/// </summary>
		[Register ("wait_install", "()V", "GetWait_installHandler:Org.Opencv.Android.IInstallCallbackInterfaceInvoker, ObdeNo.OpenCV.Droid")]
		void Wait_install ();
	}
}
