// Stand-in for Vexe.Runtime.Extensions (VFW framework's extension methods): MapForm and MenuFormUI import the
// namespace but call none of its methods, so it holds one empty class only to exist.
namespace Vexe.Runtime.Extensions
{
    public static class ComponentExtensions
    {
    }
}
