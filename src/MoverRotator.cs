/*
 * Spins the object about a chosen local axis and, if it is movable, swings it back and forth
 * between its start position and endPos on a sine curve.
 */
using UnityEngine;

public class MoverRotator : MonoBehaviour {
	public enum rotDirection{ Forward, Left, Right, Up}
	public bool isRotate, isMovable;
	public float rotateSpeed,moveSpeed;
	public Transform endPos;
	float startTime;
	Vector3 startPos;
	public float maxDistance;
	float chickenScale;
	public rotDirection RotationDir;
	void Start () {
		startPos = transform.position;
		chickenScale = transform.GetChild (0).transform.localScale.z;
	}
	

	void Update () {
		if (isRotate) {
			if (RotationDir == rotDirection.Forward)
				transform.Rotate (Vector3.forward * Time.deltaTime * 10 * rotateSpeed);
			else if (RotationDir == rotDirection.Left)
				transform.Rotate (Vector3.left * Time.deltaTime * 10 * rotateSpeed);
			else if (RotationDir == rotDirection.Right)
				transform.Rotate (Vector3.right * Time.deltaTime * 10 * rotateSpeed);
			else if (RotationDir == rotDirection.Up)
				transform.Rotate (Vector3.up * Time.deltaTime * 10 * rotateSpeed);
		}
		if (isMovable) {
			startTime+=Time.deltaTime*2;
			// The factor starts at 1, so the object begins at endPos. Time grows by 2 each second,
			// which gives a round trip every pi/moveSpeed seconds, about 3.14 s at moveSpeed 1.
			transform.position = Vector3.Lerp(startPos,endPos.position,((Mathf.Sin(startTime*moveSpeed+(Mathf.PI/2))+1f)/2f));
			if(Vector3.Distance(transform.position,endPos.position)>maxDistance) {
			}
			if (Vector3.Distance (transform.position, endPos.position) < 1) {
			}
		}
	}
	
}
