/*
 * Working replacement of Java.Interop for this machine: it starts the JDK's libjvm.so in this
 * process, with the OpenCV jar on the class path and OpenCV's JNI library loaded for the OpenCV
 * classes, and makes each JNI call for real. JAVA_HOME names the JDK (else the one whose `java`
 * is on PATH); OPENCV_JAR and OPENCV_JNI_DIR name Debian's libopencv-java files (else their
 * Debian places).
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace Java.Interop
{
    /// <summary>
    /// Calls sit directly on this class and take and return raw IntPtr handles, whereas
    /// Java.Interop groups them in nested classes such as JniEnvironment.Types and
    /// JniEnvironment.InstanceMethods and passes JniObjectReference values.
    /// </summary>
    public unsafe static class JniEnvironment
    {
        private static readonly object StartLock = new object();
        private static IntPtr _vm;
        [ThreadStatic] private static IntPtr _env;

        /// <summary>The calling thread's JNIEnv; the JVM starts on first use and each thread is attached once.</summary>
        public static IntPtr EnvironmentPointer
        {
            get
            {
                if (_env != IntPtr.Zero) return _env;
                lock (StartLock) if (_vm == IntPtr.Zero) Start();
                IntPtr env;
                var invoke = *(IntPtr**)_vm;
                int rc = ((delegate* unmanaged<IntPtr, IntPtr*, IntPtr, int>)invoke[7])(_vm, &env, IntPtr.Zero);
                if (rc != 0) throw new InvalidOperationException("AttachCurrentThreadAsDaemon failed: " + rc);
                return _env = env;
            }
        }

        private static IntPtr* Functions => *(IntPtr**)EnvironmentPointer;

        private static string FindLibJvm()
        {
            string home = Environment.GetEnvironmentVariable("JAVA_HOME");
            if (string.IsNullOrEmpty(home))
            {
                string java = (Environment.GetEnvironmentVariable("PATH") ?? "").Split(':').Select(d => Path.Combine(d, "java")).FirstOrDefault(File.Exists)
                    ?? throw new InvalidOperationException("No JDK: set JAVA_HOME or put java on PATH");
                home = Path.GetDirectoryName(Path.GetDirectoryName(new FileInfo(java).ResolveLinkTarget(true)?.FullName ?? java));
            }
            return Path.Combine(home, "lib", "server", "libjvm.so");
        }

        [StructLayout(LayoutKind.Sequential)] private struct JavaVMOption { public IntPtr OptionString; public IntPtr ExtraInfo; }
        [StructLayout(LayoutKind.Sequential)] private struct JavaVMInitArgs { public int Version; public int NOptions; public JavaVMOption* Options; public byte IgnoreUnrecognized; }

        private static void Start()
        {
            string jar = Environment.GetEnvironmentVariable("OPENCV_JAR") ?? "/usr/share/java/opencv.jar";
            string jniDir = Environment.GetEnvironmentVariable("OPENCV_JNI_DIR") ?? "/usr/lib/jni";
            var library = NativeLibrary.Load(FindLibJvm());
            var create = (delegate* unmanaged<IntPtr*, IntPtr*, JavaVMInitArgs*, int>)NativeLibrary.GetExport(library, "JNI_CreateJavaVM");
            // -Xrs leaves the process's signal handling to .NET.
            var options = stackalloc JavaVMOption[2];
            options[0].OptionString = Marshal.StringToHGlobalAnsi("-Djava.class.path=" + jar);
            options[1].OptionString = Marshal.StringToHGlobalAnsi("-Xrs");
            var args = new JavaVMInitArgs { Version = 0x00010008, NOptions = 2, Options = options };
            IntPtr vm, env;
            int rc = create(&vm, &env, &args);
            if (rc != 0) throw new InvalidOperationException("JNI_CreateJavaVM failed: " + rc);
            _vm = vm;
            _env = env;

            // The JNI library is bound to the class loader of org.opencv.core.Core, so that the
            // OpenCV classes find their native methods.
            var core = FindClass("org/opencv/core/Core");
            var name = GetString(GetStaticObjectField(core, GetStaticFieldID(core, "NATIVE_LIBRARY_NAME", "Ljava/lang/String;")));
            var runtimeClass = FindClass("java/lang/Runtime");
            var runtime = CallStaticObjectMethod(runtimeClass, GetStaticMethodID(runtimeClass, "getRuntime", "()Ljava/lang/Runtime;"), null);
            var load = stackalloc JniArgumentValue[2];
            load[0] = new JniArgumentValue(core);
            load[1] = new JniArgumentValue(NewString(Path.Combine(jniDir, "lib" + name + ".so")));
            CallVoidMethod(runtime, GetMethodID(runtimeClass, "load0", "(Ljava/lang/Class;Ljava/lang/String;)V"), load);
        }

        private static byte[] Utf8(string value) => Encoding.UTF8.GetBytes(value + "\0");

        /// <summary>A pending Java exception becomes a JavaException with the Java exception's text.</summary>
        public static void ThrowIfPending()
        {
            var env = EnvironmentPointer;
            var throwable = ((delegate* unmanaged<IntPtr, IntPtr>)Functions[15])(env);
            if (throwable == IntPtr.Zero) return;
            ((delegate* unmanaged<IntPtr, void>)Functions[17])(env);
            var objectClass = FindClass("java/lang/Object");
            string text = GetString(CallObjectMethod(throwable, GetMethodID(objectClass, "toString", "()Ljava/lang/String;"), null));
            throw new JavaException(text);
        }

        public static IntPtr FindClass(string name)
        {
            fixed (byte* n = Utf8(name)) { var r = ((delegate* unmanaged<IntPtr, byte*, IntPtr>)Functions[6])(EnvironmentPointer, n); ThrowIfPending(); return r; }
        }

        private static IntPtr GetId(int index, IntPtr type, string name, string signature)
        {
            fixed (byte* n = Utf8(name)) fixed (byte* s = Utf8(signature))
            {
                var id = ((delegate* unmanaged<IntPtr, IntPtr, byte*, byte*, IntPtr>)Functions[index])(EnvironmentPointer, type, n, s);
                ThrowIfPending();
                return id;
            }
        }

        public static IntPtr GetMethodID(IntPtr type, string name, string signature) => GetId(33, type, name, signature);
        public static IntPtr GetFieldID(IntPtr type, string name, string signature) => GetId(94, type, name, signature);
        public static IntPtr GetStaticMethodID(IntPtr type, string name, string signature) => GetId(113, type, name, signature);
        public static IntPtr GetStaticFieldID(IntPtr type, string name, string signature) => GetId(144, type, name, signature);

        public static IntPtr NewObject(IntPtr type, IntPtr method, JniArgumentValue* args)
        {
            var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, IntPtr>)Functions[30])(EnvironmentPointer, type, method, args);
            ThrowIfPending();
            return r;
        }

        // Call<Type>MethodA sit at 36 + 3k, CallStatic<Type>MethodA at 116 + 3k, for k over
        // Object, Boolean, Byte, Char, Short, Int, Long, Float, Double, Void.
        private static T Call<T>(int index, IntPtr target, IntPtr method, JniArgumentValue* args) where T : unmanaged
        {
            var r = ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, T>)Functions[index])(EnvironmentPointer, target, method, args);
            ThrowIfPending();
            return r;
        }

        public static IntPtr CallObjectMethod(IntPtr instance, IntPtr method, JniArgumentValue* args) => Call<IntPtr>(36, instance, method, args);
        public static bool CallBooleanMethod(IntPtr instance, IntPtr method, JniArgumentValue* args) => Call<byte>(39, instance, method, args) != 0;
        public static int CallIntMethod(IntPtr instance, IntPtr method, JniArgumentValue* args) => Call<int>(51, instance, method, args);
        public static long CallLongMethod(IntPtr instance, IntPtr method, JniArgumentValue* args) => Call<long>(54, instance, method, args);
        public static float CallFloatMethod(IntPtr instance, IntPtr method, JniArgumentValue* args) => Call<float>(57, instance, method, args);
        public static double CallDoubleMethod(IntPtr instance, IntPtr method, JniArgumentValue* args) => Call<double>(60, instance, method, args);

        public static void CallVoidMethod(IntPtr instance, IntPtr method, JniArgumentValue* args)
        {
            ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, void>)Functions[63])(EnvironmentPointer, instance, method, args);
            ThrowIfPending();
        }

        public static IntPtr CallStaticObjectMethod(IntPtr type, IntPtr method, JniArgumentValue* args) => Call<IntPtr>(116, type, method, args);
        public static int CallStaticIntMethod(IntPtr type, IntPtr method, JniArgumentValue* args) => Call<int>(131, type, method, args);

        public static void CallStaticVoidMethod(IntPtr type, IntPtr method, JniArgumentValue* args)
        {
            ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, JniArgumentValue*, void>)Functions[143])(EnvironmentPointer, type, method, args);
            ThrowIfPending();
        }

        /// <summary>
        /// The field, string and array calls from here down never run ThrowIfPending. A Java
        /// exception they raise, such as an index out of range in GetObjectArrayElement, therefore
        /// stays pending until the next call that checks, whereas Java.Interop turns it into a
        /// managed exception right after the failing call.
        /// </summary>
        public static long GetLongField(IntPtr instance, IntPtr field) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, long>)Functions[101])(EnvironmentPointer, instance, field);
        public static void SetLongField(IntPtr instance, IntPtr field, long value) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, long, void>)Functions[110])(EnvironmentPointer, instance, field, value);
        public static IntPtr GetStaticObjectField(IntPtr type, IntPtr field) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr>)Functions[145])(EnvironmentPointer, type, field);

        public static IntPtr NewGlobalRef(IntPtr reference) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>)Functions[21])(EnvironmentPointer, reference);
        public static void DeleteGlobalRef(IntPtr reference) => ((delegate* unmanaged<IntPtr, IntPtr, void>)Functions[22])(EnvironmentPointer, reference);
        public static void DeleteLocalRef(IntPtr reference) => ((delegate* unmanaged<IntPtr, IntPtr, void>)Functions[23])(EnvironmentPointer, reference);
        public static IntPtr NewLocalRef(IntPtr reference) => ((delegate* unmanaged<IntPtr, IntPtr, IntPtr>)Functions[25])(EnvironmentPointer, reference);

        public static IntPtr NewString(string value)
        {
            if (value == null) return IntPtr.Zero;
            fixed (char* chars = value) return ((delegate* unmanaged<IntPtr, char*, int, IntPtr>)Functions[163])(EnvironmentPointer, chars, value.Length);
        }

        public static string GetString(IntPtr value)
        {
            if (value == IntPtr.Zero) return null;
            var env = EnvironmentPointer;
            int length = ((delegate* unmanaged<IntPtr, IntPtr, int>)Functions[164])(env, value);
            var chars = ((delegate* unmanaged<IntPtr, IntPtr, byte*, char*>)Functions[165])(env, value, null);
            try { return new string(chars, 0, length); }
            finally { ((delegate* unmanaged<IntPtr, IntPtr, char*, void>)Functions[166])(env, value, chars); }
        }

        public static int GetArrayLength(IntPtr array) => ((delegate* unmanaged<IntPtr, IntPtr, int>)Functions[171])(EnvironmentPointer, array);
        public static IntPtr NewObjectArray(int length, IntPtr elementType) => ((delegate* unmanaged<IntPtr, int, IntPtr, IntPtr, IntPtr>)Functions[172])(EnvironmentPointer, length, elementType, IntPtr.Zero);
        public static IntPtr GetObjectArrayElement(IntPtr array, int index) => ((delegate* unmanaged<IntPtr, IntPtr, int, IntPtr>)Functions[173])(EnvironmentPointer, array, index);
        public static void SetObjectArrayElement(IntPtr array, int index, IntPtr value) => ((delegate* unmanaged<IntPtr, IntPtr, int, IntPtr, void>)Functions[174])(EnvironmentPointer, array, index, value);

        // New<Primitive>Array at 175 + k, Get<Primitive>ArrayRegion at 199 + k, Set<Primitive>ArrayRegion at
        // 207 + k, for k over Boolean, Byte, Char, Short, Int, Long, Float, Double.
        private static int PrimitiveIndex(Type type) => Array.IndexOf(new[] { typeof(bool), typeof(byte), typeof(char), typeof(short), typeof(int), typeof(long), typeof(float), typeof(double) }, type);

        public static IntPtr NewPrimitiveArray(Type elementType, int length) => ((delegate* unmanaged<IntPtr, int, IntPtr>)Functions[175 + PrimitiveIndex(elementType)])(EnvironmentPointer, length);

        public static void GetPrimitiveArrayRegion(IntPtr array, Array destination)
        {
            var handle = GCHandle.Alloc(destination, GCHandleType.Pinned);
            try { ((delegate* unmanaged<IntPtr, IntPtr, int, int, IntPtr, void>)Functions[199 + PrimitiveIndex(destination.GetType().GetElementType())])(EnvironmentPointer, array, 0, destination.Length, handle.AddrOfPinnedObject()); }
            finally { handle.Free(); }
        }

        public static void SetPrimitiveArrayRegion(IntPtr array, Array source)
        {
            var handle = GCHandle.Alloc(source, GCHandleType.Pinned);
            try { ((delegate* unmanaged<IntPtr, IntPtr, int, int, IntPtr, void>)Functions[207 + PrimitiveIndex(source.GetType().GetElementType())])(EnvironmentPointer, array, 0, source.Length, handle.AddrOfPinnedObject()); }
            finally { handle.Free(); }
        }
    }

    public class JavaException : Exception
    {
        public JavaException(string message) : base(message) { }
    }
}
