/*
 * Prepares a level scene, starts play on demand and shows the failure sequence. Start resets
 * static state shared with HeroController and CarController, hides the HUD, and shows MD only for
 * build indices 9 to 17. Btn_Play hides MD, turns on EnemySpawner for indices 4 to 17, restores
 * the HUD and minimap, and enables TimeController. LevelFailed and LevelFailed2 strip the HUD,
 * animate a death, open the failed dialog through GameDialogs and then set Time.timeScale to 0.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class lvlStart2 : MonoBehaviour {
	
	public GameObject hero;

		
	void Start ()
	{
		
		// These statics keep their values across scene loads, so each load starts them from zero
		// here.
		HeroController.carcount = 0;
		CarController.destinationcount = 0;
		// The HUD stays hidden until Btn_Play.
		timebg.SetActive (false);
		target.SetActive (false);
		lifebg.SetActive (false);
		pause.SetActive (false);
		
		particlesstart = false;
		
		istimecomplete = false;
		
		HeroController.islevelcomplete = false;
		HeroController.isBomb = false;
		
	

		
		// Only indices 9 to 17 show MD at load; indices 4 to 8 still get EnemySpawner in Btn_Play
		// but no MD.
		if (Application.loadedLevel == 9||Application.loadedLevel == 10||Application.loadedLevel == 11 || Application.loadedLevel == 12 || Application.loadedLevel == 13 || Application.loadedLevel == 14 || Application.loadedLevel == 15 || 
			Application.loadedLevel == 16 || Application.loadedLevel == 17)
		{
			MD.SetActive(true);
		}
	}
	
	/// <summary>
	/// Animates the enemyFake death 0.1 s in, removes the controls and minimap, and calls SetTar up
	/// the mainCamera2 hierarchy. After 3 more seconds of scaled time it shows the failed dialog.
	/// timeScale goes to 0 last; if it were zeroed earlier, the wait would never finish.
	/// </summary>
	IEnumerator LevelFailed ()
	{
		yield return new WaitForSeconds (0.1f);
		enemyFake.transform.GetChild (0).GetComponent<Animator> ().SetBool ("isidle", false);
		enemyFake.transform.GetChild (0).GetComponent<Animator> ().Play ("death");
		enemyFake.transform.GetChild (1).GetComponent<Animator> ().SetBool ("isDead", true);
		enemyFake.transform.GetChild (1).GetComponent<Animator> ().SetBool ("isAttack1", false);
		pause.SetActive (false);
		joyssticks.SetActive (false);
		buttons.SetActive (false);
		// The same four Image paths are re-enabled in Btn_Play, so both lists must stay in step
		// with the minimap hierarchy.
		map.transform.GetChild (0).GetComponent<Image> ().enabled = false;
		map.transform.GetChild (0).GetComponent<MapCanvasController> ().enabled = false;
		map.transform.GetChild (0).GetChild (0).GetComponent<Image> ().enabled = false;
		map.transform.GetChild (0).GetChild (0).GetChild (1).GetComponent<Image> ().enabled = false;
		map.transform.GetChild (0).GetChild (1).GetComponent<Image> ().enabled = false;
		mainCamera2.SendMessageUpwards ("SetTar");
		yield return new WaitForSeconds (3f);
		GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs> ().Dia_Failed ();
		Time.timeScale = 0;
	}
	
	/// <summary>
	/// Sends Dead up from mainCamera2 after 0.01 s, hides the HUD, then spawns the blast at
	/// newposition and plays the newposition2 death before the dialog at 4 s.
	/// </summary>
	IEnumerator LevelFailed2 ()
	{
		yield return new WaitForSeconds (0.01f);
		mainCamera2.SendMessageUpwards ("Dead");
		pause.SetActive (false);
		joyssticks.SetActive (false);
		buttons.SetActive (false);
		map.transform.GetChild (0).GetComponent<Image> ().enabled = false;
		map.transform.GetChild (0).GetComponent<MapCanvasController> ().enabled = false;
		map.transform.GetChild (0).GetChild (0).GetComponent<Image> ().enabled = false;
		map.transform.GetChild (0).GetChild (0).GetChild (1).GetComponent<Image> ().enabled = false;
		map.transform.GetChild (0).GetChild (1).GetComponent<Image> ().enabled = false;

		
		
		GameObject houseblast = Instantiate (blastparticles, newposition.transform.position, newposition.transform.rotation);
		// The blast clone is gone after 0.5 s. The added Rigidbody leaves newposition to physics
		// from then on.
		Destroy (houseblast, 0.5f);
		
		newposition.AddComponent<Rigidbody>();
		newposition.GetComponent<AudioSource> ().enabled = false;
		
		// Clearing the parent keeps the world position but stops newposition2 from following its
		// former parent during the death animation.
		newposition2.transform.parent = null;
		newposition2.GetComponent<AudioSource> ().enabled = true;
		newposition2.transform.GetChild (0).GetChild (3).gameObject.SetActive (false);
		newposition2.GetComponent<Animation> ().CrossFade ("death");
		yield return new WaitForSeconds (4f);
		GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs> ().Dia_Failed ();
		Time.timeScale = 0;
	}
	
	
	/// <summary>
	/// Enables EnemySpawner for every build index from 4 to 17, through several independent ifs;
	/// index 3 matches but does nothing. It then shows the HUD, minimap and controls for any index
	/// and starts TimeController.
	/// </summary>
	public void Btn_Play ()
	{
		if (Application.loadedLevel == 3)
		{
		} 
		if (Application.loadedLevel == 4)
		{  
			GetComponent<EnemySpawner> ().enabled = true;
		} 
		
		if (Application.loadedLevel == 5)
		{  
			GetComponent<EnemySpawner> ().enabled = true;
			
		} 
		if (Application.loadedLevel == 6)
		{  
			GetComponent<EnemySpawner> ().enabled = true;
			
		} 
		if (Application.loadedLevel == 7 || Application.loadedLevel == 12 || Application.loadedLevel == 17)
		{  
			GetComponent<EnemySpawner> ().enabled = true;
			
		} 
		
		
		
		if (Application.loadedLevel == 8 || Application.loadedLevel == 9)
		{  
			GetComponent<EnemySpawner> ().enabled = true;
		} 
		
		
		if (Application.loadedLevel == 10)
		{  
			GetComponent<EnemySpawner> ().enabled = true;
		} 
		
		
		
		
		if (Application.loadedLevel == 11 || Application.loadedLevel == 13 || Application.loadedLevel == 14 || Application.loadedLevel == 15 || Application.loadedLevel == 16)
		{  
			GetComponent<EnemySpawner> ().enabled = true;
		} 
		
		
		
		MD.SetActive (false);
		timebg.SetActive (true);
		lifebg.SetActive (true);
		pause.SetActive (true);
		hero.SetActive (true);
		target.SetActive (true);
		buttons.SetActive (true);
		joyssticks.SetActive (true);
		map.transform.GetChild (0).GetComponent<Image> ().enabled = true;
		map.transform.GetChild (0).GetComponent<MapCanvasController> ().enabled = true;
		map.transform.GetChild (0).GetChild (0).GetComponent<Image> ().enabled = true;
		map.transform.GetChild (0).GetChild (0).GetChild (1).GetComponent<Image> ().enabled = true;
		map.transform.GetChild (0).GetChild (1).GetComponent<Image> ().enabled = true;
		GetComponent<TimeController> ().enabled = true;
		
		
		
		
	}
	
	public GameObject hero2;
	public GameObject buttons;
	public GameObject joyssticks;
	public GameObject MD;
	public GameObject timebg;
	public GameObject target;
	public GameObject paused;
	public GameObject lifebg;
	public GameObject pause;

	public GameObject map;
	public GameObject mainCamera2;
	public GameObject maincamera;
	public GameObject enemyFake;
	public GameObject gunParticlesPos;
	public GameObject gunparticles;

	public GameObject gunParticlesPos2;
	public GameObject gunparticles2;
	public GameObject gunParticlesPos3;
	public GameObject gunparticles3;

	public GameObject blastparticlespos;
	public GameObject blastparticles;
	public GameObject newposition;
	public GameObject newposition2;
	public GameObject fixpos;
	
	public GameObject gunman;

	
	public GameObject carcontrols;
	public GameObject carcamera;
	public GameObject Ccontrol;
	private GameObject clone;
	private GameObject clone2;
	private GameObject clone3;
	private GameObject blastclone;

	public GameObject enemy1;

	public GameObject enemy2;
	public GameObject enemy3;
	public GameObject enemy4;

	
	public GameObject citizen;

	public AudioClip hitsound;
	public AudioClip punchsound;
	public Material[] newtexs;
	
	private static bool particlesstart = false;
	
	public static  bool istimecomplete;
	
	public Text lvlfailmessage;
	
}
