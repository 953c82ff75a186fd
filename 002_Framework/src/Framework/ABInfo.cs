/*
 * Holds one asset bundle's bookkeeping: name, md5, size, load flags, the loaded AssetBundle and
 * its state.
 */
using UnityEngine;
using UnityEngine.Networking;

namespace Framework
{
    public class ABInfo
    {
        internal string name = "";
        internal string md5 = "";
        internal uint size = 0;
        internal bool isLoadedAssets = false;
        internal bool isStream = false;
        internal AssetBundle bundle = null;
        internal EModelResourceState state;
    }
}
