/*
 * Binds the Java interface org/opencv/android/LoaderCallbackInterface so C# code can implement and
 * receive its two callbacks.
 */
using Android.Runtime;

namespace Org.Opencv.Android {

	// Metadata.xml XPath interface reference: path="/api/package[@name='org.opencv.android']/interface[@name='LoaderCallbackInterface']"
	[Register ("org/opencv/android/LoaderCallbackInterface", "", "Org.Opencv.Android.ILoaderCallbackInterfaceInvoker")]
	public interface ILoaderCallbackInterface : global::Android.Runtime.IJavaObject, System.IDisposable, global::Java.Interop.IJavaPeerable {

		/// <summary>
		/// (I)V means one Java int in and nothing returned.
		/// </summary>
		[Register ("onManagerConnected", "(I)V", "GetOnManagerConnected_IHandler:Org.Opencv.Android.ILoaderCallbackInterfaceInvoker, ObdeNo.OpenCV.Droid")]
		void OnManagerConnected (int p0);

		/// <summary>
		/// The signature takes an int plus an InstallCallbackInterface object and returns void;
		/// that object arrives as the IInstallCallbackInterface binding.
		/// </summary>
		[Register ("onPackageInstall", "(ILorg/opencv/android/InstallCallbackInterface;)V", "GetOnPackageInstall_ILorg_opencv_android_InstallCallbackInterface_Handler:Org.Opencv.Android.ILoaderCallbackInterfaceInvoker, ObdeNo.OpenCV.Droid")]
		void OnPackageInstall (int p0, IInstallCallbackInterface p1);
	}
}
