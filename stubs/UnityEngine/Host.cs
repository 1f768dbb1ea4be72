// Stand-in of the Unity engine, not Unity: the host's part, which is not Unity's API. Whoever plays the engine
// (the example, a test) runs frames, presses the mouse or a key for the next frame, and builds each level loaded.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Host
	{
		static List<Action> later = new List<Action>();
		static List<(MonoBehaviour by, IEnumerator routine, float at)> routines = new List<(MonoBehaviour, IEnumerator, float)>();

		// builds the objects of the level just loaded, as scenes are not written
		public static Action<string> onLevel;

		// what a device or a service answers comes in at the start of the next frame
		public static void Later(Action answer) => later.Add(answer);

		public static void Click(float x, float y)
		{
			Input.mousePosition = new Vector3(x, y, 0);
			Input.mouse = true;
		}

		public static void Press(KeyCode key) => Input.key = key;

		public static void Step(float deltaTime)
		{
			Time.deltaTime = deltaTime * Time.timeScale;
			Time.time += Time.deltaTime;
			List<Action> answers = later;
			later = new List<Action>();
			answers.ForEach(a => a());
			foreach (MonoBehaviour m in scripts())
				if (m.on && !m.started)
				{
					m.started = true;
					m.call("Start");
				}
			each("Update");
			List<(MonoBehaviour by, IEnumerator routine, float at)> waiting = routines;
			routines = new List<(MonoBehaviour, IEnumerator, float)>();
			foreach (var r in waiting)
				if (r.at > Time.time)
					routines.Add(r);
				else if (r.by.on)
					resume(r.by, r.routine);
			each("LateUpdate");
			foreach (EventType type in new[] { EventType.Layout, EventType.Repaint })
			{
				Event.current = new Event { type = type };
				GUI.drawn.Clear();
				each("OnGUI");
			}
			Input.mouse = false;
			Input.key = KeyCode.None;
			Application.load();
		}

		internal static void resume(MonoBehaviour by, IEnumerator routine)
		{
			if (routine.MoveNext())
				routines.Add((by, routine, Time.time + (routine.Current is WaitForSeconds w ? w.seconds : 0)));
		}

		static List<MonoBehaviour> scripts() => GameObject.live().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

		static void each(string method)
		{
			foreach (MonoBehaviour m in scripts())
				if (m.on && m.started)
					m.call(method);
		}
	}
}
