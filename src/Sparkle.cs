/*
 * Binds three native update classes to managed types. SUAppcast exposes its items as an array of
 * SUAppcastItem wrappers, SUAppcastItem reads the fields of one item or builds one from a
 * dictionary, and SUUpdater starts an information check and holds a delegate. Each property and
 * method sends a selector handle cached in a static field through a global::SUAppcast.Messaging
 * helper. The message goes to Handle when the object's runtime type comes from the binding
 * assembly, and to SuperHandle otherwise. Native results become managed values through
 * CFString.FromHandle, Runtime.GetNSObject or CFArray.ArrayFromHandle, each of which turns a nil
 * result into null.
 */
using System;
using System.ComponentModel;
using ObjCRuntime;
using Foundation;
using CoreGraphics;
using CoreFoundation;
using CoreImage;
using AVFoundation;
using CoreMedia;
using CoreVideo;
using AppKit;
using Security;
using SceneKit;
using CoreAnimation;

namespace Sparkle {
	/// <summary>
	/// The true argument marks this type as a wrapper of an existing native class, so SUAppcast
	/// must already be loaded at run time. The binding defines no new Objective-C class here.
	/// </summary>
	[Register ("SUAppcast", true)]
	public unsafe class SUAppcast : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		const string selItems = "items";
		/// <summary>
		/// Resolved once when the type is initialised, so each Items read reuses the registered
		/// selector instead of looking the name up again.
		/// </summary>
		static readonly IntPtr selItemsHandle = Selector.GetHandle ("items");

		/// <summary>
		/// Looked up once per type. If the native class is not loaded, this handle is zero and
		/// instances cannot be created.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly IntPtr class_ptr = Class.GetHandle ("SUAppcast");

		/// <summary>
		/// The base NSObject uses this handle to allocate the native object and to identify the
		/// class. Subclasses get their own registered class.
		/// </summary>
		public override IntPtr ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public SUAppcast ()
			: base (NSObjectFlag.Empty)
		{
			// True only when the runtime type is declared in the same assembly as
			// Messaging.this_assembly. A subclass compiled elsewhere gets false, and every later
			// call then goes through SuperHandle.
			IsDirectBinding = GetType ().Assembly == global::SUAppcast.Messaging.this_assembly;
			if (IsDirectBinding) {
				// Handle here refers to the object the base constructor allocated from
				// ClassHandle. InitializeHandle stores whatever init returns and receives the
				// selector name so that a nil result can be reported against it.
				InitializeHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				// For a subclass, init is sent to the native superclass implementation through
				// SuperHandle. An exported override in the subclass is therefore not re-entered
				// during construction.
				InitializeHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		/// <summary>
		/// Lets a subclass construct the wrapper without sending init, so it can run its own
		/// initialiser afterwards. Only IsDirectBinding is set here.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected SUAppcast (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::SUAppcast.Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps a native object that already exists, for example each element that
		/// CFArray.ArrayFromHandle turns into a managed wrapper. No init message is sent.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal SUAppcast (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::SUAppcast.Messaging.this_assembly;
		}

		// @property (readonly, nonatomic, copy) NSArray<SUAppcastItem *> * _Nullable items;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("items")]
		public virtual SUAppcastItem[] Items {
			// Items is nullable natively. A nil array gives null, an empty array gives a
			// zero-length array, and a feed with three items gives three wrappers in native order.
			get {
				SUAppcastItem[] ret;
				if (IsDirectBinding) {
					// Both the direct and the super path hand the returned NSArray pointer to
					// ArrayFromHandle. ArrayFromHandle creates or reuses one SUAppcastItem per
					// element.
					if (Runtime.IsARM64CallingConvention)
						ret = CFArray.ArrayFromHandle<SUAppcastItem> (global::SUAppcast.Messaging.IntPtr_objc_msgSend (this.Handle, selItemsHandle));
					else
						ret = CFArray.ArrayFromHandle<SUAppcastItem> (global::SUAppcast.Messaging.IntPtr_objc_msgSend (this.Handle, selItemsHandle));
				} else {
					if (Runtime.IsARM64CallingConvention)
						ret = CFArray.ArrayFromHandle<SUAppcastItem> (global::SUAppcast.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selItemsHandle));
					else
						ret = CFArray.ArrayFromHandle<SUAppcastItem> (global::SUAppcast.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selItemsHandle));
				}
				return ret;
			}
		}
	} /* class SUAppcast */

	/// <summary>
	/// Read-only wrapper over one native item. Its two dictionary constructors create an item, and
	/// each property sends the getter selector cached below.
	/// </summary>
	[Register ("SUAppcastItem", true)]
	public unsafe class SUAppcastItem : NSObject {
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		const string selDSASignature = "DSASignature";
		/// <summary>
		/// Each const and handle pair in this block names one native selector. The const is kept
		/// for reference, and the handle is what the getters send.
		/// </summary>
		static readonly IntPtr selDSASignatureHandle = Selector.GetHandle ("DSASignature");
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		const string selContentLength = "contentLength";
		static readonly IntPtr selContentLengthHandle = Selector.GetHandle ("contentLength");
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		const string selCriticalUpdate = "isCriticalUpdate";
		/// <summary>
		/// The BOOL flags use their getter spellings with the "is" prefix, for example
		/// isCriticalUpdate rather than criticalUpdate.
		/// </summary>
		static readonly IntPtr selCriticalUpdateHandle = Selector.GetHandle ("isCriticalUpdate");
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		const string selDateString = "dateString";
		static readonly IntPtr selDateStringHandle = Selector.GetHandle ("dateString");
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		const string selDeltaUpdate = "isDeltaUpdate";
		static readonly IntPtr selDeltaUpdateHandle = Selector.GetHandle ("isDeltaUpdate");
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		const string selDeltaUpdates = "deltaUpdates";
		static readonly IntPtr selDeltaUpdatesHandle = Selector.GetHandle ("deltaUpdates");
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		const string selDisplayVersionString = "displayVersionString";
		static readonly IntPtr selDisplayVersionStringHandle = Selector.GetHandle ("displayVersionString");
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		const string selFileURL = "fileURL";
		static readonly IntPtr selFileURLHandle = Selector.GetHandle ("fileURL");
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		const string selInfoURL = "infoURL";
		static readonly IntPtr selInfoURLHandle = Selector.GetHandle ("infoURL");
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		const string selInformationOnlyUpdate = "isInformationOnlyUpdate";
		static readonly IntPtr selInformationOnlyUpdateHandle = Selector.GetHandle ("isInformationOnlyUpdate");
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		const string selInitWithDictionary_ = "initWithDictionary:";
		/// <summary>
		/// One colon, so exactly one argument: the dictionary handle.
		/// </summary>
		static readonly IntPtr selInitWithDictionary_Handle = Selector.GetHandle ("initWithDictionary:");
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		const string selInitWithDictionary_FailureReason_ = "initWithDictionary:failureReason:";
		/// <summary>
		/// Two colons for two arguments: the dictionary and the address where a reason string may
		/// be written.
		/// </summary>
		static readonly IntPtr selInitWithDictionary_FailureReason_Handle = Selector.GetHandle ("initWithDictionary:failureReason:");
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		const string selItemDescription = "itemDescription";
		static readonly IntPtr selItemDescriptionHandle = Selector.GetHandle ("itemDescription");
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		const string selMacOsUpdate = "isMacOSUpdate";
		static readonly IntPtr selMacOsUpdateHandle = Selector.GetHandle ("isMacOSUpdate");
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		const string selMaximumSystemVersion = "maximumSystemVersion";
		static readonly IntPtr selMaximumSystemVersionHandle = Selector.GetHandle ("maximumSystemVersion");
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		const string selMinimumSystemVersion = "minimumSystemVersion";
		static readonly IntPtr selMinimumSystemVersionHandle = Selector.GetHandle ("minimumSystemVersion");
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		const string selOsString = "osString";
		static readonly IntPtr selOsStringHandle = Selector.GetHandle ("osString");
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		const string selPropertiesDictionary = "propertiesDictionary";
		static readonly IntPtr selPropertiesDictionaryHandle = Selector.GetHandle ("propertiesDictionary");
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		const string selReleaseNotesURL = "releaseNotesURL";
		static readonly IntPtr selReleaseNotesURLHandle = Selector.GetHandle ("releaseNotesURL");
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		const string selTitle = "title";
		static readonly IntPtr selTitleHandle = Selector.GetHandle ("title");
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		const string selVersionString = "versionString";
		static readonly IntPtr selVersionStringHandle = Selector.GetHandle ("versionString");

		/// <summary>
		/// Resolved once. Every SUAppcastItem constructor relies on it, through ClassHandle, to
		/// allocate the native object.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly IntPtr class_ptr = Class.GetHandle ("SUAppcastItem");

		public override IntPtr ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public SUAppcastItem ()
			: base (NSObjectFlag.Empty)
		{
			// Same assembly comparison as in SUAppcast. It must be set before the branch below
			// chooses Handle or SuperHandle.
			IsDirectBinding = GetType ().Assembly == global::SUAppcast.Messaging.this_assembly;
			if (IsDirectBinding) {
				// Sends plain init. Which fields a bare item then carries depends on the native
				// class.
				InitializeHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		/// <summary>
		/// For subclasses that send their own initialiser. Only IsDirectBinding is set here.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected SUAppcastItem (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::SUAppcast.Messaging.this_assembly;
		}

		/// <summary>
		/// Used when the runtime surfaces a native item, such as an element of SUAppcast.Items.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal SUAppcastItem (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::SUAppcast.Messaging.this_assembly;
		}

		// -(instancetype _Nonnull)initWithDictionary:(NSDictionary * _Nonnull)dict __attribute__((objc_designated_initializer));
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("initWithDictionary:")]
		public SUAppcastItem (NSDictionary dict) : base (NSObjectFlag.Empty)
		{
			// Throws ArgumentNullException with the parameter name "dict" when dict is null. This
			// happens before any init message is sent, so a null dictionary never reaches native
			// code.
			var nsdict = dict.GetNonNullHandle (nameof (dict));
			IsDirectBinding = GetType ().Assembly == global::SUAppcast.Messaging.this_assembly;
			// The dictionary handle is the only argument. The native object in Handle is replaced
			// by the initialiser's result.
			if (IsDirectBinding) {
				if (Runtime.IsARM64CallingConvention)
					InitializeHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSend_IntPtr (this.Handle, selInitWithDictionary_Handle, nsdict), "initWithDictionary:");
				else
					InitializeHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSend_IntPtr (this.Handle, selInitWithDictionary_Handle, nsdict), "initWithDictionary:");
			} else {
				if (Runtime.IsARM64CallingConvention)
					InitializeHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSendSuper_IntPtr (this.SuperHandle, selInitWithDictionary_Handle, nsdict), "initWithDictionary:");
				else
					InitializeHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSendSuper_IntPtr (this.SuperHandle, selInitWithDictionary_Handle, nsdict), "initWithDictionary:");
			}
		}

		// -(instancetype _Nullable)initWithDictionary:(NSDictionary * _Nonnull)dict failureReason:(NSString * _Nullable * _Nullable)failureReason __attribute__((objc_designated_initializer));
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("initWithDictionary:failureReason:")]
		public SUAppcastItem (NSDictionary dict, out string failureReason) : base (NSObjectFlag.Empty)
		{
			// Same null check as the single-argument constructor. It runs before the out parameter
			// or any native call is touched.
			var nsdict = dict.GetNonNullHandle (nameof (dict));
			// Starts at zero so that, if native code writes no reason, the conversion at the end
			// gives null rather than reading an arbitrary pointer.
			IntPtr outlowlevelfailureReason = IntPtr.Zero;
			IsDirectBinding = GetType ().Assembly == global::SUAppcast.Messaging.this_assembly;
			if (IsDirectBinding) {
				// The ref argument passes the address of the local, which lets the native
				// initialiser store an NSString pointer there while it builds the item.
				if (Runtime.IsARM64CallingConvention)
					InitializeHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSend_IntPtr_ref_IntPtr (this.Handle, selInitWithDictionary_FailureReason_Handle, nsdict, ref outlowlevelfailureReason), "initWithDictionary:failureReason:");
				else
					InitializeHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSend_IntPtr_ref_IntPtr (this.Handle, selInitWithDictionary_FailureReason_Handle, nsdict, ref outlowlevelfailureReason), "initWithDictionary:failureReason:");
			} else {
				if (Runtime.IsARM64CallingConvention)
					InitializeHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSendSuper_IntPtr_ref_IntPtr (this.SuperHandle, selInitWithDictionary_FailureReason_Handle, nsdict, ref outlowlevelfailureReason), "initWithDictionary:failureReason:");
				else
					InitializeHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSendSuper_IntPtr_ref_IntPtr (this.SuperHandle, selInitWithDictionary_FailureReason_Handle, nsdict, ref outlowlevelfailureReason), "initWithDictionary:failureReason:");
			}
			// Runs only after InitializeHandle returns. The native string is copied into a managed
			// string, and a zero pointer gives null.
			failureReason = CFString.FromHandle (outlowlevelfailureReason);
		}

		// @property (readonly, assign, nonatomic) unsigned long long contentLength;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("contentLength")]
		public virtual ulong ContentLength {
			// The native unsigned long long is returned as ulong with no conversion. A value of 0
			// comes back as 0 and cannot be told apart from a length that was never set.
			get {
				if (IsDirectBinding) {
					if (Runtime.IsARM64CallingConvention)
						return global::SUAppcast.Messaging.UInt64_objc_msgSend (this.Handle, selContentLengthHandle);
					else
						return global::SUAppcast.Messaging.UInt64_objc_msgSend (this.Handle, selContentLengthHandle);
				} else {
					if (Runtime.IsARM64CallingConvention)
						return global::SUAppcast.Messaging.UInt64_objc_msgSendSuper (this.SuperHandle, selContentLengthHandle);
					else
						return global::SUAppcast.Messaging.UInt64_objc_msgSendSuper (this.SuperHandle, selContentLengthHandle);
				}
			}
		}

		// @property (copy, readonly, nonatomic) NSString * _Nullable DSASignature;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("DSASignature")]
		public virtual string DSASignature {
			// Nullable natively, so items without a signature return null. A non-null value is
			// copied into a managed string on each read.
			get {
				if (IsDirectBinding) {
					if (Runtime.IsARM64CallingConvention)
						return CFString.FromHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSend (this.Handle, selDSASignatureHandle));
					else
						return CFString.FromHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSend (this.Handle, selDSASignatureHandle));
				} else {
					if (Runtime.IsARM64CallingConvention)
						return CFString.FromHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selDSASignatureHandle));
					else
						return CFString.FromHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selDSASignatureHandle));
				}
			}
		}

		// @property (copy, readonly, nonatomic) NSString * _Nullable dateString;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("dateString")]
		public virtual string DateString {
			// Returned as the raw native string. This getter parses no date, so any date handling
			// happens in callers.
			get {
				if (IsDirectBinding) {
					if (Runtime.IsARM64CallingConvention)
						return CFString.FromHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSend (this.Handle, selDateStringHandle));
					else
						return CFString.FromHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSend (this.Handle, selDateStringHandle));
				} else {
					if (Runtime.IsARM64CallingConvention)
						return CFString.FromHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selDateStringHandle));
					else
						return CFString.FromHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selDateStringHandle));
				}
			}
		}

		// @property (readonly, copy, nonatomic) NSDictionary<NSString *,NSString *> * _Nullable deltaUpdates;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("deltaUpdates")]
		public virtual NSDictionary DeltaUpdates {
			// Exposed as an untyped NSDictionary although the native declaration has NSString keys
			// and values. Callers must cast entries themselves, and a nil dictionary gives null.
			get {
				NSDictionary ret;
				if (IsDirectBinding) {
					if (Runtime.IsARM64CallingConvention)
						ret = Runtime.GetNSObject<NSDictionary> (global::SUAppcast.Messaging.IntPtr_objc_msgSend (this.Handle, selDeltaUpdatesHandle));
					else
						ret = Runtime.GetNSObject<NSDictionary> (global::SUAppcast.Messaging.IntPtr_objc_msgSend (this.Handle, selDeltaUpdatesHandle));
				} else {
					if (Runtime.IsARM64CallingConvention)
						ret = Runtime.GetNSObject<NSDictionary> (global::SUAppcast.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selDeltaUpdatesHandle));
					else
						ret = Runtime.GetNSObject<NSDictionary> (global::SUAppcast.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selDeltaUpdatesHandle));
				}
				// ret is null when the native getter returned nil.
				return ret;
			}
		}

		// @property (readonly, copy, nonatomic) NSString * _Nonnull displayVersionString;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("displayVersionString")]
		public virtual string DisplayVersionString {
			// Declared non-null natively, so CFString.FromHandle should return a string here. This
			// getter adds no null check of its own.
			get {
				if (IsDirectBinding) {
					if (Runtime.IsARM64CallingConvention)
						return CFString.FromHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSend (this.Handle, selDisplayVersionStringHandle));
					else
						return CFString.FromHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSend (this.Handle, selDisplayVersionStringHandle));
				} else {
					if (Runtime.IsARM64CallingConvention)
						return CFString.FromHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selDisplayVersionStringHandle));
					else
						return CFString.FromHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selDisplayVersionStringHandle));
				}
			}
		}

		// @property (readonly, copy, nonatomic) NSURL * _Nullable fileURL;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("fileURL")]
		public virtual NSUrl FileURL {
			// GetNSObject returns an existing managed NSUrl for the same native pointer if one is
			// alive, otherwise a new wrapper. A nil URL gives null.
			get {
				NSUrl ret;
				if (IsDirectBinding) {
					if (Runtime.IsARM64CallingConvention)
						ret = Runtime.GetNSObject<NSUrl> (global::SUAppcast.Messaging.IntPtr_objc_msgSend (this.Handle, selFileURLHandle));
					else
						ret = Runtime.GetNSObject<NSUrl> (global::SUAppcast.Messaging.IntPtr_objc_msgSend (this.Handle, selFileURLHandle));
				} else {
					if (Runtime.IsARM64CallingConvention)
						ret = Runtime.GetNSObject<NSUrl> (global::SUAppcast.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selFileURLHandle));
					else
						ret = Runtime.GetNSObject<NSUrl> (global::SUAppcast.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selFileURLHandle));
				}
				return ret;
			}
		}

		// @property (readonly, copy, nonatomic) NSURL * _Nullable infoURL;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("infoURL")]
		public virtual NSUrl InfoURL {
			// Same conversion as FileURL, through a separate selector. A nil infoURL gives null.
			get {
				NSUrl ret;
				if (IsDirectBinding) {
					if (Runtime.IsARM64CallingConvention)
						ret = Runtime.GetNSObject<NSUrl> (global::SUAppcast.Messaging.IntPtr_objc_msgSend (this.Handle, selInfoURLHandle));
					else
						ret = Runtime.GetNSObject<NSUrl> (global::SUAppcast.Messaging.IntPtr_objc_msgSend (this.Handle, selInfoURLHandle));
				} else {
					if (Runtime.IsARM64CallingConvention)
						ret = Runtime.GetNSObject<NSUrl> (global::SUAppcast.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selInfoURLHandle));
					else
						ret = Runtime.GetNSObject<NSUrl> (global::SUAppcast.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selInfoURLHandle));
				}
				return ret;
			}
		}

		// @property (readonly, assign, nonatomic, getter = isCriticalUpdate) BOOL criticalUpdate;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("isCriticalUpdate")]
		public virtual bool IsCriticalUpdate {
			// Exported under its getter "isCriticalUpdate", not the property name
			// "criticalUpdate". The native class answers only the getter, so the selector here is
			// the getter.
			get {
				// bool_objc_msgSend returns the native BOOL as a managed bool. An unset flag reads
				// false.
				if (IsDirectBinding) {
					if (Runtime.IsARM64CallingConvention)
						return global::SUAppcast.Messaging.bool_objc_msgSend (this.Handle, selCriticalUpdateHandle);
					else
						return global::SUAppcast.Messaging.bool_objc_msgSend (this.Handle, selCriticalUpdateHandle);
				} else {
					if (Runtime.IsARM64CallingConvention)
						return global::SUAppcast.Messaging.bool_objc_msgSendSuper (this.SuperHandle, selCriticalUpdateHandle);
					else
						return global::SUAppcast.Messaging.bool_objc_msgSendSuper (this.SuperHandle, selCriticalUpdateHandle);
				}
			}
		}

		// @property (readonly, assign, nonatomic, getter = isDeltaUpdate) BOOL deltaUpdate;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("isDeltaUpdate")]
		public virtual bool IsDeltaUpdate {
			// Sent as isDeltaUpdate, the getter spelling of the deltaUpdate property. This flag is
			// separate from the DeltaUpdates dictionary getter.
			get {
				if (IsDirectBinding) {
					if (Runtime.IsARM64CallingConvention)
						return global::SUAppcast.Messaging.bool_objc_msgSend (this.Handle, selDeltaUpdateHandle);
					else
						return global::SUAppcast.Messaging.bool_objc_msgSend (this.Handle, selDeltaUpdateHandle);
				} else {
					if (Runtime.IsARM64CallingConvention)
						return global::SUAppcast.Messaging.bool_objc_msgSendSuper (this.SuperHandle, selDeltaUpdateHandle);
					else
						return global::SUAppcast.Messaging.bool_objc_msgSendSuper (this.SuperHandle, selDeltaUpdateHandle);
				}
			}
		}

		// @property (readonly, assign, nonatomic, getter = isInformationOnlyUpdate) BOOL informationOnlyUpdate;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("isInformationOnlyUpdate")]
		public virtual bool IsInformationOnlyUpdate {
			// Exported under its getter "isInformationOnlyUpdate", as with the other BOOL
			// flags.
			get {
				// Sent under the cached isInformationOnlyUpdate handle. Both paths yield a managed
				// bool.
				if (IsDirectBinding) {
					if (Runtime.IsARM64CallingConvention)
						return global::SUAppcast.Messaging.bool_objc_msgSend (this.Handle, selInformationOnlyUpdateHandle);
					else
						return global::SUAppcast.Messaging.bool_objc_msgSend (this.Handle, selInformationOnlyUpdateHandle);
				} else {
					if (Runtime.IsARM64CallingConvention)
						return global::SUAppcast.Messaging.bool_objc_msgSendSuper (this.SuperHandle, selInformationOnlyUpdateHandle);
					else
						return global::SUAppcast.Messaging.bool_objc_msgSendSuper (this.SuperHandle, selInformationOnlyUpdateHandle);
				}
			}
		}

		// @property (readonly, assign, nonatomic, getter = isMacOSUpdate) BOOL macOsUpdate;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("isMacOSUpdate")]
		public virtual bool IsMacOSUpdate {
			// The native property "macOsUpdate" differs in casing from its getter "isMacOSUpdate".
			// The selector string must keep the getter's native spelling.
			get {
				// The cached handle for this flag is selMacOsUpdateHandle, and its const holds the
				// getter spelling isMacOSUpdate.
				if (IsDirectBinding) {
					if (Runtime.IsARM64CallingConvention)
						return global::SUAppcast.Messaging.bool_objc_msgSend (this.Handle, selMacOsUpdateHandle);
					else
						return global::SUAppcast.Messaging.bool_objc_msgSend (this.Handle, selMacOsUpdateHandle);
				} else {
					if (Runtime.IsARM64CallingConvention)
						return global::SUAppcast.Messaging.bool_objc_msgSendSuper (this.SuperHandle, selMacOsUpdateHandle);
					else
						return global::SUAppcast.Messaging.bool_objc_msgSendSuper (this.SuperHandle, selMacOsUpdateHandle);
				}
			}
		}

		// @property (copy, readonly, nonatomic) NSString * _Nonnull itemDescription;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("itemDescription")]
		public virtual string ItemDescription {
			// Declared non-null natively. The text is copied into a new managed string on each
			// read, so repeated reads cross into native code each time.
			get {
				if (IsDirectBinding) {
					if (Runtime.IsARM64CallingConvention)
						return CFString.FromHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSend (this.Handle, selItemDescriptionHandle));
					else
						return CFString.FromHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSend (this.Handle, selItemDescriptionHandle));
				} else {
					if (Runtime.IsARM64CallingConvention)
						return CFString.FromHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selItemDescriptionHandle));
					else
						return CFString.FromHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selItemDescriptionHandle));
				}
			}
		}

		// @property (copy, readonly, nonatomic) NSString * _Nullable maximumSystemVersion;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("maximumSystemVersion")]
		public virtual string MaximumSystemVersion {
			// The version is returned as an unparsed string. No comparison against the running
			// system happens in this getter.
			get {
				if (IsDirectBinding) {
					if (Runtime.IsARM64CallingConvention)
						return CFString.FromHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSend (this.Handle, selMaximumSystemVersionHandle));
					else
						return CFString.FromHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSend (this.Handle, selMaximumSystemVersionHandle));
				} else {
					if (Runtime.IsARM64CallingConvention)
						return CFString.FromHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selMaximumSystemVersionHandle));
					else
						return CFString.FromHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selMaximumSystemVersionHandle));
				}
			}
		}

		// @property (copy, readonly, nonatomic) NSString * _Nullable minimumSystemVersion;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("minimumSystemVersion")]
		public virtual string MinimumSystemVersion {
			// Like MaximumSystemVersion, the value is nullable and unparsed, and null means the
			// native item has no minimum.
			get {
				if (IsDirectBinding) {
					if (Runtime.IsARM64CallingConvention)
						return CFString.FromHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSend (this.Handle, selMinimumSystemVersionHandle));
					else
						return CFString.FromHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSend (this.Handle, selMinimumSystemVersionHandle));
				} else {
					if (Runtime.IsARM64CallingConvention)
						return CFString.FromHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selMinimumSystemVersionHandle));
					else
						return CFString.FromHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selMinimumSystemVersionHandle));
				}
			}
		}

		// @property (copy, readonly, nonatomic) NSString * _Nullable osString;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("osString")]
		public virtual string OSString {
			// Nullable natively. The value is returned as read, with no mapping of its contents.
			get {
				if (IsDirectBinding) {
					if (Runtime.IsARM64CallingConvention)
						return CFString.FromHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSend (this.Handle, selOsStringHandle));
					else
						return CFString.FromHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSend (this.Handle, selOsStringHandle));
				} else {
					if (Runtime.IsARM64CallingConvention)
						return CFString.FromHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selOsStringHandle));
					else
						return CFString.FromHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selOsStringHandle));
				}
			}
		}

		// @property (copy, readonly, nonatomic) NSDictionary<NSString *,NSString *> * _Nonnull propertiesDictionary;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("propertiesDictionary")]
		public virtual NSDictionary PropertiesDictionary {
			// Declared non-null natively but returned as an untyped NSDictionary. GetNSObject
			// would give null only if the native getter returned nil.
			get {
				NSDictionary ret;
				if (IsDirectBinding) {
					if (Runtime.IsARM64CallingConvention)
						ret = Runtime.GetNSObject<NSDictionary> (global::SUAppcast.Messaging.IntPtr_objc_msgSend (this.Handle, selPropertiesDictionaryHandle));
					else
						ret = Runtime.GetNSObject<NSDictionary> (global::SUAppcast.Messaging.IntPtr_objc_msgSend (this.Handle, selPropertiesDictionaryHandle));
				} else {
					if (Runtime.IsARM64CallingConvention)
						ret = Runtime.GetNSObject<NSDictionary> (global::SUAppcast.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selPropertiesDictionaryHandle));
					else
						ret = Runtime.GetNSObject<NSDictionary> (global::SUAppcast.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selPropertiesDictionaryHandle));
				}
				return ret;
			}
		}

		// @property (readonly, copy, nonatomic) NSURL * _Nullable releaseNotesURL;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("releaseNotesURL")]
		public virtual NSUrl ReleaseNotesURL {
			// Nullable natively. A missing release-notes link reads as null.
			get {
				NSUrl ret;
				if (IsDirectBinding) {
					if (Runtime.IsARM64CallingConvention)
						ret = Runtime.GetNSObject<NSUrl> (global::SUAppcast.Messaging.IntPtr_objc_msgSend (this.Handle, selReleaseNotesURLHandle));
					else
						ret = Runtime.GetNSObject<NSUrl> (global::SUAppcast.Messaging.IntPtr_objc_msgSend (this.Handle, selReleaseNotesURLHandle));
				} else {
					if (Runtime.IsARM64CallingConvention)
						ret = Runtime.GetNSObject<NSUrl> (global::SUAppcast.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selReleaseNotesURLHandle));
					else
						ret = Runtime.GetNSObject<NSUrl> (global::SUAppcast.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selReleaseNotesURLHandle));
				}
				return ret;
			}
		}

		// @property (copy, readonly, nonatomic) NSString * _Nonnull title;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("title")]
		public virtual string Title {
			// Declared non-null natively. Each read sends title again, so no value is cached on
			// the managed side.
			get {
				if (IsDirectBinding) {
					if (Runtime.IsARM64CallingConvention)
						return CFString.FromHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSend (this.Handle, selTitleHandle));
					else
						return CFString.FromHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSend (this.Handle, selTitleHandle));
				} else {
					if (Runtime.IsARM64CallingConvention)
						return CFString.FromHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selTitleHandle));
					else
						return CFString.FromHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selTitleHandle));
				}
			}
		}

		// @property (copy, readonly, nonatomic) NSString * _Nonnull versionString;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("versionString")]
		public virtual string VersionString {
			// Read through its own selector, independent of DisplayVersionString. Nothing here
			// ties the two values together.
			get {
				if (IsDirectBinding) {
					if (Runtime.IsARM64CallingConvention)
						return CFString.FromHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSend (this.Handle, selVersionStringHandle));
					else
						return CFString.FromHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSend (this.Handle, selVersionStringHandle));
				} else {
					if (Runtime.IsARM64CallingConvention)
						return CFString.FromHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selVersionStringHandle));
					else
						return CFString.FromHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selVersionStringHandle));
				}
			}
		}
	} /* class SUAppcastItem */

	/// <summary>
	/// Managed wrapper over the native SUUpdater class. It checks the feed that its delegate names
	/// and reports what it finds to that delegate.
	/// </summary>
	[Register ("SUUpdater", true)]
	public unsafe class SUUpdater : NSObject {
		/// <summary>
		/// Three selectors cover the one method and the two accessors of the delegate property.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		const string selCheckForUpdateInformation = "checkForUpdateInformation";
		static readonly IntPtr selCheckForUpdateInformationHandle = Selector.GetHandle ("checkForUpdateInformation");
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		const string selDelegate = "delegate";
		static readonly IntPtr selDelegateHandle = Selector.GetHandle ("delegate");
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		const string selSetDelegate_ = "setDelegate:";
		static readonly IntPtr selSetDelegate_Handle = Selector.GetHandle ("setDelegate:");

		/// <summary>
		/// Resolved once. Every SUUpdater created from managed code is allocated from this class
		/// handle.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		static readonly IntPtr class_ptr = Class.GetHandle ("SUUpdater");

		public override IntPtr ClassHandle { get { return class_ptr; } }

		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		[Export ("init")]
		public SUUpdater ()
			: base (NSObjectFlag.Empty)
		{
			// Same assembly test as the other two types. It decides whether init goes to Handle or
			// to SuperHandle.
			IsDirectBinding = GetType ().Assembly == global::SUAppcast.Messaging.this_assembly;
			if (IsDirectBinding) {
				InitializeHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSend (this.Handle, Selector.GetHandle ("init")), "init");
			} else {
				InitializeHandle (global::SUAppcast.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, Selector.GetHandle ("init")), "init");
			}
		}

		/// <summary>
		/// For subclasses that send their own initialiser after construction. Only IsDirectBinding
		/// is set.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected SUUpdater (NSObjectFlag t) : base (t)
		{
			IsDirectBinding = GetType ().Assembly == global::SUAppcast.Messaging.this_assembly;
		}

		/// <summary>
		/// Wraps an existing native updater without sending init.
		/// </summary>
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[EditorBrowsable (EditorBrowsableState.Advanced)]
		protected internal SUUpdater (IntPtr handle) : base (handle)
		{
			IsDirectBinding = GetType ().Assembly == global::SUAppcast.Messaging.this_assembly;
		}

		// -(void)checkForUpdateInformation;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[Export ("checkForUpdateInformation")]
		public virtual void CheckForUpdateInformation ()
		{
			// Checks the feed and tells only the delegate: no UI is shown.
			if (IsDirectBinding) {
				// Sends the selector with no arguments and returns nothing. Results are not
				// returned through this method.
				if (Runtime.IsARM64CallingConvention)
					global::SUAppcast.Messaging.void_objc_msgSend (this.Handle, selCheckForUpdateInformationHandle);
				else
					global::SUAppcast.Messaging.void_objc_msgSend (this.Handle, selCheckForUpdateInformationHandle);
			} else {
				// A subclass reaches the native implementation through SuperHandle, so an override
				// exported under the same selector is not re-entered.
				if (Runtime.IsARM64CallingConvention)
					global::SUAppcast.Messaging.void_objc_msgSendSuper (this.SuperHandle, selCheckForUpdateInformationHandle);
				else
					global::SUAppcast.Messaging.void_objc_msgSendSuper (this.SuperHandle, selCheckForUpdateInformationHandle);
			}
		}

		// @property (weak) id<SUUpdaterDelegate> _Nullable delegate;
		[BindingImpl (BindingImplOptions.GeneratedCode | BindingImplOptions.Optimizable)]
		[NullAllowed]
		public virtual SUUpdaterDelegate Delegate {
			// Export sits on each accessor because the getter and the setter use different
			// selectors.
			[Export ("delegate")]
			get {
				// Read as a plain NSObject first, because the native delegate can be any object.
				NSObject ret;
				if (IsDirectBinding) {
					if (Runtime.IsARM64CallingConvention)
						ret = Runtime.GetNSObject<NSObject> (global::SUAppcast.Messaging.IntPtr_objc_msgSend (this.Handle, selDelegateHandle));
					else
						ret = Runtime.GetNSObject<NSObject> (global::SUAppcast.Messaging.IntPtr_objc_msgSend (this.Handle, selDelegateHandle));
				} else {
					if (Runtime.IsARM64CallingConvention)
						ret = Runtime.GetNSObject<NSObject> (global::SUAppcast.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selDelegateHandle));
					else
						ret = Runtime.GetNSObject<NSObject> (global::SUAppcast.Messaging.IntPtr_objc_msgSendSuper (this.SuperHandle, selDelegateHandle));
				}
				// The as-cast gives null when the native delegate's managed wrapper is not an
				// SUUpdaterDelegate, as well as when no delegate is set.
				return ret as SUUpdaterDelegate;
			}
			// NullAllowed permits null here. Null sends nil, which clears the native delegate.
			[Export ("setDelegate:")]
			set {
				// The native property is weak: the app keeps its delegate alive.
				IntPtr nsvalue = value == null ? IntPtr.Zero : ((NSObject) value).Handle;
				// nsvalue is zero for null. Any non-null value must be an NSObject, or the cast
				// above throws InvalidCastException before a message is sent.
				if (IsDirectBinding) {
					if (Runtime.IsARM64CallingConvention)
						global::SUAppcast.Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetDelegate_Handle, nsvalue);
					else
						global::SUAppcast.Messaging.void_objc_msgSend_IntPtr (this.Handle, selSetDelegate_Handle, nsvalue);
				} else {
					// The setter follows the same SuperHandle path for subclasses. A subclass
					// override of setDelegate: is therefore not called from here.
					if (Runtime.IsARM64CallingConvention)
						global::SUAppcast.Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selSetDelegate_Handle, nsvalue);
					else
						global::SUAppcast.Messaging.void_objc_msgSendSuper_IntPtr (this.SuperHandle, selSetDelegate_Handle, nsvalue);
				}
			}
		}
	} /* class SUUpdater */
}
