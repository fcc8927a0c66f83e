using UnityEngine;

[System.Serializable]
public class particleMoveOverTime : MonoBehaviour {

	public Vector3 movement; //Which direction do you want to move in?
	public bool local; //Do you want this to use local or global position?

	/// <summary>
	/// Local movement is in the parent's space, so the parent's rotation and scale bend its
	/// direction and speed.
	/// </summary>
	public particleMoveOverTime () {
		local = true;
	}

	public virtual void Update () {
		//Move assigned particle direction at a speed of X assigned in the editor.
		if (local) {
			transform.localPosition = transform.localPosition + (movement * Time.deltaTime);
		}
		else {
			transform.position = transform.position + (movement * Time.deltaTime);
		}
	}


	public virtual void Main () {
	}
}
