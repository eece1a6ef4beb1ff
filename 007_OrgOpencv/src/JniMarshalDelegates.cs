// The JNI marshal delegate types that the Xamarin.Android build generates into a binding
// assembly, one per native callback shape: P and L are references, I int, J long, D double,
// F float, Z boolean, V void; the letter after the underscore is the result.
using System;


/// <summary>
/// In each delegate, p0 is the JNIEnv pointer and p1 is the Java object or class the native method
/// was called on, and the parameters after those belong to the callback itself; this one carries
/// one double and returns nothing.
/// </summary>
internal delegate void _JniMarshal_PPD_V (IntPtr p0, IntPtr p1, double p2);
internal delegate void _JniMarshal_PPF_V (IntPtr p0, IntPtr p1, float p2);
/// <summary>
/// Takes two call arguments, an int and then a double, and returns the Java boolean result as bool.
/// </summary>
internal delegate bool _JniMarshal_PPID_Z (IntPtr p0, IntPtr p1, int p2, double p3);
internal delegate void _JniMarshal_PPII_V (IntPtr p0, IntPtr p1, int p2, int p3);
internal delegate void _JniMarshal_PPILLL_V (IntPtr p0, IntPtr p1, int p2, IntPtr p3, IntPtr p4, IntPtr p5);
internal delegate long _JniMarshal_PPIL_J (IntPtr p0, IntPtr p1, int p2, IntPtr p3);
internal delegate double _JniMarshal_PPI_D (IntPtr p0, IntPtr p1, int p2);
internal delegate void _JniMarshal_PPI_V (IntPtr p0, IntPtr p1, int p2);
/// <summary>
/// Takes a reference, an int, a double, a reference and a bool, and returns bool; the next delegate
/// has the same shape without the final bool.
/// </summary>
internal delegate bool _JniMarshal_PPLIDLZ_Z (IntPtr p0, IntPtr p1, IntPtr p2, int p3, double p4, IntPtr p5, bool p6);
internal delegate bool _JniMarshal_PPLIDL_Z (IntPtr p0, IntPtr p1, IntPtr p2, int p3, double p4, IntPtr p5);
internal delegate bool _JniMarshal_PPLIIDLZ_Z (IntPtr p0, IntPtr p1, IntPtr p2, int p3, int p4, double p5, IntPtr p6, bool p7);
internal delegate bool _JniMarshal_PPLIIDL_Z (IntPtr p0, IntPtr p1, IntPtr p2, int p3, int p4, double p5, IntPtr p6);
internal delegate void _JniMarshal_PPLIL_V (IntPtr p0, IntPtr p1, IntPtr p2, int p3, IntPtr p4);
/// <summary>
/// Takes a reference and an int, and returns a Java object handle as IntPtr.
/// </summary>
internal delegate IntPtr _JniMarshal_PPLI_L (IntPtr p0, IntPtr p1, IntPtr p2, int p3);
internal delegate void _JniMarshal_PPLLLLLL_V (IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3, IntPtr p4, IntPtr p5, IntPtr p6, IntPtr p7);
internal delegate void _JniMarshal_PPLLLLL_V (IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3, IntPtr p4, IntPtr p5, IntPtr p6);
internal delegate void _JniMarshal_PPLLL_V (IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3, IntPtr p4);
internal delegate void _JniMarshal_PPLL_V (IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3);
internal delegate int _JniMarshal_PPL_I (IntPtr p0, IntPtr p1, IntPtr p2);
internal delegate long _JniMarshal_PPL_J (IntPtr p0, IntPtr p1, IntPtr p2);
internal delegate IntPtr _JniMarshal_PPL_L (IntPtr p0, IntPtr p1, IntPtr p2);
internal delegate void _JniMarshal_PPL_V (IntPtr p0, IntPtr p1, IntPtr p2);
internal delegate void _JniMarshal_PPZ_V (IntPtr p0, IntPtr p1, bool p2);
/// <summary>
/// Takes only the env and object handles and returns a double; the delegates below differ only in
/// the kind of result.
/// </summary>
internal delegate double _JniMarshal_PP_D (IntPtr p0, IntPtr p1);
internal delegate float _JniMarshal_PP_F (IntPtr p0, IntPtr p1);
internal delegate int _JniMarshal_PP_I (IntPtr p0, IntPtr p1);
internal delegate long _JniMarshal_PP_J (IntPtr p0, IntPtr p1);
internal delegate IntPtr _JniMarshal_PP_L (IntPtr p0, IntPtr p1);
/// <summary>
/// Takes no call arguments and returns nothing, which is the shape of a plain void Java method with
/// no arguments.
/// </summary>
internal delegate void _JniMarshal_PP_V (IntPtr p0, IntPtr p1);
internal delegate bool _JniMarshal_PP_Z (IntPtr p0, IntPtr p1);
