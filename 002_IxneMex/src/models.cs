// fendianIDget.cs names this namespace in a using line and uses nothing from it.
namespace IxneMex.models
{
    internal static class Models { }
}
