// Namespaces that files of this part name in using lines but that hold no types.
namespace Calrinix.Data.Report
{
}

namespace Calrinix.Utils.String
{
}
