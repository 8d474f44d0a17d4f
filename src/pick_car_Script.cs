/*
 * Lets the player character grab the current car and throw it. Each frame, Update maps the static
 * Check_Detect.current_car_No (1 to 36) onto the matching car1..car36 field and stores it in
 * Child_Current_Car. pick_Car widens the camera, plays the grab animation and starts real_car.
 * real_car hides the scene car, spawns a copy of Child_Current_Car at Generate_Pos, holds it
 * still, launches it along the player's facing, then explodes and removes it about 5.8 s after the
 * call. Child_Current_Car is read only when the copy is spawned, so Update must have set it by
 * then.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class pick_car_Script : MonoBehaviour {
	
	[HideInInspector]
	public GameObject Player;

	public Animator anim;
	/// <summary>
	/// True from pick_Car until real_car finishes its sequence.
	/// </summary>
	public bool Activate;

	public GameObject car1;
	public GameObject car2;
	public GameObject car3;
	public GameObject car4;
	public GameObject car5;
	public GameObject car6;
	public GameObject car7;
	public GameObject car8;
	public GameObject car9;
	public GameObject car10;
	public GameObject car11;
	public GameObject car12;
	public GameObject car13;
	public GameObject car14;
	public GameObject car15;
	public GameObject car16;
	public GameObject car17;
	public GameObject car18;
	public GameObject car19;
	public GameObject car20;
	public GameObject car21;
	public GameObject car22;
	public GameObject car23;
	public GameObject car24;
	public GameObject car25;
	public GameObject car26;
	public GameObject car27;
	public GameObject car28;
	public GameObject car29;
	public GameObject car30;
	public GameObject car31;
	public GameObject car32;
	public GameObject car33;
	public GameObject car34;
	public GameObject car35;
	public GameObject car36;
	public GameObject pickButton;
	public GameObject Generate_Pos;
	public static bool pick;
	public GameObject Child_Current_Car;

	vThirdPersonCamera Cam;
	public AudioClip explode;

	/// <summary>
	/// Grows by one each time a throw sequence completes.
	/// </summary>
	public int pickCount;

	public bool stateChnage;
	public GameObject part;

	/// <summary>
	/// The Animator is taken from the Player found here and is not fetched again later, while
	/// Player itself is looked up again every frame.
	/// </summary>
	void Awake ()
	{
		Cam = FindObjectOfType (typeof(vThirdPersonCamera)) as vThirdPersonCamera;

		Player = GameObject.FindGameObjectWithTag ("Player");
		anim = Player.GetComponent<Animator> ();
		Activate = false;

		pickButton.SetActive (false);
	}
	
	void Update ()
	{
		// Looked up each frame, so the throw direction uses whichever object has the Player tag at
		// that time.
		Player = GameObject.FindGameObjectWithTag ("Player");
		// Car number n selects car n. The blocks are separate ifs, but their numbers do not
		// overlap, so at most one assignment runs per frame. For example, 27 is matched only in
		// the block starting at 24 and gives car27. A number outside 1 to 36 leaves the previous
		// value, which is null before any match.
		if (Check_Detect.current_car_No == 1) {
			Child_Current_Car = car1;
			print ("In pick car script child current car :[0] " + Child_Current_Car);
		} else if (Check_Detect.current_car_No == 2) {
			Child_Current_Car = car2;
		} else if (Check_Detect.current_car_No == 3) {
			Child_Current_Car = car3;
		}

		if (Check_Detect.current_car_No == 4) {
			Child_Current_Car = car4;
		} else if (Check_Detect.current_car_No == 5) {
			Child_Current_Car = car5;
		} else if (Check_Detect.current_car_No == 6) {
			Child_Current_Car = car6;
		} else if (Check_Detect.current_car_No == 7) {
			Child_Current_Car = car7;
		} else if (Check_Detect.current_car_No == 8) {
			Child_Current_Car = car8;
		}

		if (Check_Detect.current_car_No == 9) {
			Child_Current_Car = car9;
		} else if (Check_Detect.current_car_No == 10) {
			Child_Current_Car = car10;
		} else if (Check_Detect.current_car_No == 11) {
			Child_Current_Car = car11;
		} else if (Check_Detect.current_car_No == 12) {
			Child_Current_Car = car12;
		} else if (Check_Detect.current_car_No == 13) {
			Child_Current_Car = car13;
		}

		if (Check_Detect.current_car_No == 14) {
			Child_Current_Car = car14;
		} else if (Check_Detect.current_car_No == 15) {
			Child_Current_Car = car15;
		} else if (Check_Detect.current_car_No == 16) {
			Child_Current_Car = car16;
		} else if (Check_Detect.current_car_No == 17) {
			Child_Current_Car = car17;
		} else if (Check_Detect.current_car_No == 18) {
			Child_Current_Car = car18;
		}



		if (Check_Detect.current_car_No == 19) {
			Child_Current_Car = car19;
		} else if (Check_Detect.current_car_No == 20) {
			Child_Current_Car = car20;
		} else if (Check_Detect.current_car_No == 21) {
			Child_Current_Car = car21;
		} else if (Check_Detect.current_car_No == 22) {
			Child_Current_Car = car22;
		} else if (Check_Detect.current_car_No == 23) {
			Child_Current_Car = car23;
		}

		if (Check_Detect.current_car_No == 24) {
			Child_Current_Car = car24;
		} else if (Check_Detect.current_car_No == 25) {
			Child_Current_Car = car25;
		} else if (Check_Detect.current_car_No == 26) {
			Child_Current_Car = car26;
		} else if (Check_Detect.current_car_No == 27) {
			Child_Current_Car = car27;
		} else if (Check_Detect.current_car_No == 28) {
			Child_Current_Car = car28;
		}

		if (Check_Detect.current_car_No == 29) {
			Child_Current_Car = car29;
		} else if (Check_Detect.current_car_No == 30) {
			Child_Current_Car = car30;
		} else if (Check_Detect.current_car_No == 31) {
			Child_Current_Car = car31;
		} else if (Check_Detect.current_car_No == 32) {
			Child_Current_Car = car32;
		} else if (Check_Detect.current_car_No == 33) {
			Child_Current_Car = car33;
		} else if (Check_Detect.current_car_No == 34) {
			Child_Current_Car = car34;
		}

		if (Check_Detect.current_car_No == 35) {
			Child_Current_Car = car35;
		} else if (Check_Detect.current_car_No == 36) {
			Child_Current_Car = car36;
		}
	}

	/// <summary>
	/// The camera distance of 6 set here is put back to 3.5 at the end of real_car.
	/// </summary>
	public void pick_Car ()
	{
		Cam.distance = 6.0f;
		anim.Play ("Giant2HandGrab");
		StartCoroutine (real_car ());
		Activate = true;
	}

	IEnumerator real_car ()
	{
		print ("coroutine");
		pickButton.SetActive (false);
		// The copy appears 2 s after the grab animation starts.
		yield return new WaitForSeconds (2f);

		// This uses Child_Current_Car as it stands after the wait, not as it was when pick_Car was
		// called.
		GameObject car_N = Instantiate (Child_Current_Car, Generate_Pos.transform.position, Generate_Pos.transform.rotation) as GameObject;
		Check_Detect.current_car.SetActive (false);
		yield return new WaitForSeconds (0.2f);
		// While kinematic for 1.6 s, physics does not move the copy.
		car_N.GetComponent<Rigidbody> ().isKinematic = true;
		yield return new WaitForSeconds (1.6f);
		car_N.GetComponent<Rigidbody> ().useGravity = true;
		car_N.GetComponent<Rigidbody> ().isKinematic = false;
		car_N.transform.rotation = Quaternion.Euler (25.0f, 10.0f, 45.0f);
		// The force takes the player's forward direction, flattened onto the ground, plus a small
		// lift. A forward of (0,0,1) gives (0,160,2000).
		car_N.GetComponent<Rigidbody> ().AddForce (new Vector3 (Player.transform.forward.x, 0.08f, Player.transform.forward.z) * 2000);
		yield return new WaitForSeconds (2f);
		GameObject particle =  Instantiate (part, car_N.transform.position, car_N.transform.rotation) as GameObject;
		// The sound plays at the main camera, not at the car.
		AudioSource.PlayClipAtPoint (explode, Camera.main.transform.position);
		Destroy (particle,3);
		// The particle lasts 3 s and the car 4 s, both counted from this point.
		Destroy(car_N ,4);
		Cam.distance = 3.5f;
		pickCount++;
		Activate = false;


	}
}
