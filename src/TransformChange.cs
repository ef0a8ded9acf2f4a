/*
 * Waits 3 seconds, then uses iTween to move and rotate the object to EndPosition over 5 seconds. A
 * second coroutine then hands control to the touch scripts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TransformChange : MonoBehaviour {
    public Transform EndPosition;
    private float CostTime = 5f;

    // Use this for initialization
    void Start () {
        StartCoroutine(CameraMove());
        StartCoroutine(Show());
    }

    private IEnumerator CameraMove() {
        yield return new WaitForSeconds(3);
        iTween.MoveTo(gameObject, EndPosition.position, CostTime);
        iTween.RotateTo(gameObject, EndPosition.rotation.eulerAngles, CostTime);
    }

    private IEnumerator Show() {
        // Both coroutines start together, so 8.5 s is half a second after the tween ends at 3 + 5
        // = 8 s. Enabling CameraRotate runs its OnEnable, which snaps the position to its
        // reference object.
        yield return new WaitForSeconds(8.5f);
        this.GetComponent<FingerControl>().enabled = true;
        this.GetComponent<CameraRotate>().enabled = true;
    }

	// Update is called once per frame
	void Update () {
	
	}
}
