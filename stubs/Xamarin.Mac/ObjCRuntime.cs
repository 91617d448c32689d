// Stand-in for the ObjCRuntime namespace of the macOS platform assembly, which this Linux machine
// lacks: only the members that the binding, its tests and its example call. Native objects and
// classes live behind GCHandles; Dispatcher.cs sends messages to them.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Foundation;

namespace ObjCRuntime {
	public static class Constants {
		// The stand-in for libobjc that stubs/objc/objc.c builds (libobjcstandin.so).
		public const string ObjectiveCLibrary = "objcstandin";
	}

	[Flags]
	public enum BindingImplOptions {
		GeneratedCode = 1,
		Optimizable = 2,
	}

	[AttributeUsage (AttributeTargets.All)]
	public sealed class BindingImplAttribute : Attribute {
		public BindingImplAttribute (BindingImplOptions options) { }
	}

	[AttributeUsage (AttributeTargets.Interface | AttributeTargets.Class)]
	public sealed class BaseTypeAttribute : Attribute {
		public BaseTypeAttribute (Type type) { }
	}

	[AttributeUsage (AttributeTargets.All)]
	public sealed class NullAllowedAttribute : Attribute { }

	public static class Selector {
		static readonly ConcurrentDictionary<string, IntPtr> handles = new ();

		// One interned C string per name, so the dispatcher reads the name back from the handle.
		public static IntPtr GetHandle (string name) => handles.GetOrAdd (name, Marshal.StringToCoTaskMemUTF8);
	}

	public static class Class {
		static readonly ConcurrentDictionary<string, IntPtr> handles = new ();

		// The stand-in native class registered under that name ([Register (name, false)]), or zero.
		public static IntPtr GetHandle (string name) => handles.GetOrAdd (name, key => {
			var type = typeof (Class).Assembly.GetTypes ().FirstOrDefault (t => t.GetCustomAttribute<RegisterAttribute> (false) is { IsWrapper: false } r && r.Name == key);
			return type == null ? IntPtr.Zero : GCHandle.ToIntPtr (GCHandle.Alloc (type));
		});

		internal static Type Lookup (IntPtr handle) => (Type) GCHandle.FromIntPtr (handle).Target;
	}

	public static class Runtime {
		public static bool IsARM64CallingConvention => RuntimeInformation.ProcessArchitecture == Architecture.Arm64;

		public static T GetNSObject<T> (IntPtr ptr) where T : NSObject => (T) GetNSObject (ptr, typeof (T));

		// Null for zero; the object registered for the handle when it is of that type; else a new
		// wrapper of that type around the handle, through its (IntPtr) constructor.
		internal static NSObject GetNSObject (IntPtr ptr, Type type)
		{
			if (ptr == IntPtr.Zero)
				return null;
			var registered = GCHandle.FromIntPtr (ptr).Target;
			if (type.IsInstanceOfType (registered))
				return (NSObject) registered;
			return (NSObject) Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { ptr }, null);
		}
	}

	public static class NativeObjectExtensions {
		public static IntPtr GetNonNullHandle (this NSObject self, string argumentName)
		{
			if (self == null)
				throw new ArgumentNullException (argumentName);
			return self.Handle;
		}
	}
}
