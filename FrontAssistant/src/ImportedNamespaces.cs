// Namespaces the code imports without using anything from them; each needs one type to exist.
namespace DataProvider { internal class NamespacePlaceholder { } }
namespace Dralevik { internal class NamespacePlaceholder { } }
namespace CommandMgr { internal class NamespacePlaceholder { } }
namespace FrontSDK { internal class NamespacePlaceholder { } }
