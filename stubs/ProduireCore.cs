// Stand-in for the script runtime, which can't be had here.
namespace Produire{
    public class ScriptEngine{
    }
}
