// Stand-in for ExitGames.Client.Photon.Hashtable (Photon's property table).
using System.Collections.Generic;

namespace ExitGames.Client.Photon
{
    public class Hashtable : Dictionary<object, object>
    {
        // A missing key reads as null, as Photon's table does.
        public new object this[object key]
        {
            get { object value; return TryGetValue(key, out value) ? value : null; }
            set { base[key] = value; }
        }
    }
}
