/*
 * Asks once for the level in levelName, on the first Update while loadNow is false.
 */
using UnityEngine;

public class Loading : MonoBehaviour
{
	public static string levelName;
	public static bool loadNow;

	void Update()
	{
		if (!loadNow)
		{
			loadNow = true;
			Application.LoadLevel(levelName);
		}
	}
}
