using UnityEngine;

// On each car of the scene that can be picked: the player entering its trigger makes it the current car.
public class Check_Detect : MonoBehaviour {

	public int car_No;
	public static int current_car_No;
	public static GameObject current_car;

	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Player") {
			current_car_No = car_No;
			current_car = gameObject;
			(FindObjectOfType (typeof(pick_car_Script)) as pick_car_Script).pickButton.SetActive (true);
		}
	}
}
