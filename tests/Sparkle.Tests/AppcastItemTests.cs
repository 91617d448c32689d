/*
 * Tests SUAppcastItem built from NSDictionary values shaped like a parsed feed item. A full
 * dictionary must read back every property. A rejected dictionary must give a zero handle and a
 * reason that names what is missing. A null dictionary must throw for both constructors. A
 * subclass declared in this assembly must still read its properties.
 */
using System;
using Foundation;
using Xunit;

namespace Sparkle.Tests {
	public class AppcastItemTests {
		/// <summary>
		/// The arguments alternate key, value. An odd count drops the last element through integer
		/// division, so 5 arguments give 5 / 2 = 2 pairs.
		/// </summary>
		static NSDictionary Dictionary (params object [] keysAndValues)
		{
			var keys = new object [keysAndValues.Length / 2];
			var values = new object [keys.Length];
			for (int i = 0; i < keys.Length; i++) {
				keys [i] = keysAndValues [2 * i];
				values [i] = keysAndValues [2 * i + 1];
			}
			// FromObjectsAndKeys takes the values first and the keys second.
			return NSDictionary.FromObjectsAndKeys (values, keys);
		}

		/// <summary>
		/// A length of 5000000000 is above uint.MaxValue (4294967295), so reading it back checks
		/// that ContentLength keeps all 64 bits.
		/// </summary>
		static NSDictionary Enclosure (string version) => Dictionary ("url", "https://example.com/app.zip", "length", "5000000000", "sparkle:version", version);

		[Fact]
		public void ItemFromFullDictionaryReadsBackEveryField ()
		{
			// sparkle:criticalUpdate has an empty value, yet the item is expected to be critical,
			// so the key's presence alone counts.
			var dict = Dictionary (
				"title", "Version 2.0",
				"description", "Fixes",
				"pubDate", "Sat, 01 Aug 2026 10:00:00 +0000",
				"link", "https://example.com/info",
				"sparkle:releaseNotesLink", "https://example.com/notes",
				"sparkle:minimumSystemVersion", "10.9",
				"sparkle:maximumSystemVersion", "14.0",
				"sparkle:criticalUpdate", "",
				"enclosure", Dictionary ("url", "https://example.com/app.zip", "length", "5000000000", "sparkle:version", "200",
					"sparkle:shortVersionString", "2.0", "sparkle:dsaSignature", "MC0C", "sparkle:os", "macOS", "sparkle:deltaFrom", "100"),
				"sparkle:deltas", Dictionary ("100", "https://example.com/100-200.delta"));

			// On success the out reason stays null.
			var item = new SUAppcastItem (dict, out var reason);

			Assert.Null (reason);
			Assert.Equal ("Version 2.0", item.Title);
			Assert.Equal ("Fixes", item.ItemDescription);
			Assert.Equal ("Sat, 01 Aug 2026 10:00:00 +0000", item.DateString);
			Assert.Equal ("https://example.com/info", item.InfoURL.AbsoluteString);
			Assert.Equal ("https://example.com/notes", item.ReleaseNotesURL.AbsoluteString);
			Assert.Equal ("10.9", item.MinimumSystemVersion);
			Assert.Equal ("14.0", item.MaximumSystemVersion);
			Assert.True (item.IsCriticalUpdate);
			Assert.Equal ("https://example.com/app.zip", item.FileURL.AbsoluteString);
			Assert.Equal (5000000000UL, item.ContentLength);
			Assert.Equal ("MC0C", item.DSASignature);
			Assert.Equal ("macOS", item.OSString);
			// The os value "macOS" in mixed case is expected to count as a macOS update.
			Assert.True (item.IsMacOSUpdate);
			Assert.Equal ("200", item.VersionString);
			Assert.Equal ("2.0", item.DisplayVersionString);
			Assert.True (item.IsDeltaUpdate);
			// The item has an enclosure URL, so it is not information-only even though it also has
			// a link.
			Assert.False (item.IsInformationOnlyUpdate);
			// The deltas map the version a delta applies from to that delta's URL.
			Assert.Equal (1u, item.DeltaUpdates.Count);
			Assert.Equal ("https://example.com/100-200.delta", item.DeltaUpdates ["100"].ToString ());
			// Same requires the very dictionary instance that was passed in, not a copy.
			Assert.Same (dict, item.PropertiesDictionary);
		}

		[Fact]
		public void RejectedItemsReportWhatIsMissing ()
		{
			// Having a version does not help here: with neither an enclosure nor a link, the item
			// is rejected and its Handle is zero.
			var noEnclosureNorLink = new SUAppcastItem (Dictionary ("title", "Version 2.0", "sparkle:version", "200"), out var reason);
			Assert.Equal (IntPtr.Zero, noEnclosureNorLink.Handle);
			Assert.Equal ("Feed item lacks an enclosure and a link.", reason);

			// The enclosure has a URL but no version, so the version check is the one that rejects
			// the item.
			new SUAppcastItem (Dictionary ("enclosure", Dictionary ("url", "https://example.com/app.zip")), out reason);
			Assert.Equal ("Feed item lacks a sparkle:version.", reason);
		}

		[Fact]
		public void NullDictionaryThrowsForBothConstructors ()
		{
			// Both constructors must name the parameter "dict".
			Assert.Equal ("dict", Assert.Throws<ArgumentNullException> (() => new SUAppcastItem (null)).ParamName);
			Assert.Equal ("dict", Assert.Throws<ArgumentNullException> (() => new SUAppcastItem (null, out _)).ParamName);
		}

		/// <summary>
		/// A subclass declared outside the binding's assembly, which exposes IsDirectBinding for
		/// the test below.
		/// </summary>
		class AppItem : SUAppcastItem {
			public AppItem (NSDictionary dict) : base (dict) { }

			public bool Direct => IsDirectBinding;
		}

		[Fact]
		public void SubclassFromAnotherAssemblyReadsThroughSuper ()
		{
			// The item has no link, but the enclosure supplies both the URL and the version, so
			// the item is accepted.
			var item = new AppItem (Dictionary ("title", "Version 2.0", "enclosure", Enclosure ("200")));

			// IsDirectBinding is false for this subclass, so the binding takes its non-direct
			// path, and the asserts check that reads still return the values.
			Assert.False (item.Direct);
			Assert.Equal ("Version 2.0", item.Title);
			Assert.Equal ("200", item.VersionString);
			Assert.Equal (5000000000UL, item.ContentLength);
			Assert.True (item.IsMacOSUpdate);
			Assert.Equal ("https://example.com/app.zip", item.FileURL.AbsoluteString);
		}
	}
}
