// Stand-in: the empty namespaces that the ported files still name in their usings.
// The phone build had these (J2ME runtime, vendor and framework packages); no type here comes from them.
namespace Nimbus { }
namespace org.teldemex { }
namespace com.galbetra.rennezocantina { }
namespace com.nokia.mid.impl.isa.io { }
namespace com.nokia.mid.impl.isa.util { }
namespace com.nokia.mid.iap { }
namespace com.garnovia.MicroEditionHelper { }
namespace BattleHop { }
namespace java.lang { }
namespace java.io { }
namespace java.util { }
namespace Microsoft.Phone.Info { }
