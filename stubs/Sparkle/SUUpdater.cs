// Stand-in for the native SUUpdater class of Sparkle.framework: keeps the delegate and checks a
// feed for update information, telling the delegate alone. Downloading, installing, relaunching
// and the framework's UI belong to the host program and are not rebuilt, so the delegate methods
// that only they send are never sent here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using CoreFoundation;
using Foundation;
using ObjCRuntime;

namespace SparkleFramework {
	[Register ("SUUpdater", false)]
	class SUUpdater : NSObject {
		IntPtr delegateHandle;

		[Export ("delegate")]
		IntPtr Delegate () => delegateHandle;

		[Export ("setDelegate:")]
		void SetDelegate (IntPtr value) => delegateHandle = value;

		IntPtr Tell (string selector, params IntPtr [] args) => Dispatcher.Send (delegateHandle, null, selector, args);

		[Export ("checkForUpdateInformation")]
		void CheckForUpdateInformation ()
		{
			if (Tell ("updaterMayCheckForUpdates:", Handle) == IntPtr.Zero)
				return;
			var feed = CFString.FromHandle (Tell ("feedURLStringForUpdater:", Handle));
			if (string.IsNullOrEmpty (feed)) {
				Tell ("updater:didAbortWithError:", Handle, new NSError ("No feed URL is specified.").Handle);
				return;
			}
			XDocument document;
			try {
				// A file path, a file: URL or an http URL.
				document = XDocument.Load (feed);
			} catch (Exception e) {
				Tell ("updater:didAbortWithError:", Handle, new NSError (e.Message).Handle);
				return;
			}
			var items = new List<SUAppcastItem> ();
			foreach (var element in document.Root.Elements ("channel").Elements ("item")) {
				var item = new SUAppcastItem ();
				if (Dispatcher.Send (item.Handle, null, "initWithDictionary:failureReason:", ItemDictionary (element).Handle, IntPtr.Zero) != IntPtr.Zero)
					items.Add (item);
			}
			var appcast = new SUAppcast { Items = new NSArray { Handles = items.Select (i => i.Handle).ToArray () } };
			Tell ("updater:didFinishLoadingAppcast:", Handle, appcast.Handle);

			var best = Runtime.GetNSObject<SUAppcastItem> (Tell ("bestValidUpdateInAppcast:forUpdater:", appcast.Handle, Handle));
			var comparator = Tell ("versionComparatorForUpdater:", Handle);
			long Compare (string a, string b) => comparator == IntPtr.Zero ? CompareVersions (a, b)
				: (long) Dispatcher.Send (comparator, null, "compareVersion:toVersion:", new NSString (a).Handle, new NSString (b).Handle);
			if (best == null) {
				foreach (var item in items.Where (i => i.MacOsUpdate))
					if (best == null || Compare (best.VersionString, item.VersionString) < 0)
						best = item;
			}
			var hostVersion = Convert.ToString (AppContext.GetData ("CFBundleVersion"));
			if (best != null && Compare (hostVersion, best.VersionString) < 0)
				Tell ("updater:didFindValidUpdate:", Handle, best.Handle);
			else
				Tell ("updaterDidNotFindUpdate:", Handle);
		}

		// The standard comparator: dot-separated parts, numeric parts compared as numbers.
		static long CompareVersions (string a, string b)
		{
			var x = a.Split ('.');
			var y = b.Split ('.');
			for (int i = 0; i < Math.Max (x.Length, y.Length); i++) {
				string p = i < x.Length ? x [i] : "0", q = i < y.Length ? y [i] : "0";
				int order = long.TryParse (p, out var m) && long.TryParse (q, out var n) ? m.CompareTo (n) : string.CompareOrdinal (p, q);
				if (order != 0)
					return Math.Sign (order);
			}
			return 0;
		}

		static string Key (XElement scope, XName name)
		{
			var prefix = scope.GetPrefixOfNamespace (name.Namespace);
			return prefix == null ? name.LocalName : prefix + ":" + name.LocalName;
		}

		static NSDictionary Dictionary<T> (IEnumerable<T> source, Func<T, object> key, Func<T, object> value)
			=> NSDictionary.FromObjectsAndKeys (source.Select (value).ToArray (), source.Select (key).ToArray ());

		static NSDictionary Attributes (XElement element)
			=> Dictionary (element.Attributes ().Where (a => !a.IsNamespaceDeclaration), a => Key (element, a.Name), a => a.Value);

		// A key per child element; "enclosure" as its attributes; "sparkle:deltas" from each delta
		// enclosure's sparkle:deltaFrom to its url.
		static NSDictionary ItemDictionary (XElement item) => Dictionary (item.Elements (), e => Key (e, e.Name), e => Key (e, e.Name) switch {
			"enclosure" => Attributes (e),
			"sparkle:deltas" => Dictionary (e.Elements ("enclosure").Select (Attributes), d => d ["sparkle:deltaFrom"], d => d ["url"]),
			_ => e.Value,
		});
	}
}
