using UnityEngine;

public class Spieler : MonoBehaviour {

	public float geschwindigkeit = 5;
	public float sprunggeschwindigkeit = 8;
	public float schwerkraft = 20;
	public Joystick joystick;

	private CharacterController cc;
	private float senkrecht;

	// Use this for initialization
	void Start () {
		cc = GetComponent<CharacterController> ();
	}
	
	/// <summary>
	/// Runs to the right; on the ground the fall stops and the pressed joystick jumps.
	/// </summary>
	void Update () {
		
		if (cc.isGrounded) {
			senkrecht = 0;
			if (joystick.isPressed) {
				senkrecht = sprunggeschwindigkeit;
			}
		}
		senkrecht -= schwerkraft * Time.deltaTime;
		
		cc.Move (new Vector3 (geschwindigkeit, senkrecht, 0) * Time.deltaTime);
	}

	// Sent by SendEnergie when food is eaten.
	void GetFaster (float plus) {
		geschwindigkeit += plus;
	}

	// Sent by SendSpeed on each entry of a Plus.
	void ApplyPlus (float plus) {
		geschwindigkeit += plus;
	}
}
