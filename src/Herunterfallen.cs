/*
 * Any collider entering this trigger vibrates the device, destroys the object named "Player" and
 * reloads the "base" level.
 */
using UnityEngine;

public class Herunterfallen : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter(Collider other){
		Handheld.Vibrate();
		GameObject Spieler = GameObject.Find ("Player");
		
		Destroy (Spieler);
		
		Application.LoadLevel("base");
		
		
	}
}
