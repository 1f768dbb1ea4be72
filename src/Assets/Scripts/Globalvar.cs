/*
 * A single static float, camDist, shared across scripts without an instance.
 */
using UnityEngine;

public class Globalvar : MonoBehaviour
{
	public static float camDist;
}
