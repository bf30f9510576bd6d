/*
 * Tests for the game scripts, run in a built-up scene. Each test loads a level index through
 * Scene.Load, which also sets Time.timeScale back to 1. It then adds scripts with Scene.Add, which
 * fills unset public GameObject fields with new objects named after the field. It drives frames,
 * clicks, hits and elapsed time through Engine, and asserts on active flags, clips, positions,
 * PlayerPrefs and the dialogs on the main camera. Car and Tractor build the setups that several
 * tests reuse. Statics such as Application.loadedLevel, Time.timeScale, PlayerPrefs,
 * supermanFlying.fly and TimeController.vehicletaken carry over between tests.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The menu, the hero, the vehicles and what they hit, and the cameras and the map.
public class PlayTests
{
	/// <summary>
	/// Each case pairs the name given to the clicked object with the level index the click must
	/// load. For "settings" the expected index 1 equals the level already loaded.
	/// </summary>
	[Theory]
	[InlineData ("story1", 2)]
	[InlineData ("story2", 18)]
	[InlineData ("story3", 19)]
	[InlineData ("settings", 1)]
	public void MenuClickLoadsTheChapterOfTheColliderHit (string story, int index)
	{
		Scene.Load (1);
		// The camera sits 10 units back on z, so the click at (4, 2, 0) aims straight at the
		// chapter object placed at that point.
		Scene.MainCamera ().transform.position = new Vector3 (0f, 0f, -10f);
		Scene.Add<lvlslct0> ();
		GameObject chapter = new GameObject (story);
		chapter.transform.position = new Vector3 (4f, 2f, 0f);
		chapter.AddComponent<Collider> ();
		// One frame runs before the click so the assert on the next line can show that no level
		// loads without the click.
		Engine.Frame ();
		Assert.Equal (1, Application.loadedLevel);
		Engine.Click (new Vector3 (4f, 2f, 0f));
		Assert.Equal (index, Application.loadedLevel);
	}

	[Fact]
	public void HeroFliesAboveItsHeightRescuesThePersonAndLandsAtTheDestination ()
	{
		Scene.Load (5);
		Scene.MainCamera ();
		supermanFlying hero = Scene.Add<supermanFlying> ();
		hero.gameObject.AddComponent<Animation> ();
		// mainCamera1 is the main camera's object, which carries the GameDialogs whose
		// successDialog is checked at the end.
		hero.mainCamera1 = Scene.Dialogs.gameObject;
		// mainCamera2 was created by Scene.Add as an unset field, so the rig lives on it and the
		// SendMessageUpwards call on mainCamera2 below reaches the rig.
		CameraController rig = Scene.Add<CameraController> (hero.mainCamera2);
		rig.hero = hero.gameObject;
		rig.flyOffset = new Vector3 (0f, 5f, 0f);
		// The hero starts at y 700, and the first flybtnFun call is expected to raise it by 10, to
		// 710.
		hero.transform.position = new Vector3 (0f, 700f, 0f);
		hero.flybtnFun ();
		Assert.True (hero.GetComponent<Animation> ().IsPlaying ("flying") && hero.joystick2.activeSelf);
		Assert.Equal (710f, hero.transform.position.y);
		hero.flybtnFun ();
		Engine.Frame ();
		Assert.True (supermanFlying.fly);
		Assert.Equal (725f, rig.transform.position.y);
		// Putting the hero back at y 0, under where it started, is what the test expects to end
		// the flight and bring back the fly button and the idle clip.
		hero.transform.position = new Vector3 (0f, 0f, 0f);
		Engine.Frame ();
		Assert.False (supermanFlying.fly || hero.joystick2.activeSelf);
		Assert.True (hero.flybtn.activeSelf && hero.GetComponent<Animation> ().IsPlaying ("idle"));
		// After SetTar the rig follows tar, so tar at x 50 is expected to move the rig to x 50
		// within one frame.
		rig.tar.transform.position = new Vector3 (50f, 0f, 0f);
		hero.mainCamera2.SendMessageUpwards ("SetTar");
		Engine.Frame ();
		Assert.Equal (50f, rig.transform.position.x);

		// person2 and destination start hidden, so the asserts after the hit show that the hit on
		// person1 is what reveals them.
		hero.person2.SetActive (false);
		hero.destination.SetActive (false);
		Engine.ControllerHit (hero.gameObject, hero.person1.AddComponent<Collider> ());
		Assert.False (hero.person1.activeSelf);
		Assert.True (hero.person2.activeSelf && hero.destination.activeSelf);
		Engine.Trigger (hero.gameObject, hero.destination.AddComponent<Collider> ());
		// ShowsAfter checks that the dialog is still hidden at 0.9 s and shown by 1.1 s.
		Scene.ShowsAfter (Scene.Dialogs.successDialog, 1f);
		Assert.Equal (0f, Time.timeScale);
	}

	/// <summary>
	/// The Rigidbody lets later tests read isKinematic. PCameraa's rig follows Player. person and
	/// gard get the Actor parts so their death clips and audio can be asserted.
	/// </summary>
	static stopdestination Car ()
	{
		Scene.Load (6);
		Scene.MainCamera ();
		stopdestination car = Scene.Add<stopdestination> ();
		car.gameObject.AddComponent<Rigidbody> ();
		car.MainCameraa = Scene.Dialogs.gameObject;
		Scene.Add<CameraController> (car.PCameraa).tar = car.Player;
		Scene.Add<CameraController> (car.carCamera2);
		Scene.Actor (car.person, car.gard);
		return car;
	}

	[Fact]
	public void DropOffSwitchesFromTheCarToThePlayer ()
	{
		stopdestination car = Car ();
		// Only the pizza stop marker starts active, so the drop-off is expected to switch it off
		// and switch finalD's marker on.
		car.pizastopdestination.AddComponent<MapMarker> ().isActive = true;
		car.finalD.AddComponent<MapMarker> ();
		// The player and its camera are both expected at Targetcube's z of 9 after the drop-off.
		car.Targetcube.transform.position = new Vector3 (5f, 0f, 9f);
		car.Player.SetActive (false);
		car.PCameraa.SetActive (false);
		Engine.Trigger (car.gameObject, Scene.Tagged ("Pizzadestination"));
		Engine.Frame ();
		// vehicletaken is static and shared with other tests; the drop-off is expected to set it
		// to 3.
		Assert.Equal (3, TimeController.vehicletaken);
		Assert.True (car.Player.activeSelf && car.joy.activeSelf && car.finalD.GetComponent<MapMarker> ().isActive);
		Assert.False (car.pizzacar.activeSelf || car.carControl.activeSelf || car.pizzacarCamera.activeSelf || car.pizastopdestination.GetComponent<MapMarker> ().isActive);
		Assert.Equal (9f, car.Player.transform.position.z);
		Assert.Equal (9f, car.PCameraa.transform.position.z);
	}

	[Fact]
	public void HittingAWalkerFailsTheLevelAndTrafficStopsOnContact ()
	{
		stopdestination car = Car ();
		Collider walker = Scene.Tagged ("walkers");
		// Actor leaves CharterScript disabled, so it is enabled here to let the hit be seen
		// turning it off.
		walker.GetComponent<CharterScript> ().enabled = true;
		Engine.Trigger (car.gameObject, walker);
		Assert.True (walker.GetComponent<Animation> ().IsPlaying ("death") && walker.GetComponent<AudioSource> ().isPlaying);
		Assert.True (car.GetComponent<Rigidbody> ().isKinematic);
		Assert.False (walker.GetComponent<CharterScript> ().enabled || car.carControl.activeSelf);
		Scene.ShowsAfter (Scene.Dialogs.failedDialog, 3f);

		// This check uses a collision rather than a trigger, on the same car, and expects the
		// traffic's walker script to stop.
		Collider traffic = Scene.Tagged ("traffic");
		traffic.GetComponent<CharterScript> ().enabled = true;
		Engine.Collide (car.gameObject, traffic);
		Assert.False (traffic.GetComponent<CharterScript> ().enabled);
	}

	// person and person2 die on the person field, gard on the gard field, walkers2 where it was hit.
	[Theory]
	[InlineData ("person", "person", "death")]
	[InlineData ("person2", "person", "death2")]
	[InlineData ("gard", "gard", "death2")]
	[InlineData ("walkers2", null, "death2")]
	public void EveryPedestrianTagFailsTheLevel (string tag, string dies, string clip)
	{
		stopdestination car = Car ();
		Collider other = Scene.Tagged (tag);
		Engine.Trigger (car.gameObject, other);
		// A non-null dies names a public field of stopdestination, read by reflection; for example
		// "person2" plays death2 on car.person. A null dies means the hit object itself plays the
		// clip, as for walkers2. Audio is checked on the hit object in every case.
		GameObject dying = dies == null ? other.gameObject : (GameObject)typeof (stopdestination).GetField (dies).GetValue (car);
		Assert.True (dying.GetComponent<Animation> ().IsPlaying (clip) && other.GetComponent<AudioSource> ().isPlaying);
		// 3.1 s just passes the 3-second delay that the walker test times with ShowsAfter.
		Engine.Run (3.1f);
		Assert.True (Scene.Dialogs.failedDialog.activeSelf);
	}

	/// <summary>
	/// Ccontrol gets six shown Image children for Scene.Shown. truck gets four hidden ones, each
	/// with a fanrotate for GetChild(i). cube gets the Actor parts at y 2, the height the blast
	/// clone is asserted at.
	/// </summary>
	static tracktor Tractor ()
	{
		Scene.Load (8);
		Scene.MainCamera ();
		tracktor tractor = Scene.Add<tracktor> ();
		tractor.gameObject.AddComponent<Rigidbody> ();
		Scene.Kids (tractor.Ccontrol, 6, true);
		Scene.Kids (tractor.truck, 4);
		for (int i = 0; i < 4; i++)
			Scene.Add<fanrotate> (tractor.truck.transform.GetChild (i).gameObject);
		Scene.Actor (tractor.cube);
		tractor.cube.transform.position = new Vector3 (1f, 2f, 3f);
		return tractor;
	}

	[Fact]
	public void TractorBlowsUpInTheFailAreaAndFails ()
	{
		tracktor tractor = Tractor ();
		Engine.Trigger (tractor.gameObject, Scene.Tagged ("failarea"));
		Assert.Equal (2f, Engine.objects.Single (o => o.name == "blast(Clone)").transform.position.y);
		Assert.True (tractor.cube.GetComponent<AudioSource> ().isPlaying);
		// Of the six control images, only index 4 is expected to stay shown after the blast.
		Assert.Equal (new[] { false, false, false, false, true, false }, Scene.Shown (tractor.Ccontrol));
		Scene.ShowsAfter (Scene.Dialogs.failedDialog, 3f);
		Assert.Equal (0f, Time.timeScale);
	}

	[Fact]
	public void TractorStopsOnAnArmymanAndSucceedsAtTheFinalDestination ()
	{
		tracktor tractor = Tractor ();
		Collider armyman = Scene.Tagged ("armyman");
		Engine.Collide (tractor.gameObject, armyman);
		Assert.Equal ("death", armyman.GetComponent<Animator> ().state);
		Assert.False (tractor.truck.transform.GetChild (3).GetComponent<fanrotate> ().enabled || tractor.desti.activeSelf);
		Assert.True (tractor.GetComponent<Rigidbody> ().isKinematic);
		Engine.Run (3.1f);
		Assert.True (Scene.Dialogs.failedDialog.activeSelf);

		// Calling Tractor again reloads level 8 and builds new objects, so the success path starts
		// without the armyman stop.
		tractor = Tractor ();
		Engine.Collide (tractor.gameObject, Scene.Tagged ("finaldesti"));
		Assert.False (tractor.truck.transform.GetChild (0).GetComponent<fanrotate> ().enabled);
		Scene.ShowsAfter (Scene.Dialogs.successDialog, 2f);
		Assert.Equal (0f, Time.timeScale);
	}

	[Fact]
	public void BumpingANamedCarPaysTenAndShowsThePopupForASecond ()
	{
		Scene.Load (10);
		stopthings player = Scene.Add<stopthings> ();
		player.cashincrement = new GameObject ("cash").AddComponent<TextMesh> ();
		player.cashincrement.gameObject.SetActive (false);
		// Start at 5: the Yellow hit is expected to pay 10, making 15. The Bus hit at 0.5 s pays
		// 10 more.
		PlayerPrefs.SetInt ("myCash", 5);
		Engine.ControllerHit (player.gameObject, new GameObject ("Yellow").AddComponent<Collider> ());
		Assert.Equal (15, PlayerPrefs.GetInt ("myCash"));
		Assert.True (player.cashincrement.gameObject.activeSelf);
		Engine.Run (0.5f);
		Engine.ControllerHit (player.gameObject, new GameObject ("Bus").AddComponent<Collider> ());
		// The popup is expected hidden 1.1 s after the Yellow hit, although Bus hit only 0.6 s
		// earlier.
		Engine.Run (0.6f);
		Assert.False (player.cashincrement.gameObject.activeSelf);
		// Lamp is not one of the car names, so the cash stays at 25 and the popup stays hidden.
		Engine.ControllerHit (player.gameObject, new GameObject ("Lamp").AddComponent<Collider> ());
		Assert.Equal (25, PlayerPrefs.GetInt ("myCash"));
		Assert.False (player.cashincrement.gameObject.activeSelf);
	}

	[Fact]
	public void HeroPushesThingsAndStopsTheTrafficItHits ()
	{
		Scene.Load (2);
		mainscenehero hero = Scene.Add<mainscenehero> ();
		hero.name = "Hero Player";
		Collider thing = Scene.Tagged ("things");
		Collider wall = Scene.Tagged ("wall");
		Rigidbody pushed = thing.gameObject.AddComponent<Rigidbody> ();
		Rigidbody resting = wall.gameObject.AddComponent<Rigidbody> ();
		Engine.ControllerHit (hero.gameObject, thing);
		Engine.ControllerHit (hero.gameObject, wall);
		// The things body is expected to be pushed along +z, while the wall's body keeps zero
		// velocity.
		Assert.True (pushed.velocity.z > 0f);
		Assert.Equal (0f, resting.velocity.z);
		GameObject traffic = new GameObject ("traffic");
		CharterScript driving = traffic.AddComponent<CharterScript> ();
		GameObject bumper = new GameObject ("bumper");
		// bumper is a child of traffic, so the CharterScript the trafficstop contact should
		// disable sits on its parent. A wall contact leaves it enabled and the hero contact turns
		// it off.
		bumper.transform.parent = traffic.transform;
		Scene.Add<trafficstop> (bumper);
		Engine.Collide (bumper, wall);
		Assert.True (driving.enabled);
		Engine.Collide (bumper, hero.gameObject.AddComponent<Collider> ());
		Assert.False (driving.enabled);
	}

	[Fact]
	public void SpinnersTurnAndWalkersMoveWhileEnabled ()
	{
		Scene.Load (2);
		rotationCam cam = Scene.Add<rotationCam> ();
		cam.speed = 90f;
		tirerotate tire = Scene.Add<tirerotate> ();
		tireroatehummer hummer = Scene.Add<tireroatehummer> ();
		fanrotate fan = Scene.Add<fanrotate> ();
		fanrotate still = Scene.Add<fanrotate> ();
		still.enabled = false;
		CharterScript walker = Scene.Add<CharterScript> ();
		walker.speed = 2f;
		// Turning 90° on y points the walker's forward along +x.
		walker.transform.Rotate (0f, 90f, 0f);
		Engine.Frame ();
		Engine.Frame ();
		// The expected values fit two frames of 0.02 s: 90 × 0.02 × 2 = 3.6°, 2 × 0.02 × 2 = 0.08
		// for the walker, and 10° is 5° per frame for each spinner.
		Assert.Equal (3.6f, cam.transform.eulerAngles.y, 3);
		Assert.Equal (10f, tire.transform.eulerAngles.z, 3);
		Assert.Equal (10f, hummer.transform.eulerAngles.x, 3);
		Assert.Equal (10f, fan.transform.eulerAngles.z, 3);
		Assert.Equal (0f, still.transform.eulerAngles.z);
		Assert.Equal (0.08f, walker.transform.position.x, 3);
	}

	[Fact]
	public void CameraRigFollowsTheTargetThatEachMessagePicks ()
	{
		Scene.Load (2);
		CameraController rig = Scene.Add<CameraController> ();
		rig.groundOffset = new Vector3 (0f, 2f, 0f);
		rig.flyOffset = new Vector3 (0f, 10f, 0f);
		rig.tar.transform.position = new Vector3 (2f, 0f, 0f);
		rig.tar3.transform.position = new Vector3 (3f, 0f, 0f);
		GameObject mount = new GameObject ("mainCamera2");
		mount.transform.parent = rig.transform;
		// f_herofly follows the hero at origin with flyOffset (y 10). f_herostart switches to
		// groundOffset (y 2). SetTar follows tar (x 2) and SetTar3 follows tar3 (x 3), both with
		// the ground offset.
		foreach ((string message, float x, float y) in new[] { ("f_herofly", 0f, 10f), ("f_herostart", 0f, 2f), ("SetTar", 2f, 2f), ("SetTar3", 3f, 2f) }) {
			mount.SendMessageUpwards (message);
			Engine.Frame ();
			Assert.Equal (x, rig.transform.position.x);
			Assert.Equal (y, rig.transform.position.y);
		}
		// After Dead, moving tar3 to x 9 is expected to leave the rig at x 3, so it stops
		// following.
		mount.SendMessageUpwards ("Dead");
		rig.tar3.transform.position = new Vector3 (9f, 0f, 0f);
		Engine.Frame ();
		Assert.Equal (3f, rig.transform.position.x);
	}

	/// <summary>
	/// Each marker gets its own Image icon, so the map can toggle icon.enabled and move the icon.
	/// </summary>
	static MapMarker Marker (float x, float z, bool active)
	{
		MapMarker marker = Scene.Add<MapMarker> ();
		marker.transform.position = new Vector3 (x, 0f, z);
		marker.isActive = active;
		marker.icon = new GameObject ("icon").AddComponent<Image> ();
		return marker;
	}

	[Fact]
	public void MiniMapShowsTheActiveMarkersAroundThePlayer ()
	{
		Scene.Load (2);
		MapCanvasController map = Scene.Add<MapCanvasController> ();
		map.transform.position = new Vector3 (100f, 100f, 0f);
		map.scale = 2f;
		map.player = new GameObject ("player").transform;
		map.player.position = new Vector3 (10f, 0f, 10f);
		map.markers = new[] { Marker (13f, 14f, true), Marker (0f, 0f, false) };
		Engine.Frame ();
		Assert.True (map.markers[0].icon.enabled);
		Assert.False (map.markers[1].icon.enabled);
		// The marker sits (3, 4) from the player on x and z. Times scale 2 this gives (6, 8),
		// which is added to the map at (100, 100), so world z becomes screen y.
		Assert.Equal (106f, map.markers[0].icon.transform.position.x);
		Assert.Equal (108f, map.markers[0].icon.transform.position.y);
		map.markers[0].isActive = false;
		Engine.Frame ();
		Assert.False (map.markers[0].icon.enabled);
	}
}
