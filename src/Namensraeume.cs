// Namensräume, die Dateien dieser Bibliothek importieren, ohne einen Typ daraus zu nutzen.
// Sie gehören zu anderen Teilen des ElvoNex-Programms; hier sind sie leer erklärt, damit die usings aufgelöst werden.
namespace BP.WCF.Tx { }
namespace BP.Datenzugriff { }
namespace ElvoNexGlobal { }
namespace ElvoNex.GlobaleDefinitionen.Basis.Backend { }
namespace ElvoNex.GlobaleDefinitionen.Basis.Backend.Helper { }
namespace ElvoNex.GlobaleDefinitionen.Basis.Backend.Helper.ReportPfade { }
namespace ElvoNex.GlobaleDefinitionen.Basis.Backend.Tombola { }
namespace ElvoNex.GlobaleDefinitionen.Stammdaten.Backend { }
namespace ElvoNex.GlobaleDefinitionen.Stammdaten.Backend.Helper { }
namespace ElvoNex.GlobaleDefinitionen.Artikelverwaltung.Backend { }
namespace ElvoNex.GlobaleDefinitionen.Artikelverwaltung.Backend.Helper { }
namespace GlobaleDefinitionen.Backend { }
namespace ElvoNex.Datentransfer.Interfaces { }
