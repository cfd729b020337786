// Stand-in for Fabric's Answers analytics (service not available here).
namespace Fabric.Answers
{
    /// <summary>
    /// Custom analytics events; the game imports the namespace and sends none.
    /// </summary>
    public static class Answers
    {
    }
}
