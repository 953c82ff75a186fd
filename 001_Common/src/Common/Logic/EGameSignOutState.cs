/*
 * Three sign-out phases, numbered 0 to 2, with RunningState as the default.
 */
using UnityEngine;

namespace Common.Logic
{
	public enum EGameSignOutState
	{
		eGameSignOutState_RunningState ,
		eGameSignOutState_WaitForExitState,
		eGameSignOutState_ExitState
	}
}
