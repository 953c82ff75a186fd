using UnityEngine;

namespace Common.Logic
{
}
