/*
 * Keeps the camera framing two targets: each frame it turns toward their midpoint and eases to a
 * point 10 units to one side of it. Update picks that side from the pointers' previous positions.
 * LateUpdate then snaps the pointers onto the targets and moves the camera, so the side choice
 * runs one frame behind.
 */
using UnityEngine;

public class BattleCamera : MonoBehaviour
{
	void Update()
	{
		firstCamPointer.transform.LookAt(secondCamPointer);
		secondCamPointer.transform.LookAt(firstCamPointer);
		
		float dist = Vector3.Dot(firstCamPointer.position - camera.transform.position, camera.transform.right);
		float dist2 = Vector3.Dot(secondCamPointer.position - camera.transform.position, camera.transform.right);
		
		midpoint = 0.5f * (secondCamPointer.position + firstCamPointer.position);
		
		// If the camera is in between the two targets, move it to the side of the target/pointer opposite the side it's on
		if(dist < 0)
		{
			camSide = firstCamPointer.right;
		}
		else if(dist2 < 0)
		{
			camSide = -firstCamPointer.right;
		}
	}
	
	void LateUpdate ()
	{
		firstCamPointer.position = firstTarget.position;
		secondCamPointer.position = secondTarget.position;
		
		// Slerp and Lerp clamp t to 1, so with speed 20 any frame with a deltaTime of 0.05 s or
		// more snaps the camera instead of easing it.
		camera.transform.rotation = Quaternion.Slerp(camera.transform.rotation, Quaternion.LookRotation(midpoint - camera.transform.position), Time.deltaTime * cameraRotationSpeed);
		
		camera.transform.position = Vector3.Lerp(camera.transform.position, midpoint + camSide * 10, Time.deltaTime * cameraMoveSpeed);
	}
	
	public Transform firstTarget;
	public Transform secondTarget;
	
	public Transform firstCamPointer;
	public Transform secondCamPointer;
	
	public float cameraRotationSpeed = 20;
	public float cameraMoveSpeed = 20;
	
	Vector3 midpoint = Vector3.zero;
	Vector3 camSide = Vector3.zero;
}
