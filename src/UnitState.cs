/*
 * Holds a unit's current UNITSTATE, which SetState simply overwrites.
 */
using UnityEngine;

public class UnitState : MonoBehaviour {
	public UNITSTATE currentState;

	public void SetState(UNITSTATE state)
	{
		currentState = state;
	}

}
