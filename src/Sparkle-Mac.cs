using System.Runtime.Versioning;

using CoreAnimation;
using CoreFoundation;
using CoreGraphics;
using CoreImage;
using CoreLocation;
using CoreMedia;
using CoreText;
using Foundation;
using ObjCRuntime;

namespace Sparkle {
	// @protocol SUUpdaterDelegate
	[BaseType (typeof(NSObject))]
	[ModelAttribute]
	[Protocol]
	public interface SUUpdaterDelegate {
		// -(BOOL)updaterMayCheckForUpdates:(SUUpdater * _Nonnull)updater;
		[BindingImpl (BindingImplOptions.Optimizable)]
		[Export ("updaterMayCheckForUpdates:")]
		bool UpdaterMayCheckForUpdates (SUUpdater updater);

		// -(NSArray * _Nonnull)feedParametersForUpdater:(SUUpdater * _Nonnull)updater sendingSystemProfile:(BOOL)sendingSystemProfile;
		[BindingImpl (BindingImplOptions.Optimizable)]
		[return: NullAllowed]
		[Export ("feedParametersForUpdater:sendingSystemProfile:")]
		NSArray<NSDictionary> FeedParametersForUpdater (SUUpdater updater, bool sendingSystemProfile);

		// -(NSString * _Null_unspecified)feedURLStringForUpdater:(SUUpdater * _Nonnull)updater;
		[NullAllowed]
		[BindingImpl (BindingImplOptions.Optimizable)]
		[Export ("feedURLStringForUpdater:")]
		string FeedURLStringForUpdater (SUUpdater updater);

		// -(NSString * _Null_unspecified)pathToRelaunchForUpdater:(SUUpdater * _Nonnull)updater;
		[NullAllowed]
		[BindingImpl (BindingImplOptions.Optimizable)]
		[Export ("pathToRelaunchForUpdater:")]
		string PathToRelaunchForUpdater (SUUpdater updater);

		// -(void)updater:(SUUpdater * _Nonnull)updater didAbortWithError:(NSError * _Nonnull)error;
		[BindingImpl (BindingImplOptions.Optimizable)]
		[Export ("updater:didAbortWithError:")]
		void UpdaterDidAbortWithError (SUUpdater updater, NSError error);

		// -(void)updater:(SUUpdater * _Nonnull)updater didCancelInstallUpdateOnQuit:(SUAppcastItem * _Nonnull)item;
		[BindingImpl (BindingImplOptions.Optimizable)]
		[Export ("updater:didCancelInstallUpdateOnQuit:")]
		void UpdaterDidCancelInstallUpdateOnQuit (SUUpdater updater, SUAppcastItem item);

		// -(void)updater:(SUUpdater * _Nonnull)updater didFindValidUpdate:(SUAppcastItem * _Nonnull)item;
		[BindingImpl (BindingImplOptions.Optimizable)]
		[Export ("updater:didFindValidUpdate:")]
		void UpdaterDidFindValidUpdate (SUUpdater updater, SUAppcastItem item);

		// -(void)updater:(SUUpdater * _Nonnull)updater didFinishLoadingAppcast:(SUAppcast * _Nonnull)appcast;
		[BindingImpl (BindingImplOptions.Optimizable)]
		[Export ("updater:didFinishLoadingAppcast:")]
		void UpdaterDidFinishLoadingAppcast (SUUpdater updater, SUAppcast appcast);

		// -(void)updaterDidNotFindUpdate:(SUUpdater * _Nonnull)update;
		[BindingImpl (BindingImplOptions.Optimizable)]
		[Export ("updaterDidNotFindUpdate:")]
		void UpdaterDidNotFindUpdate (SUUpdater update);

		// -(void)updaterDidRelaunchApplication:(SUUpdater * _Nonnull)updater;
		[BindingImpl (BindingImplOptions.Optimizable)]
		[Export ("updaterDidRelaunchApplication:")]
		void UpdaterDidRelaunchApplication (SUUpdater updater);

		// -(void)updaterDidShowModalAlert:(SUUpdater * _Nonnull)updater;
		[BindingImpl (BindingImplOptions.Optimizable)]
		[Export ("updaterDidShowModalAlert:")]
		void UpdaterDidShowModalAlert (SUUpdater updater);

		// -(BOOL)updater:(SUUpdater * _Nonnull)updater shouldPostponeRelaunchForUpdate:(SUAppcastItem * _Nonnull)update untilInvoking:(NSInvocation * _Nonnull)invocation;
		[BindingImpl (BindingImplOptions.Optimizable)]
		[Export ("updater:shouldPostponeRelaunchForUpdate:untilInvoking:")]
		bool UpdaterShouldPostponeRelaunchForUpdate (SUUpdater updater, SUAppcastItem update, NSInvocation invocation);

		// -(BOOL)updaterShouldPromptForPermissionToCheckForUpdates:(SUUpdater * _Nonnull)updater;
		[BindingImpl (BindingImplOptions.Optimizable)]
		[Export ("updaterShouldPromptForPermissionToCheckForUpdates:")]
		bool UpdaterShouldPromptForPermissionToCheckForUpdates (SUUpdater updater);

		// -(BOOL)updaterShouldRelaunchApplication:(SUUpdater * _Nonnull)updater;
		[BindingImpl (BindingImplOptions.Optimizable)]
		[Export ("updaterShouldRelaunchApplication:")]
		bool UpdaterShouldRelaunchApplication (SUUpdater updater);

		// -(void)updater:(SUUpdater * _Nonnull)updater willInstallUpdate:(SUAppcastItem * _Nonnull)item;
		[BindingImpl (BindingImplOptions.Optimizable)]
		[Export ("updater:willInstallUpdate:")]
		void UpdaterWillInstallUpdate (SUUpdater updater, SUAppcastItem item);

		// -(void)updater:(SUUpdater * _Nonnull)updater willInstallUpdateOnQuit:(SUAppcastItem * _Nonnull)item immediateInstallationInvocation:(NSInvocation * _Nonnull)invocation;
		[BindingImpl (BindingImplOptions.Optimizable)]
		[Export ("updater:willInstallUpdateOnQuit:immediateInstallationInvocation:")]
		void UpdaterWillInstallUpdateOnQuit (SUUpdater updater, SUAppcastItem item, NSInvocation invocation);

		// -(void)updaterWillRelaunchApplication:(SUUpdater * _Nonnull)updater;
		[BindingImpl (BindingImplOptions.Optimizable)]
		[Export ("updaterWillRelaunchApplication:")]
		void UpdaterWillRelaunchApplication (SUUpdater updater);

		// -(void)updaterWillShowModalAlert:(SUUpdater * _Nonnull)updater;
		[BindingImpl (BindingImplOptions.Optimizable)]
		[Export ("updaterWillShowModalAlert:")]
		void UpdaterWillShowModalAlert (SUUpdater updater);

		// -(id<SUVersionComparison> _Nullable)versionComparatorForUpdater:(SUUpdater * _Nonnull)updater;
		[NullAllowed]
		[BindingImpl (BindingImplOptions.Optimizable)]
		[Export ("versionComparatorForUpdater:")]
		SUVersionComparison VersionComparatorForUpdater (SUUpdater updater);

		// -(SUAppcastItem * _Nullable)bestValidUpdateInAppcast:(SUAppcast * _Nonnull)appcast forUpdater:(SUUpdater * _Nonnull)updater;
		[BindingImpl (BindingImplOptions.Optimizable)]
		[NullAllowed]
		[Export ("bestValidUpdateInAppcast:forUpdater:")]
		SUAppcastItem BestValidUpdateInAppcast (SUAppcast appcast, SUUpdater updater);
	}

	// @protocol SUVersionComparison
	[BaseType (typeof(NSObject))]
	[ModelAttribute]
	[Protocol]
	public interface SUVersionComparison {
		// -(NSComparisonResult)compareVersion:(NSString * _Nonnull)versionA toVersion:(NSString * _Nonnull)versionB;
		[BindingImpl (BindingImplOptions.Optimizable)]
		[Export ("compareVersion:toVersion:")]
		NSComparisonResult CompareVersions (string versionA, string versionB);
	}
}
