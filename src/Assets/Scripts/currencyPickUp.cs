using UnityEngine;

public class currencyPickUp : MonoBehaviour
{
	public static int coins;

	void OnTriggerEnter(Collider obj)
	{
		if (obj.gameObject.tag == "Player")
		{
			coins++;
			gameObject.SetActive(false);
		}
	}
}
