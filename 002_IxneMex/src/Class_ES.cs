// zhu.MenuSync.cs names these namespaces in using lines and uses nothing from them.
namespace IxneMex.Class_ES
{
    internal static class ClassES { }
}

namespace IxneMex.Class_ES.Tools
{
    internal static class Tools { }
}
