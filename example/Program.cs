// The start: does the engine's and a scene's part for the driving level of build index 4 (built from
// the game's own scripts on the engine stand-in), presses Play as the panel's button does, and runs
// the frames until the times-up dialog shows.
using System;
using UnityEngine;
using UnityEngine.UI;

lvlStart level = null;
GameDialogs dialogs = null;
timedown timer = null;

Engine.Register (4, () => {
	GameObject camera = new GameObject ("Main Camera") { tag = "MainCamera" };
	camera.AddComponent<Camera> ();
	dialogs = camera.AddComponent<GameDialogs> ();
	dialogs.successDialog = Hidden ("success dialog");
	dialogs.failedDialog = Hidden ("failed dialog");
	dialogs.timesUpDialog = Hidden ("times-up dialog");
	timer = camera.AddComponent<timedown> ();
	timer.enabled = false;
	timer.timeLeft = 5;
	timer.text = new GameObject ("time label");
	timer.countdownText = timer.text.AddComponent<Text> ();
	timer.MainCameraa = camera;

	level = new GameObject ("level start").AddComponent<lvlStart> ();
	level.MD = Hidden ("play panel");
	level.timebg = new GameObject ("time background");
	level.target = new GameObject ("target");
	level.lifebg = new GameObject ("life bar");
	level.pause = new GameObject ("pause button");
	level.Desti = Hidden ("destination");
	level.citizen = Actor ("citizen");
	level.enemy1 = Actor ("enemy1");
	level.enemy2 = Actor ("enemy2");
	level.Ccontrol = new GameObject ("car controls");
	for (int i = 0; i < 6; i++)
		Child (level.Ccontrol, "car button " + i);
	level.map = new GameObject ("map");
	GameObject frame = Child (level.map, "map frame");
	GameObject roads = Child (frame, "map roads");
	Child (roads, "map north");
	Child (roads, "map player");
	Child (frame, "map destination");
});

Application.LoadLevel (4);
Engine.Frame ();
Show (level.MD);
level.Btn_Play ();
Show (level.MD);
string shown = null;
for (int f = 0; f < 5000 && !dialogs.timesUpDialog.activeSelf; f++) {
	Engine.Frame ();
	if (timer.countdownText.text != shown)
		Console.WriteLine ("countdown:" + (shown = timer.countdownText.text));
}
Show (dialogs.timesUpDialog);

static void Show (GameObject panel) => Console.WriteLine (panel.name + (panel.activeSelf ? " shown" : " hidden"));

static GameObject Hidden (string name)
{
	GameObject panel = new GameObject (name);
	panel.SetActive (false);
	return panel;
}

static GameObject Actor (string name)
{
	GameObject actor = new GameObject (name);
	actor.AddComponent<Animator> ();
	return actor;
}

static GameObject Child (GameObject parent, string name)
{
	GameObject child = new GameObject (name);
	child.transform.parent = parent.transform;
	child.AddComponent<Image> ().enabled = false;
	return child;
}
