/*
 * Runs whole update checks against feeds written to temporary files and records every delegate
 * callback in a Listener. Check wires a new Listener to a new SUUpdater and runs the check. The
 * asserts read the Listener right after CheckForUpdateInformation returns, so the tests rely on
 * every callback arriving before the call returns. The host version 1.5 decides whether the newest
 * item counts as an update.
 */
using System;
using System.IO;
using System.Linq;
using Foundation;
using Xunit;

namespace Sparkle.Tests {
	public class UpdaterTests {
		// An app's delegate; the test project's host version (CFBundleVersion) is 1.5.
		class Listener : NSObject, SUUpdaterDelegate, SUVersionComparison {
			/// <summary>
			/// Returned as the feed; here it is a plain file path.
			/// </summary>
			public string Feed;
			/// <summary>
			/// When this is true, the delegate returns itself as the comparator and its reversed
			/// CompareVersions decides the order. When it is false, the delegate returns null and
			/// the updater's own ordering applies.
			/// </summary>
			public bool InvertVersions;
			/// <summary>
			/// The fields from here to Error record the callbacks. Any field whose callback never
			/// comes stays null or false, and the tests assert on that.
			/// </summary>
			public SUAppcast Appcast;
			public SUAppcastItem Found;
			public bool NotFound;
			public NSError Error;

			public bool UpdaterMayCheckForUpdates (SUUpdater updater) => true;
			public string FeedURLStringForUpdater (SUUpdater updater) => Feed;
			public void UpdaterDidFinishLoadingAppcast (SUUpdater updater, SUAppcast appcast) => Appcast = appcast;
			public SUAppcastItem BestValidUpdateInAppcast (SUAppcast appcast, SUUpdater updater) => null;
			public SUVersionComparison VersionComparatorForUpdater (SUUpdater updater) => InvertVersions ? this : null;
			/// <summary>
			/// The comparison is reversed by comparing B to A. For A = 1.2 and B = 1.10, 1.10 is
			/// above 1.2, so the result is Descending and 1.2 ranks higher. new Version needs at
			/// least two parts, so a single number such as "200" would throw.
			/// </summary>
			public NSComparisonResult CompareVersions (string versionA, string versionB) => (NSComparisonResult) Math.Sign (new Version (versionB).CompareTo (new Version (versionA)));
			public void UpdaterDidFindValidUpdate (SUUpdater updater, SUAppcastItem item) => Found = item;
			public void UpdaterDidNotFindUpdate (SUUpdater update) => NotFound = true;
			public void UpdaterDidAbortWithError (SUUpdater updater, NSError error) => Error = error;
			public NSArray<NSDictionary> FeedParametersForUpdater (SUUpdater updater, bool sendingSystemProfile) => null;
			public string PathToRelaunchForUpdater (SUUpdater updater) => null;
			public void UpdaterDidCancelInstallUpdateOnQuit (SUUpdater updater, SUAppcastItem item) { }
			public void UpdaterDidRelaunchApplication (SUUpdater updater) { }
			public void UpdaterDidShowModalAlert (SUUpdater updater) { }
			public bool UpdaterShouldPostponeRelaunchForUpdate (SUUpdater updater, SUAppcastItem update, NSInvocation invocation) => false;
			public bool UpdaterShouldPromptForPermissionToCheckForUpdates (SUUpdater updater) => false;
			public bool UpdaterShouldRelaunchApplication (SUUpdater updater) => false;
			public void UpdaterWillInstallUpdate (SUUpdater updater, SUAppcastItem item) { }
			public void UpdaterWillInstallUpdateOnQuit (SUUpdater updater, SUAppcastItem item, NSInvocation invocation) { }
			public void UpdaterWillRelaunchApplication (SUUpdater updater) { }
			public void UpdaterWillShowModalAlert (SUUpdater updater) { }
		}

		/// <summary>
		/// The sparkle: prefix only parses because the root element that Feed writes declares that
		/// namespace.
		/// </summary>
		static string Item (string version, string os = "macos")
			=> $"<item><title>Version {version}</title><enclosure url=\"https://example.com/{version}.zip\" sparkle:version=\"{version}\" sparkle:os=\"{os}\" length=\"10\"/></item>";

		static string Feed (params string [] items)
		{
			// GetTempFileName creates an empty file and returns its path, which is then
			// overwritten with the feed.
			var path = Path.GetTempFileName ();
			File.WriteAllText (path, $"<rss xmlns:sparkle=\"http://www.andymatuschak.org/xml-namespaces/sparkle\"><channel>{string.Concat (items)}</channel></rss>");
			return path;
		}

		static Listener Check (string feed, bool invertVersions = false)
		{
			var listener = new Listener { Feed = feed, InvertVersions = invertVersions };
			var updater = new SUUpdater ();
			updater.Delegate = listener;
			// Same checks that the getter returns the listener object itself, not a new wrapper.
			Assert.Same (listener, updater.Delegate);
			updater.CheckForUpdateInformation ();
			return listener;
		}

		// 1.10 is newer than 1.2 part by part; the Windows item and the item with no version are not picked.
		static readonly string [] items = { Item ("1.2"), Item ("1.10"), Item ("9.0", "windows"), "<item><title>No version</title><link>https://example.com</link></item>" };

		/// <summary>
		/// Item 1.10 must win over 1.2 because parts are compared as numbers (10 &gt; 2), whereas
		/// comparing the strings ordinally would put "1.10" below "1.2". 1.10 is also above host
		/// 1.5.
		/// </summary>
		[Fact]
		public void CheckingAFeedReportsItsValidItemsThenTheNewest ()
		{
			var listener = Check (Feed (items));

			// The item with no sparkle:version is rejected and left out of the list. The Windows
			// item is listed but not chosen.
			Assert.Equal (new [] { "1.2", "1.10", "9.0" }, listener.Appcast.Items.Select (i => i.VersionString));
			Assert.Equal ("Version 1.10", listener.Found.Title);
			Assert.False (listener.NotFound);
		}

		[Fact]
		public void HostAtOrAboveEveryItemFindsNoUpdate ()
		{
			// The newest item, 1.5, equals the host version and is not above it, so no update is
			// reported.
			var listener = Check (Feed (Item ("1.2"), Item ("1.5")));

			Assert.True (listener.NotFound);
			Assert.Null (listener.Found);
		}

		[Fact]
		public void MissingFeedAbortsWithTheReason ()
		{
			// The feed fails to load, so the check aborts with a message that names the file. It
			// stops before any appcast is reported, which is why Appcast stays null.
			var listener = Check ("/nonexistent/appcast.xml");

			Assert.Contains ("appcast.xml", listener.Error.LocalizedDescription);
			Assert.Null (listener.Appcast);
		}

		[Fact]
		public void ComparatorFromTheDelegateDecidesTheUpdate ()
		{
			// With the reversed order, 1.2 ranks highest. It also counts as newer than host 1.5,
			// because new Version("1.2").CompareTo(1.5) gives -1 (Ascending), so 1.2 is reported
			// as found.
			var listener = Check (Feed (items), invertVersions: true);

			Assert.Equal ("1.2", listener.Found.VersionString);
		}
	}
}
