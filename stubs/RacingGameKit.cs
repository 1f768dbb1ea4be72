// Stand-in of the Racing Game Kit (outside code): the race clock and racers, the race camera's settings, the HUD's
// speed and time format, and the car's health and nitro.
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

namespace RacingGameKit
{
	public class Race_Manager : MonoBehaviour
	{
		public List<Racer_Detail> RegisteredRacers = new List<Racer_Detail>();
		public float TimeTotal;

		void Update()
		{
			TimeTotal += Time.deltaTime;
		}
	}

	public class Racer_Detail : MonoBehaviour
	{
		public bool IsPlayer;
	}

	public class Race_Camera : MonoBehaviour
	{
		public CameraSettings GameCameraSettings = new CameraSettings();

		public class CameraSettings
		{
			public float Distance, Height;
		}
	}
}

public class RaceUIMobileSample : MonoBehaviour
{
	public float PlayerSpeed;

	// minutes:seconds, with hours in front when asked
	public string FormatTime(float seconds, bool showHours, int decimals)
	{
		int minutes = (int)(seconds / 60);
		string rest = (seconds % 60).ToString("00." + new string('0', decimals), CultureInfo.InvariantCulture);
		return showHours ? minutes / 60 + ":" + (minutes % 60).ToString("00") + ":" + rest : minutes + ":" + rest;
	}
}

public class RGKCar_health : MonoBehaviour
{
	public static float HealthLeftInstance = 1, HealthBalance = 1;
}

public class RGKCar_Nitro : MonoBehaviour
{
	public static float NitroleftInstance;
}
