// Stand-in for the AForge camera library (a device): zhu only names these namespaces; no type of them is used.
namespace AForge.Video
{
    internal static class VideoPlaceholder { }
}

namespace AForge.Video.DirectShow
{
    internal static class DirectShowPlaceholder { }
}
