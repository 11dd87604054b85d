// A stand-in for Boo.Lang: src/ only imports the namespace Boo.Lang.Runtime, so it holds nothing but this placeholder.
namespace Boo.Lang.Runtime
{
    internal class Placeholder
    {
    }
}
