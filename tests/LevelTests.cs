using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The level-start scripts, their intros and failures, and the countdowns.
public class LevelTests
{
	static lvlStart Driving (int index)
	{
		Scene.Load (index);
		Scene.MainCamera ().gameObject.AddComponent<timedown> ().enabled = false;
		lvlStart level = Scene.Add<lvlStart> ();
		Scene.Actor (level.citizen, level.enemy1, level.enemy2, level.enemy3, level.enemy4, level.gunman);
		level.MD.SetActive (false);
		return level;
	}

	[Fact]
	public void DrivingLevelWaitsBehindThePlayPanelUntilPlay ()
	{
		lvlStart level = Driving (4);
		Scene.Kids (level.Ccontrol, 6);
		Scene.Map (level.map);
		level.Desti.SetActive (false);
		HeroController.carcount = CarController.destinationcount = 3;
		HeroController.islevelcomplete = HeroController.isBomb = lvlStart.istimecomplete = true;
		Engine.Frame ();
		Assert.Equal (0, HeroController.carcount + CarController.destinationcount);
		Assert.False (HeroController.islevelcomplete || HeroController.isBomb || lvlStart.istimecomplete);
		Assert.False (level.timebg.activeSelf || level.target.activeSelf || level.lifebg.activeSelf || level.pause.activeSelf);
		Assert.True (level.MD.activeSelf);
		level.Btn_Play ();
		Assert.False (level.MD.activeSelf);
		Assert.True (Scene.Dialogs.GetComponent<timedown> ().enabled && level.timebg.activeSelf && level.Desti.activeSelf && level.lifebg.activeSelf);
		Assert.Equal (new[] { true, true, true, true, false, true }, Scene.Shown (level.Ccontrol));
		Assert.All (Scene.MapShown (level.map), Assert.True);
		Assert.Equal ("gun walk", level.enemy2.GetComponent<Animator> ().state);
	}

	[Fact]
	public void IntrosHandOverToTheCarControls ()
	{
		lvlStart level = Driving (3);
		Scene.Kids (level.newposition, 4);
		for (int i = 0; i < 4; i++)
			Scene.Add<fanrotate> (level.newposition.transform.GetChild (i).gameObject).enabled = false;
		level.gunman.SetActive (false);
		level.carcontrols.SetActive (false);
		Engine.Run (0.2f);
		Assert.Equal ("gun walk", level.enemy4.GetComponent<Animator> ().state);
		Engine.Run (11f);
		Assert.False (level.enemy1.activeSelf || level.enemy2.activeSelf || level.enemy4.activeSelf || level.fixpos.activeSelf || level.carcamera.activeSelf);
		Assert.True (level.MD.activeSelf && level.gunman.activeSelf && level.carcontrols.activeSelf);
		Transform wheel = level.newposition.transform.GetChild (3);
		Quaternion before = wheel.rotation;
		Engine.Frame ();
		Assert.NotEqual (before, wheel.rotation);

		level = Driving (2);
		Engine.Frame ();
		Assert.False (level.MD.activeSelf);
		level.StartCoroutine ("lvlstart002");
		Engine.Run (1.2f);
		Assert.True (level.enemy3.GetComponent<CharterScript> ().enabled && level.enemy3.GetComponent<AudioSource> ().isPlaying);
		Engine.Run (3.3f);
		Assert.True (level.citizen.GetComponent<Animation> ().IsPlaying ("death"));
		Assert.False (level.enemy1.activeSelf || level.citizen.activeSelf || level.newposition.activeSelf || level.carcamera.activeSelf);
		Assert.True (level.MD.activeSelf && level.carcontrols.activeSelf);
	}

	static dynamic Mission (Type type, int index)
	{
		Scene.Load (index);
		Scene.MainCamera ();
		dynamic level = Scene.Add (type);
		EnemySpawner spawner = Scene.Add<EnemySpawner> (level.gameObject);
		spawner.enabled = false;
		spawner.spawnPoints = new[] { new GameObject ("west").transform, new GameObject ("east").transform };
		spawner.spawnPoints[1].position = new Vector3 (8f, 0f, 3f);
		Scene.Timer (typeof (TimeController), level.gameObject, 60).enabled = false;
		Scene.Map (level.map);
		level.MD.SetActive (false);
		level.hero.SetActive (false);
		return level;
	}

	[Theory]
	[InlineData (typeof (lvlStart1), 3, false, 0)]
	[InlineData (typeof (lvlStart1), 4, true, 2)]
	[InlineData (typeof (lvlStart2), 8, false, 2)]
	[InlineData (typeof (lvlStart2), 9, true, 2)]
	public void MissionHidesTheHudUntilPlaySpawnsTheEnemies (Type type, int index, bool panel, int enemies)
	{
		dynamic level = Mission (type, index);
		Engine.Frame ();
		Assert.Equal (panel, level.MD.activeSelf);
		Assert.False (level.timebg.activeSelf || level.target.activeSelf || level.lifebg.activeSelf || level.pause.activeSelf);
		level.Btn_Play ();
		Engine.Frame ();
		GameObject[] spawned = Engine.objects.Where (o => o.name == "enemy(Clone)").ToArray ();
		Assert.Equal (enemies, spawned.Length);
		Assert.Equal (enemies * 4f, spawned.Sum (o => o.transform.position.x));
		Assert.True (level.hero.activeSelf && level.timebg.activeSelf && level.lifebg.activeSelf && level.buttons.activeSelf && level.joyssticks.activeSelf && level.target.activeSelf);
		Assert.All (Scene.MapShown ((GameObject)level.map), Assert.True);
		Assert.True (level.map.transform.GetChild (0).GetComponent<MapCanvasController> ().enabled);
		Assert.True (level.GetComponent<TimeController> ().enabled);
	}

	[Fact]
	public void PlayStartsTheLevelTimerDownToTimesUp ()
	{
		dynamic level = Mission (typeof (lvlStart2), 10);
		level.GetComponent<TimeController> ().timeLeft = 1;
		Engine.Frame ();
		level.Btn_Play ();
		Engine.Run (1f);
		Assert.False (Scene.Dialogs.timesUpDialog.activeSelf);
		Engine.Run (1.2f);
		Assert.Equal (" 0", level.GetComponent<TimeController> ().countdownText.text);
		Assert.True (Scene.Dialogs.timesUpDialog.activeSelf);
	}

	[Theory]
	[InlineData ("LevelFailed", 3.1f)]
	[InlineData ("LevelFailed2", 4.01f)]
	public void LevelFailedStripsTheHudThenShowsTheFailedDialog (string routine, float wait)
	{
		dynamic level = Mission (typeof (lvlStart1), 4);
		GameObject fake = Scene.Kids (level.enemyFake, 2);
		Scene.Actor (fake.transform.GetChild (0).gameObject, fake.transform.GetChild (1).gameObject, level.newposition, level.newposition2);
		Scene.Kids (Scene.Kids (level.newposition2, 1).transform.GetChild (0).gameObject, 4);
		Engine.Frame ();
		level.Btn_Play ();
		level.StartCoroutine (routine);
		Scene.ShowsAfter (Scene.Dialogs.failedDialog, wait);
		Assert.False (level.pause.activeSelf || level.joyssticks.activeSelf || level.buttons.activeSelf);
		Assert.All (Scene.MapShown ((GameObject)level.map), Assert.False);
		Assert.Equal (0f, Time.timeScale);
	}

	[Theory]
	[InlineData (5, true)]
	[InlineData (7, false)]
	public void CameraPanHandsOverToThePlayerAfterItsTime (int index, bool enemy)
	{
		Scene.Load (index);
		lvlStartlvl2 intro = Scene.Add<lvlStartlvl2> ();
		intro.time = 1f;
		Scene.Add<rotationCam> (intro.cameraCube).speed = 90f;
		Scene.Add<CameraController> (intro.mainCamera2);
		Scene.Add<RadarSystem> (intro.hero).enabled = false;
		intro.heroCube3.transform.position = new Vector3 (0f, 0f, 100f);
		foreach (GameObject hidden in new[] { intro.joystick, intro.punchbtn, intro.kickbtn, intro.Enemy1 })
			hidden.SetActive (false);
		Engine.Run (0.5f);
		Assert.InRange (intro.cameraCube.transform.position.z, 3f, 5f);
		Assert.False (intro.cameraCube.GetComponent<rotationCam> ().enabled || intro.joystick.activeSelf || intro.hero.GetComponent<RadarSystem> ().enabled);
		Engine.Run (0.8f);
		Assert.True (intro.joystick.activeSelf && intro.punchbtn.activeSelf && intro.kickbtn.activeSelf && intro.hero.GetComponent<RadarSystem> ().enabled);
		Assert.False (intro.Gangster1.activeSelf || intro.InnocentMurga.activeSelf || intro.innocentmurga2.activeSelf || intro.fake5.activeSelf || intro.fake6.activeSelf);
		Assert.Equal (enemy, intro.Enemy1.activeSelf);
	}

	[Fact]
	public void TimedownCountsItsTextDownToTimesUpInScaledTime ()
	{
		Scene.Load (4);
		Scene.MainCamera ();
		timedown timer = (timedown)Scene.Timer (typeof (timedown), null, 2);
		Engine.Frame ();
		Time.timeScale = 0f;
		Engine.Run (2f);
		Assert.Equal (" 2", timer.countdownText.text);
		Time.timeScale = 1f;
		Engine.Run (1.1f);
		Assert.Equal (" 1", timer.countdownText.text);
		Engine.Run (1.1f);
		Assert.Equal (" 0", timer.countdownText.text);
		Assert.False (timer.text.activeSelf || Scene.Dialogs.timesUpDialog.activeSelf);
		Engine.Run (1.1f);
		Scene.Reopens (Scene.Dialogs.timesUpDialog, 1f);
	}

	[Fact]
	public void TimeOutSwitchesTheSceneToItsFailureSetup ()
	{
		Scene.Load (4);
		Scene.MainCamera ();
		timedown1 one = (timedown1)Scene.Timer (typeof (timedown1), null, 0);
		Scene.Kids (one.Ccontrol, 6, true);
		one.desti.AddComponent<MapMarker> ().isActive = true;
		Scene.Actor (one.f1, one.c1, one.c2, one.c3, one.c4);
		one.carcam.SetActive (false);
		one.f1.SetActive (false);
		one.g3.SetActive (false);
		Engine.Frame ();
		Assert.Equal (new[] { false, false, false, false, true, false }, Scene.Shown (one.Ccontrol));
		Assert.False (one.pcam.activeSelf || one.map.activeSelf || one.desti.activeSelf || one.desti.GetComponent<MapMarker> ().isActive || one.g1.activeSelf);
		Assert.True (one.carcam.activeSelf && one.f1.activeSelf && one.g3.activeSelf && one.f1.GetComponent<AudioSource> ().isPlaying);
		Assert.False (one.c4.GetComponent<AudioSource> ().enabled);
		Engine.Run (3.1f);
		Scene.Reopens (Scene.Dialogs.timesUpDialog, 3f);

		Scene.Load (4);
		Scene.MainCamera ();
		timedown2 two = (timedown2)Scene.Timer (typeof (timedown2), null, 0);
		Scene.Kids (two.Ccontrol, 6, true);
		two.desti.AddComponent<MapMarker> ();
		Scene.Actor (two.girl, two.g4, two.c1, two.c2, two.c3, two.c4);
		two.vediocam.SetActive (false);
		Engine.Frame ();
		Assert.True (two.vediocam.activeSelf && two.girl.GetComponent<Animation> ().IsPlaying ("death") && two.g4.GetComponent<AudioSource> ().isPlaying);
		Engine.Run (2.1f);
		Assert.False (two.vediocam.activeSelf);
		Scene.Reopens (Scene.Dialogs.timesUpDialog, 2f);
	}
}
