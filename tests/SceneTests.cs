/*
 * Checks small scene components one at a time. Each is built on a bare GameObject, given the parts
 * it reads, started with Levels.Run or reached by SendMessage, and checked through its transform,
 * renderer material, GUITexture or AudioSource.
 */
using UnityEngine;
using Xunit;

public class SceneTests : GameTest
{
	[Fact]
	public void The_battle_camera_frames_both_targets_from_the_side()
	{
		GameObject camera = new GameObject("Battle Camera");
		camera.AddComponent<Camera>();
		// the camera starts at (3, 0, 4), and after 2 seconds it has to frame the midpoint (0, 0,
		// 10) between the targets
		camera.transform.position = new Vector3(3, 0, 4);
		BattleCamera battle = camera.AddComponent<BattleCamera>();
		battle.firstTarget = new GameObject("first").transform;
		battle.secondTarget = new GameObject("second").transform;
		battle.firstCamPointer = new GameObject("pointer1").transform;
		battle.secondCamPointer = new GameObject("pointer2").transform;
		battle.firstTarget.position = new Vector3(-5, 0, 10);
		battle.secondTarget.position = new Vector3(5, 0, 10);
		Levels.Run(2);
		Vector3 midpoint = new Vector3(0, 0, 10), toMidpoint = midpoint - camera.transform.position;
		// 10 away from the midpoint, with no x offset, so it sits square to the targets' line
		// along x, and facing the midpoint
		Assert.Equal(10, System.MathF.Sqrt(Vector3.Dot(toMidpoint, toMidpoint)), 2);
		Assert.Equal(0, Vector3.Dot(toMidpoint, new Vector3(1, 0, 0)), 2);
		Assert.Equal(1, Vector3.Dot(camera.transform.forward, toMidpoint / 10), 2);
	}

	[Fact]
	public void Each_lightning_bolt_gets_its_own_random_start_seed()
	{
		GameObject first = new GameObject("bolt1"), second = new GameObject("bolt2");
		first.AddComponent<Renderer>();
		second.AddComponent<Renderer>();
		first.AddComponent<LightningBolt>();
		second.AddComponent<LightningBolt>();
		Levels.Run(0.02f);
		// each bolt sets _StartSeed on its own renderer's material, between 0 and 1000, and the
		// two bolts differ
		float seed = first.GetComponent<Renderer>().material.GetFloat("_StartSeed");
		Assert.InRange(seed, 0, 1000);
		Assert.NotEqual(seed, second.GetComponent<Renderer>().material.GetFloat("_StartSeed"));
	}

	[Fact]
	public void The_footer_is_sized_to_the_screen_width()
	{
		GameObject footer = new GameObject("footerMain");
		// a 1280 by 100 footer is scaled to the screen width with its height kept in proportion:
		// on a 640-wide screen that gives 640 by 50
		footer.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, 1280, 100);
		new GameObject("alignment").AddComponent<objallignment>();
		Levels.Run(0.02f);
		Assert.Equal(Screen.width, footer.guiTexture.pixelInset.width, 3);
		Assert.Equal(Screen.width * 100 / 1280f, footer.guiTexture.pixelInset.height, 3);
	}

	[Fact]
	public void A_gate_plays_its_sound_when_the_side_passes()
	{
		GameObject gate = new GameObject("gate");
		AudioSource sound = gate.AddComponent<AudioSource>();
		gate.AddComponent<opengate>().GateSound = new AudioClip { name = "gate" };
		// only a collider named side plays the gate sound; a wheel plays nothing
		gate.SendMessage("OnTriggerEnter", new GameObject("wheel").AddComponent<BoxCollider>());
		Assert.Empty(sound.played);
		gate.SendMessage("OnTriggerEnter", new GameObject("side").AddComponent<BoxCollider>());
		Assert.Equal("gate", sound.played[0].name);
	}

	[Fact]
	public void A_spinning_object_turns_by_its_angles_each_frame()
	{
		GameObject spinner = new GameObject("spinner");
		spinner.AddComponent<objectRotation>();
		// after 0.9 seconds the right axis points straight up, a quarter turn from its start
		Levels.Run(0.9f);
		Assert.Equal(1, spinner.transform.right.y, 3);
	}

	[Fact]
	public void Decals_make_their_own_mesh_renderer_when_the_decal_system_asks()
	{
		GameObject decals = new GameObject("decals"), skinned = new GameObject("skinned");
		DS_Decals plain = decals.AddComponent<DS_Decals>();
		DS_SkinnedDecals skin = skinned.AddComponent<DS_SkinnedDecals>();
		// on start each decal component adds its own mesh renderer to its object and keeps it in
		// its field
		Levels.Run(0.02f);
		Assert.IsType<DS_DecalsMeshRenderer>(plain.decalsMeshRenderer);
		Assert.Equal(plain.decalsMeshRenderer, decals.GetComponent<DS_DecalsMeshRenderer>());
		Assert.IsType<DS_SkinnedDecalsMeshRenderer>(skin.skinnedDecalsMeshRenderer);
		Assert.Equal(skin.skinnedDecalsMeshRenderer, skinned.GetComponent<DS_SkinnedDecalsMeshRenderer>());
	}
}
