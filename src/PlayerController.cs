/*
 * Drives the player character: each Update reads the movement axes and the mouse, moves through
 * the CharacterController, turns the body toward the cursor and fires the current weapon once a
 * Time.time cooldown has passed. Trigger callbacks only record state. OnTriggerStay notes which
 * pickup lies under the player, and OnTriggerEnter raises hit flags or handles exits, keys, doors
 * and bubbles. Update spends the pickups on Space or LeftShift and then clears the touch fields,
 * and LateUpdate turns the hit flags into lost lives and runs the invulnerability countdown.
 * Weapon, hat, cap and level are static and so survive a scene load; Awake re-applies them through
 * activateWeapon(-1) and activateHat(-1), which hide every model, then show the current one and
 * set its multipliers.
 */
using UnityEngine; 

[System.Serializable]
[RequireComponent (typeof(CharacterController))]
public class PlayerController : MonoBehaviour {
	
	/// <summary>
	/// Found by the name "zoop" in Awake; Start and Update use its animation component, so the
	/// scene must contain an object with that name.
	/// </summary>
	GameObject playerModel;
		
	public float speed = 7;
	public float rotateSpeed = 2f;
	/// <summary>
	/// Arm swing clip; Start puts it on layer 10 in additive mode so it plays on top of the walk
	/// and idle clips instead of replacing them.
	/// </summary>
	AnimationState armRun;
	
	public Transform bubblePrefab;
	public Transform firePrefab;
	public Transform rocketPrefab;
	public Transform waterPrefab;
	public Transform pewPrefab;
	public Transform disintPrefab;
	public Transform rockPrefab;
	public Transform slingPrefab;
	public Transform spreadPrefab;
	public Transform vuvuPrefab;
	public Transform spgPrefab;
	public Transform spcPrefab;
	
	/// <summary>
	/// Charge level of the lemon throw. doShooting raises it by .01 per shot while the button is
	/// held, and throwCharged multiplies the throw force by it.
	/// </summary>
	public static float rockMultiplier = 1f;
	/// <summary>
	/// Set by the hat logic in activateHat: 1 by default, 1.8 viking, .7 pope, 1.9 squid.
	/// </summary>
	public static float powerMult = 1f;
	
	/// <summary>
	/// Seconds between shots. activateWeapon overwrites it for each weapon, and doShooting divides
	/// it by fireRateMult. Example: pew at .7 with the cowboy hat (1.5) gives about .47 s between
	/// shots.
	/// </summary>
	public float fireRate = .25f;
	/// <summary>
	/// Time.time after which the next shot or lemon release is allowed; doShooting sets it.
	/// </summary>
	float nextFire;
	/// <summary>
	/// Hat modifiers. activateHat restores the old hat's values to 1 and then applies the new hat's
	/// values.
	/// </summary>
	float fireRateMult = 1f, speedMult = 1f;
	/// <summary>
	/// Number of hits that can be absorbed before lives are taken; only hats 0 and 4 set it to 1.
	/// </summary>
	int injureBuffer;
	
	/// <summary>
	/// Index of the held weapon, 0 to 10, matching the switch cases in gunPickup, activateWeapon
	/// and doShooting. A value of -1 means empty hands after the lemon has been thrown. Being
	/// static, it carries over to the next level.
	/// </summary>
	public static int weapon = 3;
	
	public Transform pylonPrefab;
	public Transform vikingPrefab;
	public Transform footballPrefab;
	public Transform cowboyPrefab;
	public Transform popePrefab;
	public Transform squidPrefab;
	public Transform tophatPrefab;
	public Transform slugPrefab;
	
	/// <summary>
	/// Index of the worn hat, 0 to 7, as used in hatPickup and activateHat; -1 means no hat.
	/// </summary>
	public static int hat = -1;
	Transform hatDrop;
	/// <summary>
	/// Hat index reported by OnTriggerStay for the current frame; Update resets it to -1 at the end
	/// of every frame.
	/// </summary>
	int touchingHat = -1;
	/// <summary>
	/// Pickup object paired with touchingHat; hatPickup casts it back to Object to destroy it.
	/// </summary>
	object touchedHat;
	
	public Transform capRedPrefab;
	public Transform capBluPrefab;
	public Transform capGrnPrefab;
	public Transform capPrpPrefab;
	Transform capDrop;
	public Transform capThrow;
	public Transform deathBubPF;
	public Transform healBubPF;
	int touchingCap = -1;
	object touchedCap;
	
	/// <summary>
	/// Also used as the scene build index passed to Application.LoadLevel, so level numbers must
	/// match the build order.
	/// </summary>
	public static int currentLevel = 1;
	/// <summary>
	/// Length of the invulnerability countdown. injureCount subtracts injureRecover from it on each
	/// LateUpdate while a hit flag is set.
	/// </summary>
	public int injureCounter = 800;
	public float injureRecover = .1f;
	/// <summary>
	/// Raised by the trigger callbacks and read in LateUpdate. Only injureCount lowers them, once
	/// the countdown reaches zero.
	/// </summary>
	public static bool gotHit = false, gotHitBad = false;
	/// <summary>
	/// False while the countdown runs, so a flag that stays set is charged only once.
	/// </summary>
	public bool injurable = true;
	/// <summary>
	/// Holds the starting counter and recover values (800 and .1) so injureCount can restore them.
	/// The constructor runs before Unity applies serialized inspector values, so this keeps the
	/// field defaults, not edited ones.
	/// </summary>
	float[] backup;	//i hate floats so much
	bool isDead = false;
	/// <summary>
	/// Tilt and roll captured in Awake; Update and throwCharged pin these angles so that aiming
	/// changes only the heading.
	/// </summary>
	float originalZ;
	float originalX;
	
	public Transform explosion;
	public Transform laserHit;
	public Transform fireHit;
	
	/// <summary>
	/// Held capsule colour: 0 none, 1 red, 2 green, 3 blue, 4 purple, matching the indices set in
	/// OnTriggerStay and read in capPickup and openCapsule.
	/// </summary>
	public static int cap = 0;
	
	bool hasKey = false;

	/// <summary>
	/// Weapon index of the pickup under the player this frame; -1 when there is none.
	/// </summary>
	int touchingGun = -1;
	object touchedGun;
	
	public Transform bubbleGun;
	public Transform flameGun;
	public Transform rocketGun;
	public Transform pewGun;
	public Transform spreadGun;
	public Transform rockGun;
	public Transform waterGun;
	public Transform disintGun;
	public Transform slingGun;
	public Transform vuvuGun;
	public Transform spGun;
	public Transform spcanGun; 
	/// <summary>
	/// Prefab of the weapon being replaced, chosen in gunPickup before weapon is overwritten.
	/// </summary>
	Transform gunDrop;
	
	/// <summary>
	/// Time when the weapon flavour text reverts to normal; set 5 s ahead by activateWeapon and
	/// checked in Update. FlavText2Timer does the same for hats.
	/// </summary>
	float FlavTextTimer;
	float FlavText2Timer;
	
	public AudioClip switchSound;
	public AudioClip hurtSound;
	public AudioClip keySound;
	public AudioClip doorSound; 
	
	/// <summary>
	/// Copies the initial injury values into backup.
	/// </summary>
	public PlayerController()
	{
		backup = new float[] {injureCounter, injureRecover};
	}
	
	/// <summary>
	/// Captures the base angles and records the highest level reached in PlayerPrefs. It then
	/// re-applies the static weapon and hat to this scene's models and clears any hit left over
	/// from the previous scene.
	/// </summary>
	public void Awake(){ 
		originalZ = transform.eulerAngles.z; 
		originalX = transform.eulerAngles.x; 
		
		if (PlayerPrefs.GetInt("High Level") < currentLevel) 
			PlayerPrefs.SetInt("High Level", currentLevel);
		
		// Must run before Start, which reads animations from playerModel.
		playerModel = GameObject.Find("zoop");
		
		// Passing -1 hides every weapon model, and the second switch in activateWeapon then shows
		// the one held in the static weapon field.
		activateWeapon(-1);
		activateHat(-1);
		// The hit flags are static too; a hit in the last level is not charged again here.
		gotHit = gotHitBad = false;
	
	} 
		
	public void Start()
	{
		// Sets up the additive arm layer once. Update later toggles armRun.enabled depending on
		// whether the player is moving.
		armRun = playerModel.animation["armRun"];
		armRun.layer = 10;
		armRun.blendMode = AnimationBlendMode.Additive;
		armRun.enabled = true;
		
		canisterControl.randomizeColours();
	
	}
	
	// Update is called once per frame
	public void LateUpdate () {
		
		
		// Set by the fallout trigger; the player is moved back to (0,2,0) once and the flag is
		// cleared.
		if(isDead)
		{
			transform.position = new Vector3(0,2,0);
			isDead = false;
		}
		
		
		// A normal hit costs one life unless injureBuffer absorbs it. With hat 0 or 4 the buffer
		// is refilled after each paid hit, so every second hit costs a life: hit one uses the
		// buffer (1 to 0), hit two costs a life and sets the buffer to 1.
		if(gotHit)
		{
			if(injurable)
			{
				audio.PlayOneShot(hurtSound);
				if (injureBuffer == 0)
				{
					HealthControl.LIVES--;
					injurable = false;
					if (hat == 0 || hat == 4) injureBuffer = 1;
				}
				else
				{
					injureBuffer--;
					injurable = false;
				}
			}
			// Called every LateUpdate while the flag stays set, including after injurable turns
			// false; this is what advances the countdown.
			injureCount();   
		}
		else if(gotHitBad)
		{
			if(injurable)
			{
				Instantiate (explosion, gameObject.transform.position , Quaternion.identity); 
				audio.PlayOneShot(hurtSound);
				// Buffer 0 costs two lives. Buffer 1 absorbs one of the two, so one life is lost,
				// and the buffer is refilled for hats 0 and 4. A buffer of 2 or more absorbs the
				// whole hit.
				switch(injureBuffer)
				{
				case 0:
				HealthControl.LIVES -= 2;
				injurable = false;
				if (hat == 0 || hat == 4) injureBuffer = 1;
				break;
				case 1:
				injureBuffer--;
				injurable = false;
				HealthControl.LIVES--;
				if (hat == 0 || hat == 4) injureBuffer = 1;
				break;
				default:
				injureBuffer -= 2;
				injurable = false;
				break;
				}
				}
			injureCount();   
		}
		
		
	}
	
	/// <summary>
	/// Countdown step. The recover amount grows by .6 on every step (.1, .7, 1.3, ...), and the int
	/// cast truncates, so 800 becomes 799, 798, 796, ... and reaches zero after about fifty calls.
	/// The window is therefore counted in frames, not seconds. At zero it clears both hit flags,
	/// restores the starting values and makes the player injurable again.
	/// </summary>
	public void injureCount()
	{
		if (injureCounter < 1)
		{
			gotHit = false;
			gotHitBad = false;
			injureCounter = (int)backup[0];
			injureRecover = backup[1];
			injurable = true;
		}
		else
		{
			
			injureCounter = (int)(injureCounter - injureRecover);
			injureRecover = injureRecover + .6f;
		}
	}
	
	/// <summary>
	/// Runs for every overlapping trigger on each physics step. Pickups record an index and the
	/// object for Update to act on, and the indices match the switches in gunPickup, hatPickup and
	/// capPickup. If several pickups overlap, the last one reported in the step wins.
	/// </summary>
	public void OnTriggerStay(Collider hit)
	{
		// Rocket projectiles are handled here rather than in OnTriggerEnter. They count as bad
		// hits and are destroyed on contact.
		if(hit.gameObject.tag == "enemyProjectileRocket")
		{
			gotHitBad = true;  
			Destroy(hit.gameObject); 
		}	
		else if(hit.gameObject.tag == "rocketPickup")
		{   
			// The weaponControl flags are only set here, never cleared, and they differ by pickup
			// type.
			touchingGun = 2;
			weaponControl.ONROCKET = true;
			touchedGun = hit.gameObject;        
		}
		else if(hit.gameObject.tag == "firePickup")
		{   
			touchingGun = 1;
			weaponControl.ONFLAME = true;
			touchedGun = hit.gameObject;      
		}
		else if(hit.gameObject.tag == "bubblePickup")
		{   
			touchingGun = 0;
			weaponControl.ONBUBBLER = true;
			touchedGun = hit.gameObject;  
		}
		else if(hit.gameObject.tag == "pewPickup")
		{   
			touchingGun = 3;
			weaponControl.ONFLAME = true;
			touchedGun = hit.gameObject; 
		}
		else if(hit.gameObject.tag == "spreadPickup")
		{   
			touchingGun = 4;
			weaponControl.ONBUBBLER = true;
			touchedGun = hit.gameObject; 
		}
		else if(hit.gameObject.tag == "rockPickup")
		{
			touchingGun = 5;
			weaponControl.ONFLAME = true;
			touchedGun = hit.gameObject; 
		}
		else if(hit.gameObject.tag == "waterPickup")
		{
			touchingGun = 6;
			weaponControl.ONBUBBLER = true;
			touchedGun = hit.gameObject; 
		}
		else if(hit.gameObject.tag == "disintPickup")
		{
			touchingGun = 7;
			weaponControl.ONFLAME = true;
			touchedGun = hit.gameObject; 
		}
		else if(hit.gameObject.tag == "vuvuPickup")
		{
			touchingGun = 8;
			weaponControl.ONFLAME = true;
			touchedGun = hit.gameObject; 
		}
		else if(hit.gameObject.tag == "spGunPickup")
		{
			touchingGun = 9;
			weaponControl.ONFLAME = true;
			touchedGun = hit.gameObject; 
		}
		else if(hit.gameObject.tag == "spCannonPickup")
		{
			touchingGun = 10;
			weaponControl.ONFLAME = true;
			touchedGun = hit.gameObject; 
		}
		else if(hit.gameObject.tag == "footballPickup")
		{   
			// Hat indices: 0 football, 1 cowboy, 2 pylon, 3 viking, 4 pope, 5 squid, 6 tophat, 7
			// slug.
			touchingHat = 0;
			touchedHat = hit.gameObject;       
		}
		else if(hit.gameObject.tag == "cowboyPickup")
		{   
			touchingHat = 1;
			touchedHat = hit.gameObject;       
		}
		else if(hit.gameObject.tag == "pylonPickup")
		{   
			touchingHat = 2;
			touchedHat = hit.gameObject;       
		}
		else if(hit.gameObject.tag == "vikingPickup")
		{   
			touchingHat = 3;
			touchedHat = hit.gameObject;       
		}
		else if(hit.gameObject.tag == "popePickup")
		{   
			touchingHat = 4;
			touchedHat = hit.gameObject;       
		}
		else if(hit.gameObject.tag == "squidPickup")
		{   
			touchingHat = 5;
			touchedHat = hit.gameObject;       
		}
		else if(hit.gameObject.tag == "tophatPickup")
		{   
			touchingHat = 6;
			touchedHat = hit.gameObject;       
		}
		else if(hit.gameObject.tag == "slugPickup")
		{   
			touchingHat = 7;
			touchedHat = hit.gameObject;       
		}
		else if(hit.gameObject.tag == "capRedPickup")
		{
			// Capsule indices start at 1 because 0 means no capsule.
			touchingCap = 1;
			touchedCap = hit.gameObject;
		}
		else if(hit.gameObject.tag == "capGrnPickup")
		{
			touchingCap = 2;
			touchedCap = hit.gameObject;
		}
		else if(hit.gameObject.tag == "capBluPickup")
		{
			touchingCap = 3;
			touchedCap = hit.gameObject;
		}
		else if(hit.gameObject.tag == "capPrpPickup")
		{
			touchingCap = 4;
			touchedCap = hit.gameObject;
		}
	}
	
	/// <summary>
	/// One-shot contacts: falling out, projectile and chaser hits, level exits, keys, doors and
	/// bubbles.
	/// </summary>
	public void OnTriggerEnter(Collider hit)
	{
		if(hit.gameObject.tag == "fallout")
		{
			// Sets lives to 0 and schedules the respawn move in LateUpdate.
			isDead = true; 
			HealthControl.LIVES = 0; 
		}
		else if(hit.gameObject.tag == "enemyProjectile")
		{
			gotHit = true;
			// The laser effect appears at the projectile's position, while the fire effect below
			// appears at the player's.
			Instantiate (laserHit, hit.gameObject.transform.position , Quaternion.identity); 
			Destroy(hit.gameObject); 
		}
		else if(hit.gameObject.tag == "enemyProjectileFire")
		{
			gotHit = true;
			Instantiate (fireHit, gameObject.transform.position , Quaternion.identity);
			Destroy(hit.gameObject);  
		}
		else if(hit.gameObject.tag == "chaser")
		{
			print("owwww");
			gotHitBad = true; 
			// The chaser's collider must be a child of an object carrying enemyHealth; the chaser
			// is killed as it hurts the player.
			hit.gameObject.transform.parent.GetComponent<enemyHealth>().health = 0; 
		}
		else if(hit.gameObject.tag == "levelUp")
		{   
			// Moves on to the next scene: 100 points, a high-level update and a load of the scene
			// at build index currentLevel. The static fields for weapon, hat, cap and level carry
			// over to it.
			currentLevel++;
			floorDisplay.CURRENTFLOOR = currentLevel;
			ScoreControl.currentScore += 100;
			
			if (PlayerPrefs.GetInt("High Level") < currentLevel) 
				PlayerPrefs.SetInt("High Level", currentLevel);
			
			Application.LoadLevel(currentLevel);
		}
		else if(hit.gameObject.tag == "aKey")
		{
			keyControl.HASKEY = true;	//so there's a difference between key items and real world keys now
			ScoreControl.currentScore += 30;
			audio.PlayOneShot(keySound);
			Destroy(hit.gameObject);
		}
		else if(hit.gameObject.tag == "aDoor")
		{
			// The door object must have children named VertDoor, lockedDoor and lockedDoor2, and
			// opening one uses up the key.
			if (keyControl.HASKEY)
			{
				//play sound effect
				print("unlocking");
				audio.PlayOneShot(doorSound);
				Destroy(hit.gameObject.transform.Find("VertDoor").gameObject);
				hit.gameObject.transform.Find("lockedDoor").gameObject.animation.CrossFade("doorOpen");
				hit.gameObject.transform.Find("lockedDoor2").gameObject.animation.CrossFade("doorOpen");
				keyControl.HASKEY = false;
			}
			else print("touching");
		}
		else if(hit.gameObject.tag == "healBubble")
		{
			print("healin");
			// Heals 3 lives, capped at 7. Example: 4 becomes 7 and 5 becomes 7, and any value
			// above 4 is set to 7.
			if (HealthControl.LIVES <= 4) HealthControl.LIVES += 3;
			else HealthControl.LIVES = 7;
		}
		else if(hit.gameObject.tag == "deathBubble")
		{
			gotHitBad = true;
		}
		
	}
	
	/// <summary>
	/// Swaps the held weapon for the one under the player. The prefab for the old weapon is chosen
	/// before weapon is overwritten. A copy of the old gun is dropped .55 below the player unless
	/// the hands were empty (-1). activateWeapon then hides the old model and shows the new one.
	/// </summary>
	public void gunPickup()
	{
			audio.PlayOneShot(switchSound);
			// Requires an object tagged weaponHUD with a weaponDisplay component, since the result
			// is used directly.
			GameObject.FindGameObjectWithTag("weaponHUD").GetComponent<weaponDisplay>()
				.cycleWeapon(touchingGun);
		
			var oldWeap = weapon;
		switch(weapon)
		{
		case 0: gunDrop = bubbleGun; break;
		case 1: gunDrop = flameGun; break;
		case 2: gunDrop = rocketGun; break;
		case 3: gunDrop = pewGun; break;
		case 4: gunDrop = spreadGun; break;
		case 5: gunDrop = rockGun; break;
		case 6: gunDrop = waterGun; break;
		case 7: gunDrop = disintGun; break;
		case 8: gunDrop = vuvuGun; break;
		case 9: gunDrop = spGun; break;
		case 10: gunDrop = spcanGun; break;
		}
		weapon = touchingGun;
		Destroy((Object)touchedGun);
		if (oldWeap > -1)
		{
			var gunholder = (Transform)Instantiate (gunDrop, gameObject.transform.position , Quaternion.identity);
			gunholder.transform.Translate(Vector3.up * -.55f, Space.World);//actually put gun on ground
		}
		activateWeapon(oldWeap);
	}
		
	
	/// <summary>
	/// Same swap pattern as gunPickup. activateHat(oldHat) first removes the old hat's modifiers
	/// and then applies the new one's.
	/// </summary>
	public void hatPickup()	//includes code to actually drop the old hat and alter speedMult or whatever
	{
		audio.PlayOneShot(switchSound);   
		var oldHat = hat;
		switch (hat)
		{
		case 0: hatDrop = footballPrefab; break;
		case 1: hatDrop = cowboyPrefab; break;
		case 2: hatDrop = pylonPrefab; break;
		case 3: hatDrop = vikingPrefab; break;
		case 4: hatDrop = popePrefab; break;
		case 5: hatDrop = squidPrefab; break;
		case 6: hatDrop = tophatPrefab; break;
		case 7: hatDrop = slugPrefab; break;
		}
		hat = touchingHat;
		Destroy((Object)touchedHat);
		if (oldHat > -1)
		{
			var hatthing = (Transform)Instantiate (hatDrop, gameObject.transform.position , Quaternion.identity);	//aaand drop old thing
			hatthing.transform.Translate(Vector3.up * -.55f, Space.World);//actually put hat on ground
		}
		activateHat(oldHat);
	}
	
	/// <summary>
	/// Swaps capsules. Nothing is dropped when the old value is 0, since that means no capsule, and
	/// no model toggling is needed.
	/// </summary>
	public void capPickup()
	{
		audio.PlayOneShot(switchSound);
		canisterControl.cycleCapsule(touchingCap);
		
			var oldCap = cap;
		switch(cap)
		{
			case 1: capDrop = capRedPrefab; break;
			case 2: capDrop = capGrnPrefab; break;
			case 3: capDrop = capBluPrefab; break;
			case 4: capDrop = capPrpPrefab; break;
		}
		cap = touchingCap;
		Destroy((Object)touchedCap);
		if (oldCap > 0)
		{
			var capthing = (Transform)Instantiate (capDrop, gameObject.transform.position , Quaternion.identity);	//aaand drop old thing
			capthing.transform.Translate(Vector3.up * -.55f, Space.World);//actually put cap on ground
		}
		
	}
	
	/// <summary>
	/// Phase one hides the renderers of oldWeap, or of all weapons when it is -1. Phase two shows
	/// the current weapon, sets its fireRate and points the flavour text at it. oldWeap is unboxed
	/// with an int cast, so it must be given a boxed int. Each tag must be on an object in the
	/// scene, because the lookup result is used without a check.
	/// </summary>
	public void activateWeapon(object oldWeap)
	{
		FlavTextTimer = Time.time + 5;
		Component[] childRender;
		switch((int)oldWeap)
		{		//i hate all these damn brackets
			case -1:
			childRender = GameObject.FindGameObjectWithTag("rocketLauncher").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer c in childRender) 
			{
				c.enabled = false;
			}
			childRender = GameObject.FindGameObjectWithTag("bubbleGun").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer b in childRender) 
			{
				b.enabled = false;
			}
			childRender = GameObject.FindGameObjectWithTag("disintGun").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer d in childRender) 
			{
				d.enabled = false;
			}
			childRender = GameObject.FindGameObjectWithTag("rock").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer r in childRender) 
			{
				r.enabled = false;
			}
			childRender = GameObject.FindGameObjectWithTag("pewPew").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer p in childRender) 
			{
				p.enabled = false;
			}
			childRender = GameObject.FindGameObjectWithTag("spreadGun").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer w in childRender) 
			{
				w.enabled = false;
			}
			childRender = GameObject.FindGameObjectWithTag("waterGun").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer y in childRender) 
			{
				y.enabled = false;
			}
			childRender = GameObject.FindGameObjectWithTag("flameThrower").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer f in childRender) 
			{
				f.enabled = false;
			}
			childRender = GameObject.FindGameObjectWithTag("vuvu").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer v in childRender) 
			{
				v.enabled = false;
			}
			childRender = GameObject.FindGameObjectWithTag("spGun").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer spg in childRender) 
			{
				spg.enabled = false;
			}
			childRender = GameObject.FindGameObjectWithTag("spCannon").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer spc in childRender) 
			{
				spc.enabled = false;
			}
			break;
			
			case 0: 
			childRender = GameObject.FindGameObjectWithTag("bubbleGun").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer g1 in childRender) 
			{
				g1.enabled = false;
			}
			break;
			
			case 1:
			childRender = GameObject.FindGameObjectWithTag("flameThrower").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer g2 in childRender) 
			{
				g2.enabled = false;
			}
			break;
			
			case 2:
			childRender = GameObject.FindGameObjectWithTag("rocketLauncher").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer g3 in childRender) 
			{
				g3.enabled = false;
			}
			break;
			
			case 3:
			childRender = GameObject.FindGameObjectWithTag("pewPew").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer g4 in childRender) 
			{
				g4.enabled = false;
			}
			break;
						
			case 4:
			childRender = GameObject.FindGameObjectWithTag("spreadGun").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer g5 in childRender) 
			{
				g5.enabled = false;
			}
			break;
			
			case 5:
			childRender = GameObject.FindGameObjectWithTag("rock").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer g6 in childRender) 
			{
				g6.enabled = false;
			}
			break;
			
			case 6:
			childRender = GameObject.FindGameObjectWithTag("waterGun").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer g7 in childRender) 
			{
				g7.enabled = false;
			}
			break;
			
			case 7:
			childRender = GameObject.FindGameObjectWithTag("disintGun").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer g8 in childRender) 
			{
				g8.enabled = false;
			}
			break;
			
			case 8:
			childRender = GameObject.FindGameObjectWithTag("vuvu").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer g9 in childRender) 
			{
				g9.enabled = false;
			}
			break;
			
			case 9:
			childRender = GameObject.FindGameObjectWithTag("spGun").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer g10 in childRender) 
			{
				g10.enabled = false;
			}
			break;
			
			case 10:
			childRender = GameObject.FindGameObjectWithTag("spCannon").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer g11 in childRender) 
			{
				g11.enabled = false;
			}
			break;
		}
		
		// For weapon -1 no case matches, so nothing is shown and fireRate keeps the last weapon's
		// value. Rates of .01 amount to one shot per frame, because Update fires at most once per
		// frame.
		switch(weapon)
		{
			case 0: 	
			fireRate = .15f;
			childRender = GameObject.FindGameObjectWithTag("bubbleGun").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer g1 in childRender) 
			{
				g1.enabled = true;
			}
			flavourTextHolder.weaponNum = 0;
			break;
			
			case 1:
			fireRate = .01f;
			childRender = GameObject.FindGameObjectWithTag("flameThrower").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer g2 in childRender) 
			{
				g2.enabled = true;
			}
			flavourTextHolder.weaponNum = 1;
			break;
			
			case 2:
			fireRate = 1.5f;
			childRender = GameObject.FindGameObjectWithTag("rocketLauncher").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer g3 in childRender) 
			{
				g3.enabled = true;
			}
			flavourTextHolder.weaponNum = 2;
			break;
			
			case 3:
			fireRate = .7f;
			childRender = GameObject.FindGameObjectWithTag("pewPew").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer g4 in childRender) 
			{
				g4.enabled = true;
			}
			flavourTextHolder.weaponNum = 3;
			break;
			
			case 4:
			fireRate = .5f;
			childRender = GameObject.FindGameObjectWithTag("spreadGun").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer g5 in childRender) 
			{
				g5.enabled = true;
			}
			flavourTextHolder.weaponNum = 4;
			break;
			
			case 5:
			fireRate = .01f;
			childRender = GameObject.FindGameObjectWithTag("rock").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer g6 in childRender) 
			{
				g6.enabled = true;
			}
			flavourTextHolder.weaponNum = 5;
			break;
			
			case 6:
			fireRate = .01f;
			childRender = GameObject.FindGameObjectWithTag("waterGun").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer g7 in childRender) 
			{
				g7.enabled = true;
			}
			flavourTextHolder.weaponNum = 6;
			break;
			
			case 7:
			fireRate = 2.5f;
			childRender = GameObject.FindGameObjectWithTag("disintGun").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer g8 in childRender) 
			{
				g8.enabled = true;
			}
			flavourTextHolder.weaponNum = 7;
			break;
			
			case 8:
			fireRate = .01f;
			childRender = GameObject.FindGameObjectWithTag("vuvu").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer g9 in childRender) 
			{
				g9.enabled = true;
			}
			flavourTextHolder.weaponNum = 8;
			break;
			
			case 9:
			fireRate = .1f;
			childRender = GameObject.FindGameObjectWithTag("spGun").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer g10 in childRender) 
			{
				g10.enabled = true;
			}
			flavourTextHolder.weaponNum = 9;
			break;
			
			case 10:
			fireRate = .15f;
			childRender = GameObject.FindGameObjectWithTag("spCannon").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer g11 in childRender) 
			{
				g11.enabled = true;
			}
			flavourTextHolder.weaponNum = 10;
			break;
		}
	}
	
	
	/// <summary>
	/// Phase one hides the old hat and restores the values it changed; case -1 only hides models.
	/// Phase two shows the current hat and applies its modifiers. The static powerMult and cursor
	/// state survive scene loads, while the instance multipliers start at 1 in each scene.
	/// </summary>
	public void activateHat(object oldHat)
	{
		FlavText2Timer = Time.time + 5;
		Component[] childRender;
		switch((int)oldHat)
		{
			case -1:
			childRender = GameObject.FindGameObjectWithTag("football").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer n in childRender) 
			{
				n.enabled = false;
			}
			childRender = GameObject.FindGameObjectWithTag("cowboy").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer o in childRender) 
			{
				o.enabled = false;
			}
			childRender = GameObject.FindGameObjectWithTag("pylon").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer m in childRender) 
			{
				m.enabled = false;
			}
			childRender = GameObject.FindGameObjectWithTag("viking").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer l in childRender) 
			{
				l.enabled = false;
			}
			childRender = GameObject.FindGameObjectWithTag("pope").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer x in childRender) 
			{
				x.enabled = false;
			}
			childRender = GameObject.FindGameObjectWithTag("squid").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer y in childRender) 
			{
				y.enabled = false;
			}
			childRender = GameObject.FindGameObjectWithTag("tophat").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer z in childRender) 
			{
				z.enabled = false;
			}
			childRender = GameObject.FindGameObjectWithTag("slug").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer aa in childRender) 
			{
				aa.enabled = false;
			}
			break;
			
			case 0: 
			childRender = GameObject.FindGameObjectWithTag("football").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer n1 in childRender) 
			{
				n1.enabled = false;
			}
			speedMult = 1;
			injureBuffer = 0;
			break;
			
			case 1:
			childRender = GameObject.FindGameObjectWithTag("cowboy").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer o1 in childRender) 
			{
				o1.enabled = false;
			}
			fireRateMult = 1;
			break;
			
			case 2:
			childRender = GameObject.FindGameObjectWithTag("pylon").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer m1 in childRender) 
			{
				m1.enabled = false;
			}
			speedMult = 1f;
			break;
						
			case 3:
			childRender = GameObject.FindGameObjectWithTag("viking").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer l1 in childRender) 
			{
				l1.enabled = false;
			}
			powerMult = 1f;
			speedMult = 1;
			break;
			
			case 4:
			childRender = GameObject.FindGameObjectWithTag("pope").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer x1 in childRender) 
			{
				x1.enabled = false;
			}
			powerMult = 1f;
			injureBuffer = 0;
			break;
			
			case 5:
			childRender = GameObject.FindGameObjectWithTag("squid").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer y1 in childRender) 
			{
				y1.enabled = false;
			}
			powerMult = 1;
			// The squid hat turns the cursor flag off, so it is switched back on when that hat is
			// removed.
			cursor.CURSORON = true;
			break;
			
			case 6:
			childRender = GameObject.FindGameObjectWithTag("tophat").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer z1 in childRender) 
			{
				z1.enabled = false;
			}
			speedMult = 1;
			fireRateMult = 1;
			break;
			
			case 7:
			childRender = GameObject.FindGameObjectWithTag("slug").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer aa1 in childRender) 
			{
				aa1.enabled = false;
			}
			fireRateMult = 1;
			speedMult = 1;
			break;
		}
		
		switch(hat)
		{
			case 0: 	
			childRender = GameObject.FindGameObjectWithTag("football").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer n2 in childRender) 
			{
				n2.enabled = true;
			}
			speedMult = 1.1f;
			injureBuffer = 1;
			flavourTextHolder2.hatNum = 0;
			break;
			
			case 1:
			fireRateMult = 1.5f;
			childRender = GameObject.FindGameObjectWithTag("cowboy").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer o2 in childRender) 
			{
				o2.enabled = true;
			}
			flavourTextHolder2.hatNum = 1;
			break;
			
			case 2:
			speedMult = 1.5f;
			childRender = GameObject.FindGameObjectWithTag("pylon").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer m2 in childRender) 
			{
				m2.enabled = true;
			}
			flavourTextHolder2.hatNum = 2;
			break;
			
			case 3:
			powerMult = 1.8f;
			speedMult = .7f;
			childRender = GameObject.FindGameObjectWithTag("viking").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer l2 in childRender) 
			{
				l2.enabled = true;
			}
			flavourTextHolder2.hatNum = 3;
			break;
			
			case 4:
			childRender = GameObject.FindGameObjectWithTag("pope").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer x2 in childRender) 
			{
				x2.enabled = true;
			}
			powerMult = .7f;
			injureBuffer = 1;
			flavourTextHolder2.hatNum = 4;
			break;
			
			case 5:
			childRender = GameObject.FindGameObjectWithTag("squid").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer y2 in childRender) 
			{
				y2.enabled = true;
			}
			powerMult = 1.9f;
			cursor.CURSORON = false;
			flavourTextHolder2.hatNum = 5;
			break;
			
			case 6:
			childRender = GameObject.FindGameObjectWithTag("tophat").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer z2 in childRender) 
			{
				z2.enabled = true;
			}
			// The tophat trades speed for fire rate. With pew, .7 / .6 gives about 1.17 s between
			// shots; the slug's 2 gives .35 s.
			speedMult = 1.6f;
			fireRateMult = .6f;
			flavourTextHolder2.hatNum = 6;
			break;
			
			case 7:
			childRender = GameObject.FindGameObjectWithTag("slug").GetComponentsInChildren(typeof(Renderer));
			foreach (Renderer aa2 in childRender) 
			{
				aa2.enabled = true;
			}
			fireRateMult = 2;
			speedMult = .55f;
			flavourTextHolder2.hatNum = 7;
			break;
		}
	}
	
	/// <summary>
	/// Fires one shot of the held weapon. It sets the next cooldown first, then spawns the
	/// projectile at the named spawnPoint child of the weapon model and pushes it with a single
	/// AddForce. The tag it gives each projectile marks its damage type for whatever it hits.
	/// </summary>
	public void doShooting()	//bunch of code
	{
		nextFire = Time.time + fireRate / fireRateMult;
		switch (weapon)
		{
			case 0:
			var bubble = (Transform)Instantiate (bubblePrefab, transform.Find("BubbleGun").Find("spawnPoint").transform.position, transform.rotation);//make the thing
			bubble.gameObject.tag = "playerProjectile";														//make the projectile do damage
			bubble.rigidbody.AddForce(transform.forward * 2000);											//shoot it
			var random = Random.Range(-.15f, .15f);	   															 //use a local variable
			bubble.transform.localScale +=  new Vector3(random, random, random);							//slightly skew size of projectile		
			break;
			
			case 1:
			// Flame uses the identity rotation, unlike the other projectiles, and gets a random
			// sideways push of up to 300 in either direction.
			var fire = (Transform)Instantiate (firePrefab, transform.Find("Flamethrower").Find("spawnPoint").transform.position, Quaternion.identity);
			fire.gameObject.tag = "playerProjectileFire";													 //make the damage correspond
			fire.rigidbody.AddForce(transform.forward * 1000);												 //shoot forward
			fire.rigidbody.AddForce(transform.right * Random.Range(-300f, 300f));								//then shoot a little bit off-center
			break;
			
			case 2:
			var rocket = (Transform)Instantiate (rocketPrefab, transform.Find("RocketLauncher").Find("spawnPoint").transform.position, transform.rotation);
			rocket.gameObject.tag = "playerProjectileRocket";
			rocket.rigidbody.AddForce(transform.forward * 500);
			break;
			
			case 3:
			var pew = (Transform)Instantiate (pewPrefab, transform.Find("PewPew").Find("spawnPoint").transform.position, transform.rotation);
			pew.gameObject.tag = "playerProjectileLaser";
			pew.rigidbody.AddForce(transform.forward * 1500);
			break;
			
			case 4:
			// Three pellets from one point: one straight ahead and two pushed 500 to the right and
			// 500 to the left.
			var spread = (Transform)Instantiate (spreadPrefab, transform.Find("Scattergun").Find("spawnPoint").transform.position, transform.rotation);//spawn 3 in diff dirs
			spread.gameObject.tag = "playerProjectileLaser";
			spread.rigidbody.AddForce(transform.forward * 1500);
			var spread2 = (Transform)Instantiate (spreadPrefab, transform.Find("Scattergun").Find("spawnPoint").transform.position, transform.rotation);
			spread2.gameObject.tag = "playerProjectileLaser";
			spread2.rigidbody.AddForce(transform.forward * 1500);
			spread2.rigidbody.AddForce(transform.right * 500);
			var spread3 = (Transform)Instantiate (spreadPrefab, transform.Find("Scattergun").Find("spawnPoint").transform.position, transform.rotation);
			spread3.gameObject.tag = "playerProjectileLaser";
			spread3.rigidbody.AddForce(transform.forward * 1500);
			spread3.rigidbody.AddForce(transform.right * -500);
			break;
			
			case 5:
			// Holding the button with the lemon charges the throw instead of firing. At fireRate
			// .01 this is about one step per frame, from 1 up to about 2.8, roughly 180 steps.
			// throwCharged does the throw.
			if (rockMultiplier < 2.8f) 
			{
				rockMultiplier += .01f;		//cheap hack to cache height
				print(rockMultiplier);
			}
			
			break;
			
			case 6:
			var water = (Transform)Instantiate (waterPrefab, transform.Find("SuperSoaker").Find("spawnPoint").transform.position, transform.rotation);
			water.gameObject.tag = "playerProjectileWater";
			water.rigidbody.AddForce(transform.forward * 1000);
			break;
			
			case 7:	//probably a good idea to slow fireRate for this
			var disint = (Transform)Instantiate (disintPrefab, transform.Find("Disintergrator").Find("spawnPoint").transform.position, transform.rotation);
			disint.gameObject.tag = "playerProjectileDisint";
			disint.rigidbody.AddForce(transform.forward * 400);
			break;
			
			case 8:	
			var vuvu = (Transform)Instantiate (vuvuPrefab, transform.Find("Vevuzela").Find("spawnPoint").transform.position, transform.rotation);
			vuvu.gameObject.tag = "playerProjectileVuvu";
			vuvu.rigidbody.AddForce(transform.forward * 1000);
			vuvu.rigidbody.AddForce(transform.right * Random.Range(-300f, 300f));
			break;
			
			case 9:	
			var spg = (Transform)Instantiate (spgPrefab, transform.Find("SpaceGun").Find("spawnPoint").transform.position, transform.rotation);
			spg.gameObject.tag = "playerProjectileSpg";
			spg.rigidbody.AddForce(transform.forward * 1500);
			break;
			
			case 10:	
			var spc = (Transform)Instantiate (spcPrefab, transform.Find("SpaceCannon").Find("spawnPoint").transform.position, transform.rotation);
			spc.gameObject.tag = "playerProjectileSpc";
			spc.rigidbody.AddForce(transform.forward * 400);
			spc.rigidbody.AddForce(transform.right * Random.Range(-200f, 200f));
			break;
		}
		
	}
	
	/// <summary>
	/// Only the lemon (weapon 5) reacts. It spawns the rock at the LemonRock child, aims it at the
	/// cursor using the same projection as Update and throws it with force 200 × rockMultiplier:
	/// 200 uncharged, about 560 at full charge. Afterwards the hands are empty (-1), so the next
	/// gunPickup drops nothing.
	/// </summary>
	public void throwCharged()	//for releasing the mouse button after charging the lemon gun
	{
		switch(weapon)
		{		//yeah i hate it too
			case 5:	
			var rock = (Transform)Instantiate (rockPrefab, transform.Find("LemonRock").transform.position, transform.rotation);
			rock.gameObject.tag = "playerProjectileRock";
			var mouse = Input.mousePosition;
			var worldScreenCoordinates = new Vector3(mouse.x, mouse.y, Camera.main.transform.position.y - transform.position.y);
			var wsc = Camera.main.ScreenToWorldPoint(worldScreenCoordinates);
			rock.transform.LookAt(wsc);
			Vector3 rockAngles = rock.transform.eulerAngles;
			rockAngles.z = originalZ; 
			rock.transform.eulerAngles = rockAngles;
			rockAngles = rock.transform.eulerAngles;
			rockAngles.x = originalX; 
			rock.transform.eulerAngles = rockAngles;
			rock.rigidbody.AddForce(rock.transform.forward * 200 * rockMultiplier);
			weapon = -1;
			activateWeapon(-1);
			break;
		}
			
			
	}
	
	/// <summary>
	/// Throws the held capsule forward from gun/spawnPoint and passes its colour number to
	/// canisterCollide. It then clears the capsule from the HUD and from cap. Update calls it only
	/// while cap is above 0, so holding the button throws just once.
	/// </summary>
	public void throwCapsule()//fairly lazy piggyback of throwcharge, again
	{
		var capRock = (Transform)Instantiate (capThrow, transform.Find("gun").Find("spawnPoint").transform.position, transform.rotation);
		capRock.GetComponent<canisterCollide>().assignNum(cap);
		capRock.rigidbody.AddForce(transform.forward * 1000);
		
		canisterControl.cycleCapsule(0);

		cap = 0;
	}
	
	/// <summary>
	/// The held colour's health flag from canisterControl decides whether a heal or a death bubble
	/// spawns at the muzzle. The capsule is then cleared. Update only calls this when cap is above
	/// 0.
	/// </summary>
	public void openCapsule()
	{
		var heals = false;
		switch (cap)
		{ 
			case 1: heals = canisterControl.redHealth; break;
			case 2: heals = canisterControl.grnHealth; break;
			case 3: heals = canisterControl.bluHealth; break;
			case 4: heals = canisterControl.prpHealth; break;
		}
		if (heals) 
		{
			Instantiate (healBubPF, transform.Find("gun").Find("spawnPoint").transform.position, transform.rotation);
		} 
		else
		{
			Instantiate (deathBubPF, transform.Find("gun").Find("spawnPoint").transform.position, transform.rotation);
		}
		
		canisterControl.cycleCapsule(0);
		cap = 0;
	}
	
	// Update is called once per frame 
	public void Update () {
		// RequireComponent on the class ensures this component exists.
		CharacterController controller = GetComponent<CharacterController>();
		
		//basic 4-dir movement
		var move = new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
		// Full input at speed 7 with the pylon hat (1.5) moves 10.5 units per second.
		move *= speed * speedMult;
		controller.Move(move * Time.deltaTime);
		
		// SimpleMove applies gravity, which Move does not; the zero vector adds no further
		// horizontal motion.
		controller.SimpleMove(new Vector3(0,0,0));
		
		
		var mouse = Input.mousePosition;	//and aiming toward cursor
		// Depth equals the camera's height above the player, so the projected point lies at the
		// player's height when the camera looks straight down.
		var worldScreenCoordinates = new Vector3(mouse.x, mouse.y, Camera.main.transform.position.y - transform.position.y);
		var wsc = Camera.main.ScreenToWorldPoint(worldScreenCoordinates);
		transform.LookAt(wsc);
		Vector3 angles = transform.eulerAngles;
		angles.z = originalZ; //prev used Quaternion.Euler to swivel around, but since the model-mixin kinda spars with axes, this is more consistent
		transform.eulerAngles = angles;
		angles = transform.eulerAngles;
		angles.x = originalX; //but i'm pretty sure that forcing the z to stay put could be exploited by weird rolling movements
		transform.eulerAngles = angles;
		
		// A dead zone of .2 on either axis separates walking from idle animation.
		if (Input.GetAxis("Vertical") > .2f || Input.GetAxis("Vertical") < -.2f || Input.GetAxis("Horizontal") > .2f || Input.GetAxis("Horizontal") < -.2f)
		{
			playerModel.animation.CrossFade("zoopWalk");
			armRun.enabled = true;
			playerModel.animation.CrossFade("armRun");
		}
		else
		{
			armRun.enabled = false;
			playerModel.animation.CrossFade("idle");
		}
		
		if (Time.time > FlavTextTimer) flavourTextHolder.weaponNum = -1;//return to normal flavour text
		if (Time.time > FlavText2Timer) flavourTextHolder2.hatNum = -1;
		
		// With the vuvu (weapon 8) shooting is automatic and skips both mouse checks.
		if (weapon == 8 && Time.time > nextFire)
		{
			doShooting();//this is a cheap hack to make vuvu keep shooting
		}
		else 
		{
			if (Input.GetMouseButton(0) && Time.time > nextFire)//so if the trigger is held down, it keeps shooting
				doShooting();
			// Release handling for the lemon; throwCharged does nothing for other weapons.
			if (Input.GetMouseButtonUp(0) && Time.time > nextFire) //or on a mouse up
				throwCharged();
		}
		if (Input.GetMouseButton(1) && cap > 0) //if the right mouse button is pressed, and the player has a capsule
			throwCapsule();
		if (Input.GetKeyDown(KeyCode.E) && cap > 0) //or press a key
			openCapsule();
		// One press acts on every kind of pickup being touched, so a gun, a hat and a capsule can
		// be taken in the same frame.
		if (Input.GetKeyDown(KeyCode.LeftShift) || Input.GetKeyDown(KeyCode.Space))	//or if they pick something up with space or leftshift
		{
			if (touchingGun >= 0) 
			{
				gunPickup();
			}
			if (touchingHat >= 0) 
			{
				hatPickup();				
			}
			if (touchingCap >= 0) 
			{
				capPickup();
			}
		}
		
		
		// Cleared every frame, so a pickup only counts while OnTriggerStay keeps reporting it
		// before the next Update.
		touchingGun = -1;	//and reset whether the player is actually touching something
		touchedGun = null;
		touchingHat = -1;
		touchedHat = null;
		touchingCap = -1;   
		touchedCap = null;
		//positions and rotations are the most brain-melting thing ever
	}
}
