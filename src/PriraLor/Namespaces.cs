// The namespaces that using lines of the first commit name and that hold nothing the program uses.
namespace PriraLor.Properties { internal static class PropertiesNamespace { } }
namespace System.SysDriver { internal static class SysDriverNamespace { } }
namespace System.NMEAParser { internal static class NMEAParserNamespace { } }
namespace JalvemexLibrary { internal static class JalvemexLibraryNamespace { } }
