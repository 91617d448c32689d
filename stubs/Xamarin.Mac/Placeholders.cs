// Stand-ins for the platform namespaces that the binding's files name in `using` directives and
// use nothing from, so that those directives compile as they are.
namespace CoreGraphics { class Placeholder { } }
namespace CoreImage { class Placeholder { } }
namespace AVFoundation { class Placeholder { } }
namespace CoreMedia { class Placeholder { } }
namespace CoreVideo { class Placeholder { } }
namespace AppKit { class Placeholder { } }
namespace Security { class Placeholder { } }
namespace SceneKit { class Placeholder { } }
namespace CoreAnimation { class Placeholder { } }
namespace CoreLocation { class Placeholder { } }
namespace CoreText { class Placeholder { } }
