/*
 * Declares P/Invoke entry points to objc_msgSend and objc_msgSendSuper in the library named by
 * Constants.ObjectiveCLibrary. There is one declaration for each pair of return type and argument
 * list that callers need, because a variadic native function has to be called through the exact
 * signature of each call. The Super variants take a pointer to an objc_super {receiver, class}
 * pair in place of the receiver, so the method look-up starts at that class rather than at the
 * receiver's own class.
 */
using System;
using System.Runtime.InteropServices;
using ObjCRuntime;

namespace SUAppcast {
	partial class Messaging {
		internal static System.Reflection.Assembly this_assembly = typeof (Messaging).Assembly;

		/// <summary>
		/// Returns an object handle, such as an NSString or an NSUrl. Zero means nil.
		/// </summary>
		[DllImport (Constants.ObjectiveCLibrary, EntryPoint = "objc_msgSend")]
		public extern static IntPtr IntPtr_objc_msgSend (IntPtr receiver, IntPtr selector);
		[DllImport (Constants.ObjectiveCLibrary, EntryPoint = "objc_msgSendSuper")]
		public extern static IntPtr IntPtr_objc_msgSendSuper (IntPtr receiver, IntPtr selector);
		[DllImport (Constants.ObjectiveCLibrary, EntryPoint = "objc_msgSend")]
		public extern static IntPtr IntPtr_objc_msgSend_IntPtr (IntPtr receiver, IntPtr selector, IntPtr arg1);
		[DllImport (Constants.ObjectiveCLibrary, EntryPoint = "objc_msgSendSuper")]
		public extern static IntPtr IntPtr_objc_msgSendSuper_IntPtr (IntPtr receiver, IntPtr selector, IntPtr arg1);
		/// <summary>
		/// arg2 passes the address of the caller's IntPtr, so the callee can store an object handle
		/// there for an out parameter.
		/// </summary>
		[DllImport (Constants.ObjectiveCLibrary, EntryPoint = "objc_msgSend")]
		public extern static IntPtr IntPtr_objc_msgSend_IntPtr_ref_IntPtr (IntPtr receiver, IntPtr selector, IntPtr arg1, ref IntPtr arg2);
		[DllImport (Constants.ObjectiveCLibrary, EntryPoint = "objc_msgSendSuper")]
		public extern static IntPtr IntPtr_objc_msgSendSuper_IntPtr_ref_IntPtr (IntPtr receiver, IntPtr selector, IntPtr arg1, ref IntPtr arg2);
		/// <summary>
		/// Returns unsigned 64-bit results, such as a length, without truncating them.
		/// </summary>
		[DllImport (Constants.ObjectiveCLibrary, EntryPoint = "objc_msgSend")]
		public extern static ulong UInt64_objc_msgSend (IntPtr receiver, IntPtr selector);
		[DllImport (Constants.ObjectiveCLibrary, EntryPoint = "objc_msgSendSuper")]
		public extern static ulong UInt64_objc_msgSendSuper (IntPtr receiver, IntPtr selector);
		/// <summary>
		/// I1 marshals the result as one byte, which matches Objective-C BOOL. The default bool
		/// marshaling reads four bytes and could pick up garbage in the upper three.
		/// </summary>
		[DllImport (Constants.ObjectiveCLibrary, EntryPoint = "objc_msgSend")]
		[return: MarshalAs (UnmanagedType.I1)]
		public extern static bool bool_objc_msgSend (IntPtr receiver, IntPtr selector);
		[DllImport (Constants.ObjectiveCLibrary, EntryPoint = "objc_msgSendSuper")]
		[return: MarshalAs (UnmanagedType.I1)]
		public extern static bool bool_objc_msgSendSuper (IntPtr receiver, IntPtr selector);
		/// <summary>
		/// The void variants serve setters and other messages that return nothing.
		/// </summary>
		[DllImport (Constants.ObjectiveCLibrary, EntryPoint = "objc_msgSend")]
		public extern static void void_objc_msgSend (IntPtr receiver, IntPtr selector);
		[DllImport (Constants.ObjectiveCLibrary, EntryPoint = "objc_msgSendSuper")]
		public extern static void void_objc_msgSendSuper (IntPtr receiver, IntPtr selector);
		[DllImport (Constants.ObjectiveCLibrary, EntryPoint = "objc_msgSend")]
		public extern static void void_objc_msgSend_IntPtr (IntPtr receiver, IntPtr selector, IntPtr arg1);
		[DllImport (Constants.ObjectiveCLibrary, EntryPoint = "objc_msgSendSuper")]
		public extern static void void_objc_msgSendSuper_IntPtr (IntPtr receiver, IntPtr selector, IntPtr arg1);
	}
}
