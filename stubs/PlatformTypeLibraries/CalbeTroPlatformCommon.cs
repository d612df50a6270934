// Stand-in for the platform's CalbeTro.Platform.Common library: only the types the parts name.
using System.Collections.Generic;

namespace CalbeTro.Platform.Common
{
    public class Attribute
    {
    }

    public class Attributes : List<Attribute>
    {
    }
}
