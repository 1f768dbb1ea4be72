/*
 * Builds race pieces by hand and checks the HUD, pickups, obstacles, camera triggers, gates, the
 * path changer, crashes and the health and nitro bars. RaceHud puts the HUD, a Race_Manager with a
 * rival and the player registered, and _hudUI on one Race object. Car gives a started player car
 * whose CarCollider reacts to triggers passed in with SendMessage. Most results are read from
 * statics shared between components, among them _hudUI, RGKCar_health, PathChanger,
 * resetAllObstacles, CarCollider and Globalvar, which GameTest resets before each test.
 */
using System.Linq;
using RacingGameKit;
using UnityEngine;
using Xunit;

public class RaceTests : GameTest
{
	// the race object with its kit parts and the HUD, the player among the racers
	static RaceUIMobileSample RaceHud()
	{
		GameObject race = new GameObject("Race");
		RaceUIMobileSample ui = race.AddComponent<RaceUIMobileSample>();
		Race_Manager manager = race.AddComponent<Race_Manager>();
		// the rival is registered first, so the player is not at the head of the list and is told
		// apart only by IsPlayer
		manager.RegisteredRacers.Add(new GameObject("Rival").AddComponent<Racer_Detail>());
		Racer_Detail player = new GameObject("Player").AddComponent<Racer_Detail>();
		player.IsPlayer = true;
		manager.RegisteredRacers.Add(player);
		race.AddComponent<_hudUI>();
		return ui;
	}

	[Fact]
	public void The_HUD_draws_speed_time_distance_and_coins_and_feeds_the_camera()
	{
		RaceUIMobileSample ui = RaceHud();
		ui.PlayerSpeed = 300;
		// after 5 seconds at speed 300 the HUD draws speed, time, distance and coins in that
		// order, and the camera gets the same speed
		Levels.Run(5);
		Assert.Equal(new[] { "300", "0:05.00", ": 417", " : 0" }, GUI.drawn);
		Assert.Equal(300, cameraView.vehSpeed);
		// distance stops growing while wrong way shows and while timeScale is 0, and grows again
		// once both are back
		_hudUI.ShowWrongWay = true;
		Levels.Run(1);
		Assert.Equal(417, _hudUI.roundedDistance);
		_hudUI.ShowWrongWay = false;
		Time.timeScale = 0;
		Levels.Run(1);
		Assert.Equal(417, _hudUI.roundedDistance);
		Time.timeScale = 1;
		Levels.Run(1);
		Assert.True(_hudUI.roundedDistance > 417);
	}

	[Fact]
	public void A_coin_picked_up_adds_one_to_the_coins_the_HUD_shows()
	{
		// the count set here is not what the HUD goes on: after one pickup it shows 1
		currencyPickUp.coins = 4;
		RaceHud();
		GameObject coin = new GameObject("coin");
		coin.AddComponent<currencyPickUp>();
		Levels.Run(0.02f);
		coin.SendMessage("OnTriggerEnter", Trigger("rival", "Untagged"));
		// only the trigger tagged Player counts, and the coin then switches itself off
		coin.SendMessage("OnTriggerEnter", Trigger("ChasisCollider", "Player"));
		Levels.Run(0.02f);
		Assert.Equal(" : 1", GUI.drawn.Last());
		Assert.False(coin.activeSelf);
	}

	[Fact]
	public void An_obstacle_hurts_and_pushes_back_once_in_2_seconds_and_wrecks_at_160()
	{
		GameObject car = Car(out RaceUIMobileSample ui);
		ui.PlayerSpeed = 100;
		Collider rock = Trigger("rock", "OBSTACLE");
		// each hit at speed 100 costs 0.24 health, 1 to 0.76 and then 0.52, and pushes the car
		// back along -z
		car.SendMessage("OnTriggerEnter", rock);
		Assert.Equal(0.76f, RGKCar_health.HealthLeftInstance, 3);
		Assert.True(car.GetComponent<Rigidbody>().velocity.z < 0);
		// a second hit inside 2 seconds changes nothing; after 2.1 seconds the next one counts
		car.SendMessage("OnTriggerEnter", rock);
		Assert.Equal(0.76f, RGKCar_health.HealthLeftInstance, 3);
		Levels.Run(2.1f);
		car.SendMessage("OnTriggerEnter", rock);
		Assert.Equal(0.52f, RGKCar_health.HealthLeftInstance, 3);
		// at speed 160 a single hit takes health to 0 or below
		ui.PlayerSpeed = 160;
		Levels.Run(2.1f);
		car.SendMessage("OnTriggerEnter", rock);
		Assert.True(RGKCar_health.HealthLeftInstance <= 0);
	}

	[Fact]
	public void Camera_triggers_take_the_race_camera_out_and_back()
	{
		GameObject camera = new GameObject("Race Camera");
		Race_Camera settings = camera.AddComponent<Race_Camera>();
		camera.AddComponent<cameraView>();
		settings.GameCameraSettings.Distance = 6;
		settings.GameCameraSettings.Height = 2;
		Globalvar.camDist = 3;
		GameObject car = Car(out _);
		// CamTrigger sets distance 20, height 8 and camDist 1000.5; CamTriggerReset restores what
		// the camera had before, 6, 2 and 3
		car.SendMessage("OnTriggerEnter", Trigger("CamTrigger"));
		Assert.Equal(20, settings.GameCameraSettings.Distance);
		Assert.Equal(8, settings.GameCameraSettings.Height);
		Assert.Equal(1000.5f, Globalvar.camDist);
		car.SendMessage("OnTriggerEnter", Trigger("CamTriggerReset"));
		Assert.Equal(6, settings.GameCameraSettings.Distance);
		Assert.Equal(2, settings.GameCameraSettings.Height);
		Assert.Equal(3, Globalvar.camDist);
	}

	// a gate's parts under one parent, its trigger last, as the track has them
	static Transform[] Gate(string trigger)
	{
		// GetComponentsInChildren includes the parent at index 0, so the parts are at 1 to 4 and
		// the trigger at 5
		Transform parent = new GameObject("Gate").transform;
		foreach (string name in new[] { "part1", "part2", "part3", "part4", trigger })
			new GameObject(name).AddComponent<BoxCollider>().transform.parent = parent;
		return parent.GetComponentsInChildren<Transform>();
	}

	static void Pass(GameObject car, Transform[] gate)
	{
		// index 5 is the trigger, since index 0 is the parent
		car.SendMessage("OnTriggerEnter", gate[5].GetComponent<BoxCollider>());
	}

	[Fact]
	public void Gates_open_and_shut_with_their_sound()
	{
		// Turn0 is set as the hidden path; closing the first gate switches it back on
		GameObject hidden = new GameObject("Turn0");
		hidden.SetActive(false);
		PathChanger.pathHidden = hidden;
		// the two sliding gates are found by these names: they open to x 12 and -12 and close to 0
		new GameObject("Sgate1");
		new GameObject("Sgate2");
		GameObject car = Car(out _);
		AudioSource sound = car.GetComponent<AudioSource>();

		Transform[] one = Gate("gateTriggerOpen0");
		Pass(car, one);
		Levels.Run(1.6f);
		// a plain gate raises one of its first three parts to y 5, hides its trigger and plays
		// doorsopen; its close trigger drops all to 0 and shows the trigger again
		Assert.Single(one.Skip(1).Take(3), t => t.position.y == 5);
		Assert.False(one[5].gameObject.activeSelf);
		Assert.Equal("doorsopen", sound.played.Last().name);
		car.SendMessage("OnTriggerEnter", Trigger("gateTriggerClose0"));
		Assert.All(one, t => Assert.Equal(0, t.position.y));
		Assert.True(one[5].gameObject.activeSelf);
		Assert.True(hidden.activeSelf);

		car.SendMessage("OnTriggerEnter", Trigger("gateTriggerOpen2LR"));
		Levels.Run(1.6f);
		Assert.Equal(12, GameObject.Find("Sgate1").transform.position.x);
		Assert.Equal(-12, GameObject.Find("Sgate2").transform.position.x);
		car.SendMessage("OnTriggerEnter", Trigger("gateTriggerClose0LR"));
		Levels.Run(1.6f);
		Assert.Equal(0, GameObject.Find("Sgate1").transform.position.x);

		Transform[] left = Gate("gateTriggerOpen2L");
		Pass(car, left);
		CarCollider.openGates = true;
		Transform[] right = Gate("gateTriggerOpen2R");
		Pass(car, right);
		Levels.Run(1.6f);
		Assert.Equal(12, left[1].position.x);
		Assert.Equal(-12, right[1].position.x);

		CarCollider.openGates = true;
		// an up gate raises all four parts to 8 with the pillars sound; renaming the trigger to
		// its close name drops them to 0 within 2.1 seconds
		Transform[] up = Gate("gateTriggerOpen4UP");
		Pass(car, up);
		Levels.Run(4);
		Assert.All(up.Skip(1).Take(4), t => Assert.Equal(8, t.position.y));
		Assert.Equal("pillars", sound.played.Last().name);
		up[5].name = "gateTriggerClose4Up";
		Pass(car, up);
		Levels.Run(2.1f);
		Assert.All(up.Skip(1).Take(4), t => Assert.Equal(0, t.position.y));

		// a down gate sinks to -18 within 4 seconds and comes back to 0 by itself 8 seconds later,
		// with no close trigger
		Transform[] down = Gate("gateTriggerOpen4Down");
		Pass(car, down);
		Levels.Run(4);
		Assert.All(down.Skip(1).Take(4), t => Assert.Equal(-18, t.position.y));
		Levels.Run(8);
		Assert.All(down.Skip(1).Take(4), t => Assert.Equal(0, t.position.y));
	}

	// the track's curves and its path changer, started
	static GameObject[] Track()
	{
		// three curves: the changer switches itself off at start, and each tracker lays the next
		// curve in order
		GameObject[] curves = { new GameObject("Turn0"), new GameObject("Turn1"), new GameObject("Turn2") };
		new GameObject("PathChanger").AddComponent<PathChanger>().curves = curves;
		Levels.Run(0.02f);
		return curves;
	}

	[Fact]
	public void A_tracker_switches_the_path_changer_on_and_it_lays_the_next_curve()
	{
		GameObject[] curves = Track();
		Assert.False(PathChanger.Main_pathChanger.activeSelf);
		GameObject car = Car(out _);
		// a tracker switches the changer on; one frame later it has laid Turn1, hidden Turn0 and
		// switched itself off again
		car.SendMessage("OnTriggerEnter", Trigger("tracker", "tracker"));
		Assert.True(PathChanger.Main_pathChanger.activeSelf);
		Levels.Run(0.02f);
		Assert.Equal(curves[1], PathChanger.newCurve);
		Assert.Equal(curves[0], PathChanger.pathHidden);
		Assert.False(curves[0].activeSelf);
		Assert.False(PathChanger.Main_pathChanger.activeSelf);
		// the second tracker lays Turn2
		car.SendMessage("OnTriggerEnter", Trigger("tracker", "tracker"));
		Levels.Run(0.02f);
		Assert.Equal(curves[2], PathChanger.newCurve);
	}

	[Fact]
	public void The_chassis_passing_makes_the_running_curves_obstacles_active_and_moves_on_to_the_new_curve()
	{
		GameObject[] curves = Track();
		// the group named Obstacles0_1 and its three children are what the chassis passing
		// switches on
		Transform obstacles = new GameObject("Obstacles0_1").transform;
		for (int i = 0; i < 3; i++)
			new GameObject("obstacle").transform.parent = obstacles;
		GameObject reset = new GameObject("reset");
		reset.AddComponent<resetAllObstacles>();
		Levels.Run(0.02f);
		PathChanger.Main_pathChanger.SetActive(true);
		Levels.Run(0.02f);
		// a wheel only records the running curve; the chassis sets curve number 0, switches the
		// obstacles on and moves on to the new curve, Turn1
		reset.SendMessage("OnTriggerEnter", Trigger("wheel"));
		Assert.Equal(curves[0], resetAllObstacles.RunningCurve);
		reset.SendMessage("OnTriggerEnter", Trigger("ChasisCollider"));
		Assert.Equal(0, resetAllObstacles.RunningCurveNumber);
		Assert.All(obstacles.GetComponentsInChildren<Transform>(), t => Assert.True(t.gameObject.activeSelf));
		Assert.Equal(curves[1], resetAllObstacles.RunningCurve);
	}

	[Fact]
	public void The_player_crashing_sets_crashNow_and_loads_levelFailed()
	{
		GameObject wall = new GameObject("wall");
		wall.AddComponent<CrsheCar_dallelix>();
		// a collision with anything not tagged Player leaves crashNow false; the player's sets it
		// and loads levelFailed
		wall.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject("rival") });
		Levels.Run(0.02f);
		Assert.False(PathChanger.crashNow);
		wall.SendMessage("OnCollisionEnter", new Collision { gameObject = new GameObject("car") { tag = "Player" } });
		Levels.Run(0.02f);
		Assert.True(PathChanger.crashNow);
		Assert.Equal("levelFailed", Application.loadedLevelName);
	}

	[Fact]
	public void Health_and_nitro_bars_follow_their_values_and_blink()
	{
		GameObject health = new GameObject("health"), nitro = new GameObject("nitro");
		GUITexture healthBar = health.AddComponent<GUITexture>(), nitroBar = nitro.AddComponent<GUITexture>();
		health.AddComponent<health_bar>();
		nitro.AddComponent<_boost>();
		// health 0.5 and nitro 3 give bar widths of 100 and 60
		RGKCar_health.HealthLeftInstance = 0.5f;
		RGKCar_Nitro.NitroleftInstance = 3;
		// the health bar's alpha after each of 20 steps of 0.02 seconds: it dips by the sixth and
		// is back up by the twentieth, where the nitro bar's alpha matches it
		float[] alphas = Enumerable.Range(0, 20).Select(i => { Levels.Run(0.02f); return healthBar.color.a; }).ToArray();
		Assert.Equal(100, healthBar.pixelInset.width);
		Assert.Equal(60, nitroBar.pixelInset.width);
		Assert.True(alphas[5] < alphas[0] && alphas[19] > alphas[5]);
		Assert.Equal(alphas[19], nitroBar.color.a);
	}
}
