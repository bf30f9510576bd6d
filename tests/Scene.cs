using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Builds what a scene would hold for the scripts under test.
static class Scene
{
	// A new level at a build index, with time running.
	public static void Load (int index)
	{
		Time.timeScale = 1f;
		Application.LoadLevel (index);
	}

	public static T Add<T> (GameObject on = null) where T : MonoBehaviour => (T)Add (typeof (T), on);

	// Adds a script, and fills its unset public GameObject fields with new objects named after them and
	// its unset arrays with empty ones, as a scene does.
	public static MonoBehaviour Add (Type type, GameObject on = null)
	{
		on ??= new GameObject (type.Name);
		MonoBehaviour script = (MonoBehaviour)typeof (GameObject).GetMethod ("AddComponent").MakeGenericMethod (type).Invoke (on, null);
		foreach (FieldInfo field in type.GetFields (BindingFlags.Public | BindingFlags.Instance).Where (f => f.GetValue (script) == null))
			if (field.FieldType == typeof (GameObject))
				field.SetValue (script, new GameObject (field.Name));
			else if (field.FieldType.IsArray)
				field.SetValue (script, Array.CreateInstance (field.FieldType.GetElementType (), 0));
		return script;
	}

	// Characters as the scripts drive them: an Animator, an Animation, a silent AudioSource and a still walker.
	public static void Actor (params GameObject[] actors)
	{
		foreach (GameObject actor in actors) {
			actor.AddComponent<Animator> ();
			actor.AddComponent<Animation> ();
			actor.AddComponent<AudioSource> ().enabled = false;
			actor.AddComponent<CharterScript> ().enabled = false;
		}
	}

	public static Collider Tagged (string tag)
	{
		GameObject other = new GameObject (tag) { tag = tag };
		Actor (other);
		return other.AddComponent<Collider> ();
	}

	public static GameDialogs MainCamera ()
	{
		GameObject camera = new GameObject ("Main Camera") { tag = "MainCamera" };
		camera.AddComponent<Camera> ();
		GameDialogs dialogs = Add<GameDialogs> (camera);
		dialogs.successDialog.SetActive (false);
		dialogs.failedDialog.SetActive (false);
		dialogs.timesUpDialog.SetActive (false);
		return dialogs;
	}

	// The dialog shows once that much time has passed, and not before.
	public static void ShowsAfter (GameObject dialog, float seconds)
	{
		Engine.Run (seconds - 0.1f);
		Assert.False (dialog.activeSelf);
		Engine.Run (0.2f);
		Assert.True (dialog.activeSelf);
	}

	// A shown dialog, once closed, stays closed until its coroutine's next turn, that many seconds on.
	public static void Reopens (GameObject dialog, float seconds)
	{
		Assert.True (dialog.activeSelf);
		dialog.SetActive (false);
		Engine.Frame ();
		Assert.False (dialog.activeSelf);
		Engine.Run (seconds);
		Assert.True (dialog.activeSelf);
	}

	public static GameDialogs Dialogs => GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs> ();

	// A countdown script with its label's Text and the main camera's dialogs.
	public static MonoBehaviour Timer (Type type, GameObject on, int timeLeft)
	{
		dynamic timer = Add (type, on);
		timer.timeLeft = timeLeft;
		timer.countdownText = ((GameObject)timer.text).AddComponent<Text> ();
		timer.MainCameraa = Dialogs.gameObject;
		return timer;
	}

	// Children that hold an Image each, as the car controls and the map do.
	public static GameObject Kids (GameObject parent, int count, bool shown = false)
	{
		for (int i = 0; i < count; i++) {
			GameObject child = new GameObject (parent.name + i);
			child.transform.parent = parent.transform;
			child.AddComponent<Image> ().enabled = shown;
		}
		return parent;
	}

	public static bool[] Shown (GameObject parent) =>
		Enumerable.Range (0, parent.transform.childCount).Select (i => parent.transform.GetChild (i).GetComponent<Image> ().enabled).ToArray ();

	// The map's images at 0, 0/0, 0/0/1 and 0/1, with the MapCanvasController at 0.
	public static void Map (GameObject map)
	{
		GameObject frame = Kids (map, 1).transform.GetChild (0).gameObject;
		Add<MapCanvasController> (frame).enabled = false;
		Kids (Kids (frame, 2).transform.GetChild (0).gameObject, 2);
	}

	public static bool[] MapShown (GameObject map)
	{
		Transform frame = map.transform.GetChild (0);
		return Shown (map).Concat (Shown (frame.gameObject)).Append (frame.GetChild (0).GetChild (1).GetComponent<Image> ().enabled).ToArray ();
	}
}
