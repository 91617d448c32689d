// Checks the feed given as the argument for an update to this app (version 1.0) and prints what
// the updater's delegate hears.
using System;
using Foundation;

namespace CheckForUpdates {
	using Sparkle;

	/// <summary>
	/// Program is both the updater's delegate and its version comparator, so the callbacks and the
	/// comparisons reach the object that holds the feed.
	/// </summary>
	class Program : NSObject, SUUpdaterDelegate, SUVersionComparison {
		readonly string feed;

		Program (string feed) { this.feed = feed; }

		static void Main (string [] args)
		{
			// The feed is required as the first argument; with no argument, args [0] throws
			// IndexOutOfRangeException before any check starts.
			var app = new Program (args [0]);
			var updater = new SUUpdater ();
			// This is set before the check, because this object supplies the feed through
			// FeedURLStringForUpdater.
			updater.Delegate = app;
			// The program learns the outcome only through the delegate methods below, which print
			// it.
			updater.CheckForUpdateInformation ();
		}

		public bool UpdaterMayCheckForUpdates (SUUpdater updater) => true;

		public string FeedURLStringForUpdater (SUUpdater updater) => feed;

		/// <summary>
		/// FileURL is null for an item that has no enclosure URL, and the ?. then leaves that field
		/// empty. For example, title "Version 2.0", version 200, display 2.0 and 5000000000 bytes
		/// print as "Version 2.0: version 200 (2.0), &lt;url&gt;, 5000000000 bytes".
		/// </summary>
		public void UpdaterDidFinishLoadingAppcast (SUUpdater updater, SUAppcast appcast)
		{
			foreach (var item in appcast.Items)
				Console.WriteLine ($"{item.Title}: version {item.VersionString} ({item.DisplayVersionString}), {item.FileURL?.AbsoluteString}, {item.ContentLength} bytes");
		}

		/// <summary>
		/// Returning null asks Sparkle to pick the best item itself, with the comparator below.
		/// </summary>
		public SUAppcastItem BestValidUpdateInAppcast (SUAppcast appcast, SUUpdater updater) => null;

		/// <summary>
		/// Returning this makes CompareVersions decide the order. Version.Parse needs two to four
		/// numeric parts, so a feed version such as "200" throws there.
		/// </summary>
		public SUVersionComparison VersionComparatorForUpdater (SUUpdater updater) => this;

		// This app's own version order.
		public NSComparisonResult CompareVersions (string versionA, string versionB)
			=> (NSComparisonResult) Math.Sign (Version.Parse (versionA).CompareTo (Version.Parse (versionB)));

		public void UpdaterDidFindValidUpdate (SUUpdater updater, SUAppcastItem item)
			=> Console.WriteLine ($"Update found: {item.Title} ({item.DisplayVersionString})");

		public void UpdaterDidNotFindUpdate (SUUpdater update) => Console.WriteLine ("No update found.");

		/// <summary>
		/// This is sent, for example, when the feed cannot be loaded.
		/// </summary>
		public void UpdaterDidAbortWithError (SUUpdater updater, NSError error) => Console.WriteLine ($"Check aborted: {error.LocalizedDescription}");

		// Sent while downloading, installing and relaunching, which a check does not do.
		public NSArray<NSDictionary> FeedParametersForUpdater (SUUpdater updater, bool sendingSystemProfile) => null;
		public string PathToRelaunchForUpdater (SUUpdater updater) => null;
		public void UpdaterDidCancelInstallUpdateOnQuit (SUUpdater updater, SUAppcastItem item) { }
		public void UpdaterDidRelaunchApplication (SUUpdater updater) { }
		public void UpdaterDidShowModalAlert (SUUpdater updater) { }
		public bool UpdaterShouldPostponeRelaunchForUpdate (SUUpdater updater, SUAppcastItem update, NSInvocation invocation) => false;
		public bool UpdaterShouldPromptForPermissionToCheckForUpdates (SUUpdater updater) => false;
		public bool UpdaterShouldRelaunchApplication (SUUpdater updater) => true;
		public void UpdaterWillInstallUpdate (SUUpdater updater, SUAppcastItem item) { }
		public void UpdaterWillInstallUpdateOnQuit (SUUpdater updater, SUAppcastItem item, NSInvocation invocation) { }
		public void UpdaterWillRelaunchApplication (SUUpdater updater) { }
		public void UpdaterWillShowModalAlert (SUUpdater updater) { }
	}
}
