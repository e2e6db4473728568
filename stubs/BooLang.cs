// Stand-in for Boo.Lang's runtime (UnityScript's support library), which no registry serves:
// only the one member the scripts call.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition(string left, string right)
        {
            return left + right;
        }
    }
}
