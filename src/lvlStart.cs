/*
 * Runs the start of a level scene and hands control to the player. Start resets static flags and
 * counters that other classes share, hides several HUD objects, and then uses the scene's build
 * index to pick a path: for indices 4 to 17 it activates MD at once, and for index 3 it starts the
 * timed lvlstart001 sequence. Each lvlstartNNN coroutine plays a scripted scene through animation
 * states, audio and component toggles in timed steps. It then hides its actors, turns carcamera
 * off, turns carcontrols on and activates MD. Btn_Play comes after Start: it sets per-level enemy
 * animations, enables the timedown component, hides MD and reveals the HUD pieces that Start hid.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;


/// <summary>
/// Each scene attaches its own instance, so every serialized reference below points at whatever
/// objects that scene assigns. The same field can name quite different objects from one level to
/// the next.
/// </summary>
public class lvlStart : MonoBehaviour
{
	/// <summary>
	/// These public references are serialized and can be set in the Inspector. Start, the
	/// coroutines and Btn_Play reach them without null checks, so each one a given scene uses must
	/// be assigned there. In lvlstart001, newposition is a parent whose first four children carry
	/// fanrotate. In lvlstart007, newposition and the particle fields are driven through their own
	/// Animators.
	/// </summary>
	public GameObject hero, buttons, joyssticks, MD, timebg, target, paused, lifebg, pause, map, Desti, car1, car2, car3, car4, mainCamera2, maincamera,enemyFake,gunParticlesPos, gunparticles
	,gunParticlesPos2, gunparticles2, gunParticlesPos3, gunparticles3,blastparticlespos,blastparticles,newposition,newposition2,fixpos,gunman,carcontrols,carcamera,Ccontrol;
   

   GameObject clone, clone2, clone3,blastclone;
   /// <summary>
   /// The actors each coroutine animates. Some coroutines call Animator.Play and others call the
   /// legacy Animation.Play on the same field, so a scene's object must carry whichever component
   /// its coroutine asks for. GetComponent returns null otherwise, and the dereference throws.
   /// </summary>
   public GameObject enemy1, enemy2, enemy3, enemy4, citizen;
    /// <summary>
    /// It is static, so its value survives scene loads. Start clears it so a value left over from a
    /// previous level does not carry into this one.
    /// </summary>
    public static bool istimecomplete;
    public AudioClip hitsound, punchsound;
  
    public Material[] newtexs;
	/// <summary>
	/// It is private and static and shared by every instance. Start resets it on each scene load
	/// for the same reason as istimecomplete.
	/// </summary>
	private static bool particlesstart=false;
   
	// Use this for initialization //
	void Start()
	{  
         // This runs before the resets below. If citizen has no Animator, the exception ends Start
         // here, and neither the static resets nor the level branch run.
         citizen.GetComponent<Animator>().Play("idle");
		// The counters and flags on HeroController and CarController are static too, so each level
		// start zeroes them. Otherwise they would keep counts from the previous scene.
		HeroController.carcount = 0;
		CarController.destinationcount = 0;
		// These HUD objects stay hidden until Btn_Play turns timebg, lifebg and pause back on.
		// Nothing shown here turns target back on.
		timebg.SetActive(false);
		target.SetActive(false);
		lifebg.SetActive(false);
		pause.SetActive(false);    
		particlesstart = false;
        istimecomplete = false;
        HeroController.islevelcomplete = false;
        HeroController.isBomb = false;
		// This is an inclusive range check on the build index, 4 through 17. For example, index 3
		// or 18 fails it, and MD then stays as it was in the scene.
		if (Application.loadedLevel == 4 || Application.loadedLevel == 5 || Application.loadedLevel == 6 || Application.loadedLevel == 7 || Application.loadedLevel == 8 || Application.loadedLevel == 9 || Application.loadedLevel == 10 || Application.loadedLevel == 11 || Application.loadedLevel == 12 || Application.loadedLevel == 13 || Application.loadedLevel == 14 || Application.loadedLevel == 15 || Application.loadedLevel == 16 || Application.loadedLevel == 17)
		{
            MD.SetActive(true);
		}    
        // Only build index 3 starts a sequence here, and it skips the immediate MD activation
        // above; lvlstart001 activates MD only when it ends. Starting it by string name means
        // StopCoroutine("lvlstart001") can halt it.
        if (Application.loadedLevel == 3)
        {
            StartCoroutine("lvlstart001");
        }
    }
    /// <summary>
    /// The whole sequence takes 0.1 + 4.5 + 5.1 + 1 = 10.7 seconds of scaled time. If any
    /// dereference throws partway, the coroutine ends there, and the final handover to carcontrols
    /// and MD never happens.
    /// </summary>
    IEnumerator lvlstart001()
    {
        // The short first wait lets the scene's other objects start up before their animation
        // states are changed.
        yield return new WaitForSeconds(0.1f);
        enemy1.GetComponent<Animator>().Play("walk");
        enemy2.GetComponent<Animator>().Play("gun walk");
        enemy3.GetComponent<Animator>().Play("walk");
        enemy4.GetComponent<Animator>().Play("gun walk");
        // enemy1 and enemy3 vanish 4.6 s in, after their walk state has played. enemy2 and enemy4
        // keep their gun walk state until they are hidden at 9.7 s.
        yield return new WaitForSeconds(4.5f);
        enemy1.SetActive(false);
        enemy3.SetActive(false);
        yield return new WaitForSeconds(5.1f);
        enemy2.SetActive(false);
        enemy4.SetActive(false);
        yield return new WaitForSeconds(1f);
        MD.SetActive(true);
        // GetChild(0) to GetChild(3) need newposition to have at least four children, each
        // carrying fanrotate. A missing child throws, and a child without fanrotate makes
        // GetComponent return null and the dereference throw.
        newposition.transform.GetChild(0).GetComponent<fanrotate>().enabled = true;
        newposition.transform.GetChild(1).GetComponent<fanrotate>().enabled = true;
        newposition.transform.GetChild(2).GetComponent<fanrotate>().enabled = true;
        newposition.transform.GetChild(3).GetComponent<fanrotate>().enabled = true;
        fixpos.SetActive(false);
        gunman.SetActive(true);
        carcamera.SetActive(false);
        carcontrols.SetActive(true);


    }
    /// <summary>
    /// The sequence runs 0.1 + 1 + 1.7 + 1.5 = 4.3 seconds. enemy1 and enemy2 are driven by
    /// Animator, while enemy3, enemy4 and citizen are driven by the legacy Animation component.
    /// </summary>
    IEnumerator lvlstart002()
    {
        yield return new WaitForSeconds(0.1f);
        citizen.GetComponent<Animation>().Play("react");      
         enemy1.GetComponent<AudioSource>().Play();
        enemy1.GetComponent<Animator>().Play("kick");
        enemy2.GetComponent<Animator>().Play("kick");
        yield return new WaitForSeconds(1f);
        // Enabling CharterScript on enemy3 and enemy4 at 1.1 s hands them to that script at the
        // same moment their run clip starts.
        enemy3.GetComponent<CharterScript>().enabled = true;
        enemy4.GetComponent<CharterScript>().enabled = true;
        enemy3.GetComponent<AudioSource>().enabled = true;
        enemy3.GetComponent<Animation>().Play("run");
        enemy4.GetComponent<Animation>().Play("run");
        yield return new WaitForSeconds(1.7f);
        // enemy1's audio, started at 0.1 s, is stopped at 2.8 s, when citizen's own AudioSource is
        // enabled and the death clip plays.
        enemy1.GetComponent<AudioSource>().Stop();
        citizen.GetComponent<AudioSource>().enabled = true;
        citizen.GetComponent<Animation>().Play("death");      
        newposition.SetActive(false);
        newposition2.SetActive(false);
        enemy1.GetComponent<Animator>().Play("idle");
        enemy2.GetComponent<Animator>().Play("idle");
        yield return new WaitForSeconds(1.5f);        
        // MD comes on before the actors are hidden here, but all of these calls run in the same
        // resumed step. The order within this block therefore does not stretch across frames.
        MD.SetActive(true);
		enemy1.SetActive(false);
		enemy2.SetActive(false);
		enemy3.SetActive(false);
		enemy4.SetActive(false);    
        citizen.SetActive(false);
        carcamera.SetActive(false);
        carcontrols.SetActive(true);
       
    }
    /// <summary>
    /// The sequence runs 0.1 + 3 + 0.9 + 2 = 6.0 seconds. enemy4's AudioSource is only enabled, at
    /// 4.0 s; its Animator is never touched.
    /// </summary>
    IEnumerator lvlstart003()
    {
        yield return new WaitForSeconds(0.1f);
        enemy1.GetComponent<AudioSource>().Play();    
        enemy1.GetComponent<Animator>().Play("punch");
        enemy2.GetComponent<Animator>().Play("kick");
        enemy3.GetComponent<Animator>().Play("ralling");
        citizen.GetComponent<Animation>().Play("react");
        yield return new WaitForSeconds(3f);
        // citizen's AudioSource is enabled at 3.1 s together with the death clip, and enemy1's
        // audio is stopped at the same moment.
        citizen.GetComponent<AudioSource>().enabled = true;
         enemy1.GetComponent<AudioSource>().Stop();
        citizen.GetComponent<Animation>().Play("death");
        enemy1.GetComponent<Animator>().Play("idle");
        enemy2.GetComponent<Animator>().Play("idle");
        enemy3.GetComponent<Animator>().Play("idle");
        yield return new WaitForSeconds(0.9f);
        enemy4.GetComponent<AudioSource>().enabled = true;
        yield return new WaitForSeconds(2f);        
		enemy1.SetActive(false);
		enemy2.SetActive(false);
		enemy3.SetActive(false);
		enemy4.SetActive(false);
        gunman.SetActive(false);
        citizen.SetActive(false);
        carcamera.SetActive(false);
        carcontrols.SetActive(true);
        MD.SetActive(true);
    }
    /// <summary>
    /// The sequence runs 0.1 + 2 + 4 = 6.1 seconds. The two talking enemies have their AudioSources
    /// enabled 2 s apart rather than started with Play. gunman ends active here, while lvlstart003
    /// and lvlstart014 hide it.
    /// </summary>
    IEnumerator lvlstart004()
    {
        yield return new WaitForSeconds(0.1f);
         enemy1.GetComponent<AudioSource>().enabled = true;
        enemy1.GetComponent<Animator>().Play("talk");
        enemy3.GetComponent<Animator>().Play("idle");
        enemy4.GetComponent<Animator>().Play("idle");    
        citizen.GetComponent<Animator>().Play("walk");
        yield return new WaitForSeconds(2f);
        enemy2.GetComponent<AudioSource>().enabled = true;
        enemy2.GetComponent<Animator>().Play("talk");
        yield return new WaitForSeconds(4f);
		enemy1.SetActive(false);
		enemy2.SetActive(false);
		enemy3.SetActive(false);
		enemy4.SetActive(false);
        gunman.SetActive(true);
        citizen.SetActive(false);
        carcamera.SetActive(false);
        carcontrols.SetActive(true);
        MD.SetActive(true);
    }
    /// <summary>
    /// The sequence runs 0.1 + 3 + 0.9 + 0.9 + 3 = 7.9 seconds. The AudioSources of enemy4 and then
    /// enemy3 are enabled 0.9 s apart after citizen's death clip starts.
    /// </summary>
    IEnumerator lvlstart005()
    {
        yield return new WaitForSeconds(0.1f);
         enemy1.GetComponent<AudioSource>().Play();
        enemy1.GetComponent<Animator>().Play("punch");
        enemy2.GetComponent<Animator>().Play("punch");
        citizen.GetComponent<Animation>().Play("react");
        yield return new WaitForSeconds(3f);
        citizen.GetComponent<AudioSource>().enabled = true;
        enemy1.GetComponent<AudioSource>().Stop();
        citizen.GetComponent<Animation>().Play("death");

        enemy1.GetComponent<Animator>().Play("idle");
        enemy2.GetComponent<Animator>().Play("idle");
        yield return new WaitForSeconds(0.9f);
        enemy4.GetComponent<AudioSource>().enabled = true;

        yield return new WaitForSeconds(0.9f);
        enemy3.GetComponent<AudioSource>().enabled = true;
        yield return new WaitForSeconds(3f);      
		enemy1.SetActive(false);
		enemy2.SetActive(false);
		enemy3.SetActive(false);
		enemy4.SetActive(false);    
        citizen.SetActive(false);
        carcamera.SetActive(false);
        carcontrols.SetActive(true);
        MD.SetActive(true);
    }
    /// <summary>
    /// The sequence runs 0.1 + 4 = 4.1 seconds. Both shooters' audio is started and stopped
    /// together, and all four enemies are hidden even though only two were animated.
    /// </summary>
    IEnumerator lvlstart006()
    {
        yield return new WaitForSeconds(0.1f);
        enemy1.GetComponent<AudioSource>().Play();
        enemy2.GetComponent<AudioSource>().Play();
        enemy1.GetComponent<Animator>().Play("shoot");
        enemy2.GetComponent<Animator>().Play("shoot");
        yield return new WaitForSeconds(4f);
        enemy2.GetComponent<AudioSource>().Stop();
        enemy1.GetComponent<AudioSource>().Stop();
		enemy1.SetActive(false);
		enemy2.SetActive(false);
		enemy3.SetActive(false);
		enemy4.SetActive(false);
        gunman.SetActive(true);
        citizen.SetActive(false);
        carcamera.SetActive(false);
        carcontrols.SetActive(true);
        MD.SetActive(true);
    }
    /// <summary>
    /// The sequence runs 0.1 + 2 + 4 = 6.1 seconds. In this scene, gunparticles2, gunParticlesPos2,
    /// gunParticlesPos3, blastparticlespos, newposition, newposition2 and fixpos are all played
    /// through their Animators. Each must therefore carry an Animator with the named states, and
    /// every one of them is hidden at the end.
    /// </summary>
    IEnumerator lvlstart007()
    {
        yield return new WaitForSeconds(0.1f); 
        enemy1.GetComponent<AudioSource>().Play();
        enemy1.GetComponent<Animator>().Play("sit talk");
        enemy2.GetComponent<Animator>().Play("sit talk");
        enemy3.GetComponent<Animator>().Play("talk");
        enemy4.GetComponent<Animator>().Play("ralling");
        gunparticles2.GetComponent<Animator>().Play("ralling");
        gunParticlesPos2.GetComponent<Animator>().Play("ralling");
        gunParticlesPos3.GetComponent<Animator>().Play("ralling");
        blastparticlespos.GetComponent<Animator>().Play("react");
        gunman.GetComponent<Animator>().Play("punch");
        newposition.GetComponent<Animator>().Play("walk");
        newposition2.GetComponent<Animator>().Play("walk");
        fixpos.GetComponent<Animator>().Play("walk");
        yield return new WaitForSeconds(2f);
        blastparticlespos.GetComponent<Animator>().Play("kick");
        gunman.GetComponent<Animator>().Play("react");
        citizen.GetComponent<Animator>().Play("talk");
        yield return new WaitForSeconds(4f);
        enemy1.GetComponent<AudioSource>().Stop();
        enemy1.SetActive(false);
        enemy3.SetActive(false);
        enemy2.SetActive(false);
        enemy4.SetActive(false);
        gunman.SetActive(false);
        citizen.SetActive(false);
        gunparticles2.SetActive(false);
        gunParticlesPos2.SetActive(false);
        gunParticlesPos3.SetActive(false);
        blastparticlespos.SetActive(false);
        newposition.SetActive(false);
        newposition2.SetActive(false);
        fixpos.SetActive(false);
        carcamera.SetActive(false);
        carcontrols.SetActive(true);
		MD.SetActive(true);     
	}
    /// <summary>
    /// The sequence runs 0.1 + 3.5 + 2 + 3 = 8.6 seconds. enemy4 is hidden at 3.6 s without ever
    /// being animated here.
    /// </summary>
    IEnumerator lvlstart008()
    {
        yield return new WaitForSeconds(0.1f);
        enemy1.GetComponent<AudioSource>().Play();
        enemy1.GetComponent<Animator>().Play("gunwalk");
        enemy2.GetComponent<Animator>().Play("walk");
        enemy3.GetComponent<Animation>().Play("walk");
        yield return new WaitForSeconds(3.5f);
        enemy3.SetActive(false);
        enemy4.SetActive(false);        
        yield return new WaitForSeconds(2f);  
        enemy1.GetComponent<AudioSource>().Stop();
        enemy1.SetActive(false);
        enemy2.SetActive(false);
        // citizen is given to CharterScript at 5.6 s and stays visible under it for 3 s before it
        // is hidden and control passes on.
        citizen.GetComponent<CharterScript>().enabled = true;
        yield return new WaitForSeconds(3f);
        citizen.SetActive(false);
        carcamera.SetActive(false);
        carcontrols.SetActive(true);
		MD.SetActive(true);

	}
    /// <summary>
    /// The sequence runs 0.1 + 2 + 4 = 6.1 seconds, using legacy Animation clips throughout. enemy4
    /// is activated at 2.1 s and is not hidden at the end, so it stays in the scene after the
    /// handover.
    /// </summary>
    IEnumerator lvlstart009()
    {
        yield return new WaitForSeconds(0.1f);
        enemy1.GetComponent<AudioSource>().Play();
        enemy1.GetComponent<Animation>().Play("idle");
        enemy2.GetComponent<Animation>().Play("idle");
        enemy3.GetComponent<Animation>().Play("idle");
        yield return new WaitForSeconds(2f);
        citizen.SetActive(false);
        enemy1.GetComponent<AudioSource>().Stop();
        enemy1.GetComponent<Animation>().Play("death");
        enemy2.GetComponent<Animation>().Play("death");
        enemy3.GetComponent<Animation>().Play("death");
        enemy2.GetComponent<AudioSource>().enabled = true;
        enemy4.SetActive(true);
        yield return new WaitForSeconds(4f);        
		enemy1.SetActive(false);
		enemy2.SetActive(false);
		enemy3.SetActive(false);    
        carcamera.SetActive(false);
        carcontrols.SetActive(true);
        MD.SetActive(true);
    }
    /// <summary>
    /// The sequence runs 0.1 + 2 + 3 = 5.1 seconds. enemy3 plays its death clip at 2.1 s and is not
    /// deactivated at the end, unlike enemy1, enemy2 and enemy4.
    /// </summary>
    IEnumerator lvlstart010()
    {
        yield return new WaitForSeconds(0.1f);
        enemy1.GetComponent<AudioSource>().Play();
        enemy2.GetComponent<AudioSource>().Play();
        enemy1.GetComponent<Animator>().Play("shoot");
        enemy2.GetComponent<Animator>().Play("shoot");
        yield return new WaitForSeconds(2f);
        enemy3.GetComponent<AudioSource>().enabled = true;
        newposition.SetActive(false);
        newposition2.SetActive(false);
        enemy3.GetComponent<Animation>().Play("death");
        enemy1.GetComponent<Animator>().Play("idle");
        enemy2.GetComponent<Animator>().Play("idle");
        enemy1.GetComponent<AudioSource>().Stop();
        yield return new WaitForSeconds(3f);
        enemy2.GetComponent<AudioSource>().Stop();
        enemy1.SetActive(false);
        enemy2.SetActive(false);
        enemy4.SetActive(false);
        citizen.SetActive(false);
        carcamera.SetActive(false);
        carcontrols.SetActive(true);
        MD.SetActive(true);    
    }
    /// <summary>
    /// The sequence runs 0.1 + 1 + 3 = 4.1 seconds. The two audio sources start 1 s apart and stop
    /// together at 4.1 s, before the actors are hidden and gunman is shown.
    /// </summary>
    IEnumerator lvlstart011()
    {
        yield return new WaitForSeconds(0.1f);
        enemy1.GetComponent<AudioSource>().Play();
        enemy1.GetComponent<Animator>().Play("idle");
        yield return new WaitForSeconds(1f);
        enemy2.GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(3f);
        enemy1.GetComponent<AudioSource>().Stop();
        enemy2.GetComponent<AudioSource>().Stop();
        enemy1.SetActive(false);
        enemy2.SetActive(false);
        enemy3.SetActive(false);
        enemy4.SetActive(false);
        gunman.SetActive(true);
        carcamera.SetActive(false);
        carcontrols.SetActive(true);
        MD.SetActive(true);    
    }
    /// <summary>
    /// The sequence runs 0.1 + 2 + 4 = 6.1 seconds, in two phases: a punch and react exchange, then
    /// a 2 s swap to kick, react and talk before everything is hidden.
    /// </summary>
    IEnumerator lvlstart012()
    {
        yield return new WaitForSeconds(0.1f);
        enemy1.GetComponent<AudioSource>().Play();
        enemy1.GetComponent<Animator>().Play("react");
        enemy2.GetComponent<Animator>().Play("punch");
        enemy3.GetComponent<Animator>().Play("ralling");
        enemy4.GetComponent<Animator>().Play("ralling");
        citizen.GetComponent<Animator>().Play("ralling");
        yield return new WaitForSeconds(2f);
        enemy1.GetComponent<Animator>().Play("kick");
        enemy2.GetComponent<Animator>().Play("react");
        citizen.GetComponent<Animator>().Play("talk");
        yield return new WaitForSeconds(4f);
        enemy1.GetComponent<AudioSource>().Stop();
        enemy1.SetActive(false);
        enemy3.SetActive(false);
        enemy2.SetActive(false);
        enemy4.SetActive(false);
        citizen.SetActive(false);
        carcamera.SetActive(false);
        carcontrols.SetActive(true);    
        MD.SetActive(true);
    }
    /// <summary>
    /// The sequence runs 0.1 + 2 + 4 = 6.1 seconds. Audio is started on enemy1 and enemy3 although
    /// enemy3 is never animated. enemy2's AudioSource is enabled at 2.1 s with its death state.
    /// </summary>
    IEnumerator lvlstart013()
    {
        yield return new WaitForSeconds(0.1f);
        enemy1.GetComponent<AudioSource>().Play();
        enemy3.GetComponent<AudioSource>().Play();
        enemy1.GetComponent<Animator>().Play("shoot");     
        enemy2.GetComponent<Animator>().Play("shoot");
        yield return new WaitForSeconds(2f);        
        enemy2.GetComponent<AudioSource>().enabled = true;
        newposition.SetActive(false);
        enemy2.GetComponent<Animator>().Play("death");
        yield return new WaitForSeconds(4f);
        enemy2.GetComponent<AudioSource>().Stop();
        enemy1.GetComponent<AudioSource>().Stop();
        enemy1.SetActive(false);
        enemy2.SetActive(false);
        enemy3.SetActive(false);
        enemy4.SetActive(false);
        gunman.SetActive(true);
        carcamera.SetActive(false);
        carcontrols.SetActive(true);
        MD.SetActive(true);    
    }
    /// <summary>
    /// The sequence runs 0.1 + 2 + 4 = 6.1 seconds, with the same steps as lvlstart004, except that
    /// citizen idles and gunman ends hidden.
    /// </summary>
    IEnumerator lvlstart014()
    {
        yield return new WaitForSeconds(0.1f);
        enemy1.GetComponent<AudioSource>().enabled = true;
        enemy1.GetComponent<Animator>().Play("talk");
        enemy3.GetComponent<Animator>().Play("idle");
        enemy4.GetComponent<Animator>().Play("idle");
        citizen.GetComponent<Animator>().Play("idle");
        yield return new WaitForSeconds(2f);
        enemy2.GetComponent<AudioSource>().enabled = true;
        enemy2.GetComponent<Animator>().Play("talk");
        yield return new WaitForSeconds(4f);
        enemy1.SetActive(false);
        enemy2.SetActive(false);
        enemy3.SetActive(false);
        enemy4.SetActive(false);
        gunman.SetActive(false);
        citizen.SetActive(false);
        carcamera.SetActive(false);
        carcontrols.SetActive(true);
        MD.SetActive(true);    
    }
    /// <summary>
    /// The sequence runs 0.1 + 1 + 1.7 + 1 + 1.5 = 5.3 seconds. It is the only sequence here that
    /// activates fixpos at the end; lvlstart001 and lvlstart007 deactivate it instead.
    /// </summary>
    IEnumerator lvlstart015()
    {
        yield return new WaitForSeconds(0.1f);
        citizen.GetComponent<Animation>().Play("react");
        gunman.GetComponent<Animation>().Play("react");
        enemy1.GetComponent<AudioSource>().Play();
        enemy1.GetComponent<Animator>().Play("kick");
        enemy2.GetComponent<Animator>().Play("kick");
        yield return new WaitForSeconds(1f);
        enemy3.GetComponent<CharterScript>().enabled = true;
        enemy4.GetComponent<CharterScript>().enabled = true;
        enemy3.GetComponent<AudioSource>().enabled = true;
        enemy3.GetComponent<Animation>().Play("run");
        enemy4.GetComponent<Animation>().Play("run");
        yield return new WaitForSeconds(1.7f);
        citizen.GetComponent<AudioSource>().enabled = true;
        citizen.GetComponent<Animation>().Play("death");
        yield return new WaitForSeconds(1f);
        gunman.GetComponent<AudioSource>().enabled = true;
        gunman.GetComponent<Animation>().Play("death");
        enemy1.GetComponent<AudioSource>().Stop();
        newposition.SetActive(false);
        newposition2.SetActive(false);
        enemy1.GetComponent<Animator>().Play("idle");
        enemy2.GetComponent<Animator>().Play("idle");
        yield return new WaitForSeconds(1.5f);        
        MD.SetActive(true);
        enemy1.SetActive(false);
        enemy2.SetActive(false);
        enemy3.SetActive(false);
        enemy4.SetActive(false);
        gunman.SetActive(false);
        fixpos.SetActive(true);
        citizen.SetActive(false);
        carcamera.SetActive(false);
        carcontrols.SetActive(true);
    }
   

	/// <summary>
	/// This reveals the gameplay HUD that Start hid and hides MD again, so it is meant to run after
	/// Start has set up the scene. It does not check whether a lvlstart coroutine is still running.
	/// </summary>
	public void Btn_Play()
	{
		// The branch depends on the build index. Indices 5, 6 and 8 to 11 get identical gun walk
		// states, 7 adds a sit talking state on enemy3, and 12 sets only enemy3. Index 3 and
		// indices 13 to 17 reach the shared steps below with no per-level animation change.
		if (Application.loadedLevel == 4)
		{
			enemy1.GetComponent<Animator>().Play("idle");
			enemy2.GetComponent<Animator>().Play("gun walk");
		}
		if (Application.loadedLevel == 5)
		{
			enemy1.GetComponent<Animator>().Play("gun walk");
			enemy2.GetComponent<Animator>().Play("gun walk");
		}
		if (Application.loadedLevel == 6)
		{
			enemy1.GetComponent<Animator>().Play("gun walk");
			enemy2.GetComponent<Animator>().Play("gun walk");		
		}

		if (Application.loadedLevel == 7)
		{
			enemy1.GetComponent<Animator>().Play("gun walk");
			enemy2.GetComponent<Animator>().Play("gun walk");
			enemy3.GetComponent<Animator>().Play("sit talking");
        }
        
        if (Application.loadedLevel == 8)
		{
			enemy1.GetComponent<Animator>().Play("gun walk");
			enemy2.GetComponent<Animator>().Play("gun walk");
		}

		if (Application.loadedLevel == 9)
		{
			enemy1.GetComponent<Animator>().Play("gun walk");
			enemy2.GetComponent<Animator>().Play("gun walk");		
		}

		if (Application.loadedLevel == 10)
		{
			enemy1.GetComponent<Animator>().Play("gun walk");
			enemy2.GetComponent<Animator>().Play("gun walk");			
		}

		if (Application.loadedLevel == 11)
		{
			enemy1.GetComponent<Animator>().Play("gun walk");
			enemy2.GetComponent<Animator>().Play("gun walk");		
		}

		if (Application.loadedLevel == 12)
		{
            enemy3.GetComponent<Animator>().Play("sit talking");        
		}		
		
		
		
		// FindWithTag returns an active object tagged MainCamera, or null if there is none, and
		// that object must carry timedown. Otherwise this line throws and none of the HUD steps
		// after it run.
		GameObject.FindWithTag("MainCamera").GetComponent<timedown>().enabled = true; Desti.SetActive(true);
		MD.SetActive(false);
		timebg.SetActive(true);
		
		// Ccontrol needs at least six children, each with an Image. Children 0, 1, 2, 3 and 5 are
		// enabled, and child 4 is left as it is.
		Ccontrol.transform.GetChild(0).GetComponent<Image>().enabled = true; Ccontrol.transform.GetChild(1).GetComponent<Image>().enabled = true;
		Ccontrol.transform.GetChild(2).GetComponent<Image>().enabled = true; Ccontrol.transform.GetChild(3).GetComponent<Image>().enabled = true;Ccontrol.transform.GetChild(5).GetComponent<Image>().enabled = true;
		// The map Images are reached by fixed child paths: map/0, map/0/0, map/0/0/1 and map/0/1.
		// These need map's first child to have at least two children, and its first grandchild to
		// have at least two.
		lifebg.SetActive(true); pause.SetActive(true);map.transform.GetChild(0).GetComponent<Image>().enabled = true; map.transform.GetChild(0).GetChild(0).GetComponent<Image>().enabled = true;
		map.transform.GetChild(0).GetChild(0).GetChild(1).GetComponent<Image>().enabled = true; map.transform.GetChild(0).GetChild(1).GetComponent<Image>().enabled = true;
		
	} 


  public Text lvlfailmessage;


}
