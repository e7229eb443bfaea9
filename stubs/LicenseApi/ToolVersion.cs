// Stand-in for the maker's licensing library, which is not available here: only the member that
// this program uses.
namespace LicenseApi
{
    /// <summary>
    /// The edition that a window is opened for.
    /// </summary>
    public enum ToolVersion
    {
        Demo
    }
}
