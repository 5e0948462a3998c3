// Stand-in: src/MainWindow.PropertiesLog.cs names these two namespaces in using directives, but
// no registry serves their packages and no member of either is used. They are declared empty so
// those lines compile.
namespace NReco.PdfGenerator
{
}

namespace SautinSoft.PdfVision
{
}
