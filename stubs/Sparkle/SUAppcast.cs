// Stand-in for the native SUAppcast class of Sparkle.framework: the items of a loaded feed, which
// the stand-in SUUpdater fills; nil after a plain init.
using Foundation;

namespace SparkleFramework {
	[Register ("SUAppcast", false)]
	class SUAppcast : NSObject {
		[Export ("items")] internal NSArray Items { get; set; }
	}
}
