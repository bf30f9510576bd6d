/*
 * Sets up a level scene and runs its start and failure screens. Start runs when the scene loads.
 * It clears static counters and flags kept by HeroController, CarController and this class, hides
 * the HUD, and shows MD for scene build indices 4 to 17. Btn_Play then hides MD, enables
 * EnemySpawner for indices 4 to 17, shows the HUD and minimap, and enables TimeController. The two
 * failure coroutines take that HUD away, play a death sequence, wait, open the failed dialog on
 * the object tagged MainCamera and freeze time.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class lvlStart1 : MonoBehaviour {
	
	public GameObject hero;

	void Start ()
	{

		// Static fields outlive a scene load, so these are zeroed here; otherwise a replayed level
		// would start with the counts from the previous attempt.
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

		// Any build index from 4 through 17 shows MD; index 3 or any other leaves MD as it was in
		// the scene.
		if (Application.loadedLevel == 4 || Application.loadedLevel == 5 || Application.loadedLevel == 6 || Application.loadedLevel == 7 ||
			Application.loadedLevel == 8 || Application.loadedLevel == 9 || Application.loadedLevel == 10 || Application.loadedLevel == 11 ||
		    Application.loadedLevel == 12 || Application.loadedLevel == 13 || Application.loadedLevel == 14 || Application.loadedLevel == 15 ||
		    
		    Application.loadedLevel == 16 || Application.loadedLevel == 17)
			
		{
			MD.SetActive(true);
		}



		
		
	}

	/// <summary>
	/// As a coroutine, this waits 0.1 s, switches both animators under enemyFake to death, removes
	/// pause, controls and minimap, and opens the failed dialog 3 s later. WaitForSeconds counts
	/// scaled time, so Time.timeScale must be above zero while it waits; it is set to 0 only after
	/// the dialog appears.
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
		// These four minimap paths are the same ones Btn_Play enables. A change to that hierarchy
		// must be made in both places, or GetChild throws on the missing index.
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
	/// This failure path has an explosion. After 0.01 s it sends Dead up from mainCamera2 and hides
	/// the same HUD. It then blows up newposition, plays the death of newposition2, and opens the
	/// dialog 4 s later.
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
		// Only the blast clone is destroyed after 0.5 s. newposition stays and gets a Rigidbody,
		// so physics moves it from then on.
		Destroy (houseblast, 0.5f);
		
		newposition.AddComponent<Rigidbody>();
		newposition.GetComponent<AudioSource> ().enabled = false;
		
		newposition2.transform.parent = null;
		newposition2.GetComponent<AudioSource> ().enabled = true;
	
		newposition2.transform.GetChild (0).GetChild (3).gameObject.SetActive (false);
		
		newposition2.GetComponent<Animation> ().CrossFade ("death");
		yield return new WaitForSeconds (4f);
		GameObject.FindWithTag ("MainCamera").GetComponent<GameDialogs> ().Dia_Failed ();
		Time.timeScale = 0;
	}
	
	
	/// <summary>
	/// Each if below is tested on its own. Together they enable EnemySpawner on this object for
	/// every build index from 4 to 17, and index 3 gets nothing extra. The rest runs for any index
	/// and undoes what Start and the failure coroutines hid or disabled.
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
