// Does Unity's part for the scripts: builds the scene, sends their messages and lets time pass.
using UnityEngine;

public class Example {

	// Loads a fresh scene: the objects and Inspector fields that the scripts expect, art left blank.
	public static pick_car_Script Build ()
	{
		GameObject.all.Clear ();
		GameObject player = new GameObject ("Player") { tag = "Player" };
		player.AddComponent<Animator> ();
		player.AddComponent<Collider> ();
		player.transform.forward = new Vector3 (0.6f, 0, 0.8f);
		GameObject cam = new GameObject ("Main Camera") { tag = "MainCamera" };
		cam.AddComponent<Camera> ();
		cam.AddComponent<vThirdPersonCamera> ();
		cam.transform.position = new Vector3 (0, 3, -5);
		pick_car_Script s = new GameObject ("Giant").AddComponent<pick_car_Script> ();
		s.pickButton = new GameObject ("pickButton");
		s.Generate_Pos = new GameObject ("Generate_Pos");
		s.Generate_Pos.transform.position = new Vector3 (1, 4, 2);
		s.part = new GameObject ("part");
		s.explode = new AudioClip { name = "explode" };
		for (int i = 1; i <= 36; i++)
			typeof(pick_car_Script).GetField ("car" + i).SetValue (s, new GameObject ("car" + i).AddComponent<Rigidbody> ().gameObject);
		return s;
	}

	// Puts a scene car of that number, walks the player into its trigger and sends Update.
	public static GameObject Walk (pick_car_Script s, int number)
	{
		GameObject car = new GameObject ("scene car " + number);
		car.AddComponent<Check_Detect> ().car_No = number;
		car.SendMessage ("OnTriggerEnter", GameObject.FindGameObjectWithTag ("Player").GetComponent<Collider> ());
		s.gameObject.SendMessage ("Update");
		return car;
	}

	static void Main (string[] args)
	{
		pick_car_Script s = Build ();
		s.gameObject.SendMessage ("Awake");
		MonoBehaviour.print ("player faces " + s.Player.transform.forward);
		foreach (string a in args) {
			Walk (s, int.Parse (a));
			MonoBehaviour.print ("current car " + Check_Detect.current_car + ", pick button shown " + s.pickButton.activeSelf + ", picked " + s.Child_Current_Car);
		}
		// A click reaches the button only while it is shown.
		if (!s.pickButton.activeSelf) {
			MonoBehaviour.print ("the pick button is not shown");
			return;
		}
		s.pick_Car ();
		vThirdPersonCamera cam = Object.FindObjectOfType (typeof(vThirdPersonCamera)) as vThirdPersonCamera;
		for (string was = ""; Time.time < 10; Time.Pass (0.02f)) {
			string now = "camera distance " + cam.distance + ", pickCount " + s.pickCount + ", Activate " + s.Activate;
			if (now != was)
				MonoBehaviour.print (now);
			was = now;
		}
	}
}
