/*
 * Declares shared game enums for AI state, camera mode, billboard facing and target motion, plus
 * damage paired with its owner.
 */
using UnityEngine;

public enum AIState
{
	Idle,
	Patrol,
	Attacking,
	TurnPosition
}
public struct DamagePackage
{
#region Public Variables
	public int Damage;
	public GameObject Owner;
#endregion
}

public enum NavMode{
	Third,
	Cockpit,
	None,
}

public enum RenderBillBoardType{
	Normal,
	Horizontal,
	Vertical
	
}

public enum TargetBehavior{
	Static,
	Moving,
	Flying,
}
