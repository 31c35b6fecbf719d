// Stand-in for the Windows network browse list, which this host does not have: it lists only
// this machine's own name. Both forms call it from a button that their designer hides.
using System;
using System.Collections.Generic;

namespace ListNetworkComputers
{
    public class NetworkBrowser
    {
        public List<string> getNetworkComputers()
        {
            return new List<string> { Environment.MachineName };
        }
    }
}
