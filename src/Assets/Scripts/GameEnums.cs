/*
 * Holds the PlayerPrefs key strings for score, best distance, vehicle unlocks and other saved
 * flags, which GSConfig and Menu_pg read and write; Start and Update are empty.
 */
using UnityEngine;

public class GameEnums : MonoBehaviour
{
	/// <summary>
	/// These keys are static and writable: changing one makes the game read a different saved entry
	/// and leaves the data under the old key untouched.
	/// </summary>
	public static string totalScore= "totalSwqcore21"; 
	public static string NoAdsDone= "NoAdsDwonqe21"; 
	public static string LevelsUnlocked= "leveqw2lsUnlock1"; 
	public static string BestDistance= "bestDistwq2ance1"; 
	public static string AllVehiclesUnlock= "Allq2w2VehiclesUnlock1"; 
	public static string Vehicles1Unlockedd= "Vehqiw2clesUnlockedd1"; 
	public static string Vehicles2Unlockedd= "Loqcwked2"; 
	public static string Vehicles3Unlockedd= "Locwqked2"; 
	public static string Vehicles4Unlockedd= "Locqwked2"; 
	public static string Vehicles5Unlockedd= "Loqcwked21"; 
	public static string Vehicles6Unlockedd= "Loqckwed21"; 
	public static string Vehicles7Unlockedd= "Locqwked21"; 
	public static string Vehicles8Unlockedd= "Lwocqqked21"; 
	public static string Vehicles9Unlockedd= "Locqkwed21"; 
	public static string FirstCrashed= "false"; 

	void Start ()
	{
	
	}
	
	
	void Update ()
	{
	
	}
}
