// Stand-in for the native SUAppcastItem class of Sparkle.framework: one feed <item>, read from its
// dictionary (a key per child element as named in the feed, "enclosure" a dictionary of the
// enclosure's attributes, "sparkle:deltas" a dictionary from version to delta URL).
using System;
using System.Runtime.InteropServices;
using Foundation;

namespace SparkleFramework {
	[Register ("SUAppcastItem", false)]
	class SUAppcastItem : NSObject {
		[Export ("title")] string Title { get; set; }
		[Export ("versionString")] internal string VersionString { get; private set; }
		[Export ("displayVersionString")] string DisplayVersionString { get; set; }
		[Export ("fileURL")] NSUrl FileURL { get; set; }
		[Export ("infoURL")] NSUrl InfoURL { get; set; }
		[Export ("releaseNotesURL")] NSUrl ReleaseNotesURL { get; set; }
		[Export ("contentLength")] ulong ContentLength { get; set; }
		[Export ("DSASignature")] string DSASignature { get; set; }
		[Export ("dateString")] string DateString { get; set; }
		[Export ("itemDescription")] string ItemDescription { get; set; }
		[Export ("minimumSystemVersion")] string MinimumSystemVersion { get; set; }
		[Export ("maximumSystemVersion")] string MaximumSystemVersion { get; set; }
		[Export ("osString")] string OSString { get; set; }
		[Export ("isCriticalUpdate")] bool CriticalUpdate { get; set; }
		[Export ("isDeltaUpdate")] bool DeltaUpdate { get; set; }
		[Export ("isInformationOnlyUpdate")] bool InformationOnlyUpdate { get; set; }
		[Export ("isMacOSUpdate")] internal bool MacOsUpdate { get; private set; }
		[Export ("deltaUpdates")] NSDictionary DeltaUpdates { get; set; }
		[Export ("propertiesDictionary")] NSDictionary PropertiesDictionary { get; set; }

		[Export ("initWithDictionary:")]
		IntPtr InitWithDictionary (NSDictionary dict) => InitWithDictionary (dict, IntPtr.Zero);

		// Nil, with a one-line reason naming what is missing, when the item is rejected.
		[Export ("initWithDictionary:failureReason:")]
		IntPtr InitWithDictionary (NSDictionary dict, IntPtr failureReason)
		{
			var enclosure = dict ["enclosure"] as NSDictionary;
			string Item (string key) => dict [key]?.ToString ();
			string Enclosure (string key) => enclosure? [key]?.ToString ();
			var version = Enclosure ("sparkle:version") ?? Item ("sparkle:version");
			string reason = null;
			if (enclosure == null && Item ("link") == null)
				reason = "Feed item lacks an enclosure and a link.";
			else if (enclosure != null && Enclosure ("url") == null)
				reason = "Feed item's enclosure lacks a URL.";
			else if (version == null)
				reason = "Feed item lacks a sparkle:version.";
			if (reason != null) {
				if (failureReason != IntPtr.Zero)
					Marshal.WriteIntPtr (failureReason, new NSString (reason).Handle);
				return IntPtr.Zero;
			}
			NSUrl Url (string value) => value == null ? null : new NSUrl (value);
			Title = Item ("title");
			ItemDescription = Item ("description");
			DateString = Item ("pubDate");
			InfoURL = Url (Item ("link"));
			ReleaseNotesURL = Url (Item ("sparkle:releaseNotesLink"));
			MinimumSystemVersion = Item ("sparkle:minimumSystemVersion");
			MaximumSystemVersion = Item ("sparkle:maximumSystemVersion");
			CriticalUpdate = Item ("sparkle:criticalUpdate") != null;
			FileURL = Url (Enclosure ("url"));
			ContentLength = ulong.TryParse (Enclosure ("length"), out var length) ? length : 0;
			DSASignature = Enclosure ("sparkle:dsaSignature");
			OSString = Enclosure ("sparkle:os");
			MacOsUpdate = OSString == null || OSString.Equals ("macos", StringComparison.OrdinalIgnoreCase);
			VersionString = version;
			DisplayVersionString = Enclosure ("sparkle:shortVersionString") ?? Item ("sparkle:shortVersionString") ?? version;
			DeltaUpdate = Enclosure ("sparkle:deltaFrom") != null;
			DeltaUpdates = dict ["sparkle:deltas"] as NSDictionary;
			InformationOnlyUpdate = InfoURL != null && FileURL == null;
			PropertiesDictionary = dict;
			return Handle;
		}
	}
}
