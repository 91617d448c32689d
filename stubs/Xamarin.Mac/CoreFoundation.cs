// Stand-in for the CoreFoundation namespace of the macOS platform assembly: the two conversions
// that the binding calls, over the stand-in NSString and NSArray.
using System;
using System.Linq;
using Foundation;
using ObjCRuntime;

namespace CoreFoundation {
	public static class CFString {
		public static string FromHandle (IntPtr handle) => Runtime.GetNSObject<NSString> (handle)?.ToString ();
	}

	public static class CFArray {
		public static T [] ArrayFromHandle<T> (IntPtr handle) where T : NSObject
			=> Runtime.GetNSObject<NSArray> (handle)?.Handles.Select (Runtime.GetNSObject<T>).ToArray ();
	}
}
