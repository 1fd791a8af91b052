// Stand-in for Spring.NET's application context (Spring.Core is not served here): only what
// EntryPoint calls. GetContext() returns the process's one root context.
namespace Spring.Context
{
    public interface IApplicationContext
    {
    }
}

namespace Spring.Context.Support
{
    public static class ContextRegistry
    {
        private static readonly IApplicationContext s_root = new RootContext();

        public static IApplicationContext GetContext() { return s_root; }

        private class RootContext : IApplicationContext
        {
        }
    }
}
