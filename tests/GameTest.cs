using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using UnityEngine;

// the engine's state is static: one test at a time
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

// Each test starts as a new run of the program: every static of the game, the stand-ins and the start at its first value.
public abstract class GameTest
{
	/// <summary>
	/// Every static is first cleared, then the type's initializer is run again. Fields it never
	/// assigns are left at null or zero rather than at the last test's value.
	/// </summary>
	protected GameTest()
	{
		// These are the game's, the engine's and the level runner's assemblies. A static kept in
		// any of them would carry one test's state into the next.
		foreach (Assembly assembly in new[] { typeof(gameConfigs).Assembly, typeof(GameObject).Assembly, typeof(Levels).Assembly })
			foreach (System.Type type in assembly.GetTypes().Where(t => !t.ContainsGenericParameters))
			{
				// Constants and readonly statics cannot be set this way, so they keep their
				// values.
				foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					if (!field.IsLiteral && !field.IsInitOnly)
						field.SetValue(null, null);
				if (type.TypeInitializer != null)
					rerun(type.TypeInitializer);
			}
	}

	// reflection runs a type initializer only once: a call emitted to it runs it again
	static void rerun(ConstructorInfo initializer)
	{
		// The dynamic method sits in the initializer's module and skips visibility checks, which
		// lets it call the private static constructor.
		DynamicMethod run = new DynamicMethod("rerun", null, null, initializer.Module, true);
		ILGenerator il = run.GetILGenerator();
		il.Emit(OpCodes.Call, initializer);
		il.Emit(OpCodes.Ret);
		run.Invoke(null, null);
	}

	// the first level, run to the menu
	protected static void Boot()
	{
		Levels.Start();
		Levels.Run(0.1f);
	}

	/// <summary>
	/// Only records with exactly this text count, so the same call with other arguments is not
	/// counted.
	/// </summary>
	protected static int Asked(string what) => StandIns.asked.Count(a => a == what);

	/// <summary>
	/// The default tag is "Untagged", so any check of the game's tags treats the collider as
	/// nobody's.
	/// </summary>
	protected static Collider Trigger(string name, string tag = "Untagged") => new GameObject(name) { tag = tag }.AddComponent<BoxCollider>();

	// the player's car as the race level has it, with the race HUD's speed, started
	protected static GameObject Car(out RaceUIMobileSample ui)
	{
		ui = new GameObject("RaceUI").AddComponent<RaceUIMobileSample>();
		GameObject car = new GameObject("Car") { tag = "Player" };
		car.AddComponent<Rigidbody>();
		car.AddComponent<AudioSource>();
		CarCollider collider = car.AddComponent<CarCollider>();
		// The clips are named so a test can tell which one played last.
		collider.doorsopen = new AudioClip { name = "doorsopen" };
		collider.pillars = new AudioClip { name = "pillars" };
		// One short frame starts the HUD and the car before a test sends triggers.
		Levels.Run(0.02f);
		return car;
	}
}
