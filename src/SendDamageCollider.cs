/*
 * On any trigger entry, sends ApplyDamage with 1 to the entering object and to the object named
 * "Lebensanzeige", then destroys itself. RequireReceiver logs an error if no method answers.
 */
using UnityEngine;

public class SendDamageCollider : MonoBehaviour {
	
	public int damageValue = 1;
	public string tag = "Player";

	// Use this for initialization
	void Start () {
	
	}
	
	
	void OnTriggerEnter(Collider other){
		if(other.gameObject.tag == tag ){
			
		}
		
		other.gameObject.SendMessage("ApplyDamage", 1, SendMessageOptions.RequireReceiver);
		
		GameObject Lebensanzeige = GameObject.Find ("Lebensanzeige");
		
		Lebensanzeige.gameObject.SendMessage ("ApplyDamage", 1, SendMessageOptions.RequireReceiver);
		
		
		Destroy(gameObject);
		

           
		
	}
	
}
