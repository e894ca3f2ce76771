using UnityEngine;

public class rayrotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		// The turn is a fixed step per frame, so the spin speed follows the frame rate.
		transform.Rotate(0,0,-0.2f);


	}
}
