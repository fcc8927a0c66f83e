using UnityEngine;

[System.Serializable]
public class particleGrowOverTime : MonoBehaviour {

	/// <summary>
	/// Added every frame, so negative values shrink the object through zero into a flipped scale.
	/// </summary>
	public Vector3 growth; //How much do you want to grow per second on each axis?

	public virtual void Update () {
		// Scaled by delta time so growth is per second, not per frame.
		transform.localScale = transform.localScale + (growth * Time.deltaTime);
	}


	public virtual void Main () {
	
	}
}
