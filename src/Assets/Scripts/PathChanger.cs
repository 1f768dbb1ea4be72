using UnityEngine;

public class PathChanger : MonoBehaviour
{
	public static GameObject Main_pathChanger;
	public static GameObject newCurve;
	public static GameObject pathHidden;
	public static bool crashNow;
	// the Turn<N> pieces, in driving order
	public GameObject[] curves;
	int current;

	void Awake()
	{
		Main_pathChanger = gameObject;
	}

	// off until a tracker switches it on
	void Start()
	{
		gameObject.SetActive(false);
	}

	void Update()
	{
		pathHidden = curves[current];
		current = (current + 1) % curves.Length;
		newCurve = curves[current];
		newCurve.SetActive(true);
		pathHidden.SetActive(false);
		gameObject.SetActive(false);
	}
}
