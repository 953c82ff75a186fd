/*
 * Table ids for the BJL game. The base is 100000, and the six numbered tables follow it one apart,
 * up to 100006.
 */
using UnityEngine;

namespace Common.Logic
{
    public enum BJLTableId
    {
        BJLGame_Table = 100000,
        BJLGame_Table_One = 100001,
        BJLGame_Table_Two = 100002,
        BJLGame_Table_Three = 100003,
        BJLGame_Table_Four = 100004,
        BJLGame_Table_Five = 100005,
        BJLGame_Table_Six = 100006,
    }
}
