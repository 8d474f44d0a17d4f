using UnityEngine;
using Xunit;

// Each test loads the example's scene afresh and sends Awake.
public class PickCarTests {

	pick_car_Script s = Example.Build ();

	public PickCarTests () { s.gameObject.SendMessage ("Awake"); }

	[Fact]
	public void UpdatePicksTheCarOfTheCurrentNumber ()
	{
		for (int n = 1; n <= 37; n++) {
			Check_Detect.current_car_No = n;
			s.gameObject.SendMessage ("Update");
			// A number outside 1..36 keeps the previous pick.
			Assert.Equal ("car" + System.Math.Min (n, 36), s.Child_Current_Car.name);
		}
	}

	[Fact]
	public void OnlyThePlayerEnteringMakesACarCurrent ()
	{
		GameObject car = Example.Walk (s, 12);
		Assert.Equal (12, Check_Detect.current_car_No);
		Assert.Same (car, Check_Detect.current_car);
		Assert.True (s.pickButton.activeSelf);
		Assert.Same (s.car12, s.Child_Current_Car);

		s.pickButton.SetActive (false);
		GameObject other = new GameObject ("scene car 5");
		other.AddComponent<Check_Detect> ().car_No = 5;
		// The collider belongs to an untagged object, so the trigger must ignore it. The button
		// was hidden first so that a wrong trigger would show up in the last assert.
		other.SendMessage ("OnTriggerEnter", new GameObject ("thrown car").AddComponent<Collider> ());
		Assert.Equal (12, Check_Detect.current_car_No);
		Assert.Same (car, Check_Detect.current_car);
		Assert.False (s.pickButton.activeSelf);
	}

	[Fact]
	public void PickCarLiftsThrowsAndExplodesTheCar ()
	{
		GameObject car = Example.Walk (s, 7);
		// The force asserted below is the one expected for this facing, not for the slanted facing
		// that Build gives the player.
		s.Player.transform.forward = new Vector3 (0, 0, 1);
		vThirdPersonCamera cam = Object.FindObjectOfType (typeof(vThirdPersonCamera)) as vThirdPersonCamera;
		s.pick_Car ();
		Assert.Equal (6f, cam.distance);
		Assert.Equal ("Giant2HandGrab", s.anim.played);
		Assert.False (s.pickButton.activeSelf);
		Assert.True (s.Activate);

		// At 1.9 s after the pick the scene car is still shown, and by 2.1 s the clone has
		// appeared, so the swap falls in between.
		Time.Pass (1.9f);
		Assert.True (car.activeSelf);
		Time.Pass (0.2f);
		GameObject copy = GameObject.all.Find (g => g.name == "car7(Clone)");
		Rigidbody body = copy.GetComponent<Rigidbody> ();
		Assert.Equal (s.Generate_Pos.transform.position, copy.transform.position);
		Assert.False (car.activeSelf);

		Time.Pass (1.8f);
		Assert.True (body.useGravity);
		Assert.False (body.isKinematic);
		Assert.Equal (Quaternion.Euler (25, 10, 45), copy.transform.rotation);
		Assert.Equal (new Vector3 (0, 160, 2000), body.force);
		Assert.True (s.Activate);

		Time.Pass (2f);
		GameObject effect = GameObject.all.Find (g => g.name == "part(Clone)");
		Assert.Equal (copy.transform.position, effect.transform.position);
		Assert.Equal (Camera.main.transform.position, s.explode.playedAt);
		Assert.Equal (3.5f, cam.distance);
		Assert.Equal (1, s.pickCount);
		Assert.False (s.Activate);

		// The effect is gone by 8.9 s after the pick, while the thrown copy lasts until some time
		// between 8.9 s and 9.9 s.
		Time.Pass (3f);
		Assert.DoesNotContain (effect, GameObject.all);
		Assert.Contains (copy, GameObject.all);
		Time.Pass (1f);
		Assert.DoesNotContain (copy, GameObject.all);
	}
}
