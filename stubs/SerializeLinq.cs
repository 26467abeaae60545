// Stand-in for the NuGet package Serialize.Linq, which NuGet does not serve here.
// The service contract only names the type of a serialized filter expression; no member of it is used.
using System.Runtime.Serialization;

namespace Serialize.Linq.Nodes
{
    [DataContract]
    public abstract class ExpressionNode
    {
    }
}
