/*
 * Keeps this object's Race_Camera in a static field for other scripts.
 */
using UnityEngine;
using RacingGameKit;

public class cameraView : MonoBehaviour
{
	public static Race_Camera _racecam;
	public static float vehSpeed;

	void Awake()
	{
		_racecam = GetComponent<Race_Camera>();
	}
}
