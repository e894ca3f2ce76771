/*
 * Pulses an object's scale forever: scaleIn and scaleOut each start an iTween tween lasting speed
 * seconds, then schedule the other. With a base scale of 1 and scaleValue 1.2, the object swings
 * between 1 and 1.2.
 */
using UnityEngine;

public class scaleAnimation : MonoBehaviour {

	public float scaleValue;
	public float defaultScaleValueX;
	public float defaultScaleValueY;
    public float delayTime;
	public float speed=0.5f;
	void Start () 
	{
		// A zero default counts as unset and is replaced by the current local scale.
		if (defaultScaleValueX == 0)
        {
            defaultScaleValueX = transform.localScale.x;
        }
        if (defaultScaleValueY == 0)
        {
           defaultScaleValueY = transform.localScale.y;
        }
        // The first pulse waits delayTime seconds.
        Invoke ("scaleIn", delayTime);

	}
	private void scaleIn()
	{
		iTween.ScaleTo(this.gameObject, iTween.Hash("x", defaultScaleValueX*scaleValue,"y",defaultScaleValueY*scaleValue,"time",speed, "easetype", iTween.EaseType.linear));
		Invoke ("scaleOut", speed);
	}
	private void scaleOut()
	{
		iTween.ScaleTo(this.gameObject, iTween.Hash("x", defaultScaleValueX,"y",defaultScaleValueY,"time",speed, "easetype", iTween.EaseType.linear));
		Invoke("scaleIn",speed);

	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
