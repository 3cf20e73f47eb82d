// Stand-in for parts of the maker's Core library whose namespaces the program imports without
// using a type from them yet.
namespace AlveNix.Mellalio.Core.Http
{
    internal static class Namespace
    {
    }
}

namespace AlveNix.Mellalio.Core.Settings
{
    internal static class Namespace
    {
    }
}

namespace AlveNix.Mellalio.Core.Windows
{
    internal static class Namespace
    {
    }
}

namespace AlveNix.Mellalio.Core.DomainModel
{
    internal static class Namespace
    {
    }
}
