// Stand-in for the Objective-C runtime's message dispatch, part of the stand-in platform assembly:
// stubs/objc/objc.c hands every objc_msgSend and objc_msgSendSuper to Receive. A message finds the
// receiver's method by [Export] selector, on its class and base classes and on the [Protocol]
// interfaces it implements, and handles are turned into the parameter types and the result back.
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using CoreFoundation;
using Foundation;

namespace ObjCRuntime {
	static unsafe class Dispatcher {
		const BindingFlags Members = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		static readonly ConcurrentDictionary<(Type, string), MethodInfo> methods = new ();

		[DllImport (Constants.ObjectiveCLibrary)]
		static extern void objc_standin_set_dispatcher (delegate* unmanaged<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr> dispatcher);

		[ModuleInitializer]
		internal static void Start () => objc_standin_set_dispatcher (&Receive);

		[UnmanagedCallersOnly]
		static IntPtr Receive (IntPtr super, IntPtr receiver, IntPtr selector, IntPtr arg1, IntPtr arg2)
		{
			var name = Marshal.PtrToStringUTF8 (selector);
			if (super == IntPtr.Zero)
				return Send (receiver, null, name, arg1, arg2);
			// objc_super: the receiver, then the class where the look-up starts.
			return Send (Marshal.ReadIntPtr (receiver), Class.Lookup (Marshal.ReadIntPtr (receiver, IntPtr.Size)), name, arg1, arg2);
		}

		// Sends a message as objc_msgSend does, or as objc_msgSendSuper does when start is given.
		internal static IntPtr Send (IntPtr receiver, Type start, string selector, params IntPtr [] args)
		{
			if (receiver == IntPtr.Zero)
				return IntPtr.Zero;
			var target = GCHandle.FromIntPtr (receiver).Target;
			var method = methods.GetOrAdd ((start ?? target.GetType (), selector), key => Find (key.Item1, key.Item2))
				?? throw new MissingMethodException ($"unrecognized selector {selector} sent to {target.GetType ()}");
			var parameters = method.GetParameters ();
			var values = new object [parameters.Length];
			for (int i = 0; i < values.Length; i++)
				values [i] = FromHandle (args [i], parameters [i].ParameterType);
			return ToHandle (method.Invoke (target, values));
		}

		static MethodInfo Find (Type type, string selector)
		{
			for (var t = type; t != null; t = t.BaseType) {
				var method = t.GetMethods (Members).FirstOrDefault (m => Exports (m, selector))
					?? t.GetProperties (Members).FirstOrDefault (p => Exports (p, selector))?.GetMethod;
				if (method != null)
					return method;
			}
			foreach (var protocol in type.GetInterfaces ().Where (i => i.IsDefined (typeof (ProtocolAttribute)))) {
				var map = type.GetInterfaceMap (protocol);
				int index = Array.FindIndex (map.InterfaceMethods, m => Exports (m, selector));
				if (index >= 0)
					return map.TargetMethods [index];
			}
			return null;
		}

		static bool Exports (MemberInfo member, string selector) => member.GetCustomAttribute<ExportAttribute> ()?.Selector == selector;

		static object FromHandle (IntPtr handle, Type type)
		{
			if (type == typeof (bool))
				return handle != IntPtr.Zero;
			if (type == typeof (string))
				return CFString.FromHandle (handle);
			if (typeof (NSObject).IsAssignableFrom (type))
				return Runtime.GetNSObject (handle, type);
			return handle; // IntPtr, such as the pointer behind a ref IntPtr out
		}

		static IntPtr ToHandle (object value) => value switch {
			null => IntPtr.Zero,
			NSObject o => o.Handle,
			string s => new NSString (s).Handle,
			bool b => (IntPtr) (b ? 1 : 0),
			IntPtr p => p,
			ulong u => (IntPtr) (long) u,
			_ => (IntPtr) Convert.ToInt64 (value), // enums
		};
	}
}
