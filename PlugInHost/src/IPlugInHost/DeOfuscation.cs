using System.Collections.Generic;
using System.IO;

namespace PlugInHost.IPlugInHost
{
    public delegate IEnumerable<KeyValuePair<string, Stream>> DeOfuscation(string[] files);
}
