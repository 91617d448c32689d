// Stand-in for the Foundation namespace of the macOS platform assembly, which this Linux machine
// lacks: only the members that the binding, its tests and its example call. An NSObject made with
// the public constructor is its own native instance, behind a GCHandle that keeps it alive.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using ObjCRuntime;

namespace Foundation {
	[AttributeUsage (AttributeTargets.Class)]
	public sealed class RegisterAttribute : Attribute {
		public RegisterAttribute (string name, bool isWrapper)
		{
			Name = name;
			IsWrapper = isWrapper;
		}

		public string Name { get; }
		public bool IsWrapper { get; }
	}

	[AttributeUsage (AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property)]
	public sealed class ExportAttribute : Attribute {
		public ExportAttribute (string selector) { Selector = selector; }

		public string Selector { get; }
	}

	[AttributeUsage (AttributeTargets.Interface | AttributeTargets.Class)]
	public sealed class ModelAttribute : Attribute { }

	[AttributeUsage (AttributeTargets.Interface | AttributeTargets.Class)]
	public sealed class ProtocolAttribute : Attribute { }

	public sealed class NSObjectFlag {
		public static readonly NSObjectFlag Empty;

		NSObjectFlag () { }
	}

	public class NSObject {
		IntPtr super;

		public NSObject ()
		{
			Handle = GCHandle.ToIntPtr (GCHandle.Alloc (this));
		}

		// Allocates a native instance of ClassHandle's class; the caller sends its initializer.
		protected NSObject (NSObjectFlag x)
		{
			Handle = ((NSObject) Activator.CreateInstance (Class.Lookup (ClassHandle), true)).Handle;
		}

		protected NSObject (IntPtr handle)
		{
			Handle = handle;
		}

		public IntPtr Handle { get; private set; }

		public virtual IntPtr ClassHandle => IntPtr.Zero;

		protected bool IsDirectBinding { get; set; }

		// Points to the {receiver, class} pair that objc_msgSendSuper takes.
		public IntPtr SuperHandle {
			get {
				if (super == IntPtr.Zero)
					super = Marshal.AllocHGlobal (2 * IntPtr.Size);
				Marshal.WriteIntPtr (super, Handle);
				Marshal.WriteIntPtr (super, IntPtr.Size, ClassHandle);
				return super;
			}
		}

		// Keeps the handle as the initializer returned it, zero included.
		protected void InitializeHandle (IntPtr handle, string initSelector)
		{
			Handle = handle;
		}

		[Export ("init")]
		IntPtr Init () => Handle;
	}

	public class NSString : NSObject {
		readonly string value;

		public NSString (string value) { this.value = value; }

		public override string ToString () => value;
	}

	public class NSDictionary : NSObject {
		readonly Dictionary<string, NSObject> values = new ();

		// String values are held as NSString; NSObject values, nested dictionaries among them, as they are.
		public static NSDictionary FromObjectsAndKeys (object [] objects, object [] keys)
		{
			var dictionary = new NSDictionary ();
			for (int i = 0; i < objects.Length; i++)
				dictionary.values [keys [i].ToString ()] = objects [i] as NSObject ?? new NSString (objects [i].ToString ());
			return dictionary;
		}

		public nuint Count => (nuint) values.Count;

		public NSObject this [string key] => values.GetValueOrDefault (key);
	}

	public class NSUrl : NSObject {
		public NSUrl (string urlString) { AbsoluteString = urlString; }

		public string AbsoluteString { get; }
	}

	public class NSArray : NSObject {
		internal IntPtr [] Handles;
	}

	public class NSArray<T> : NSArray where T : class { }

	public class NSError : NSObject {
		internal NSError (string localizedDescription) { LocalizedDescription = localizedDescription; }

		public string LocalizedDescription { get; }
	}

	public class NSInvocation : NSObject { }

	public enum NSComparisonResult : long {
		Ascending = -1,
		Same = 0,
		Descending = 1,
	}
}
