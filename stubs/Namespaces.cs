// Stand-in for the client platform: namespaces that src/ imports but takes nothing from.
namespace Zalsatix.GS.Public.Focus.Gui { internal class NamespaceMarker { } }
namespace Zalsatix.GS.Public.Focus.Data { internal class NamespaceMarker { } }
namespace Zalsatix.GS.Public.Focus.Common { internal class NamespaceMarker { } }
namespace Zalsatix.GS.Public.Focus.Define { internal class NamespaceMarker { } }
namespace Zalsatix.GS.Public.Biz.Control.Configuration { internal class NamespaceMarker { } }
namespace Zalsatix.GS.Public.Focus { internal class NamespaceMarker { } }
namespace Zalsatix.ZJGL_ZJ.JS.Control { internal class NamespaceMarker { } }
