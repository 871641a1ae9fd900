/*
 * On any trigger entry, sends ApplyPlus with 5 to the entering object, which stays in the scene.
 */
using UnityEngine;

public class SendSpeed : MonoBehaviour
{
	
	public string tag = "plus";

	// Use this for initialization
	void Start ()
	{
		
	}
	
	
	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == tag) {
			
		}
		
		other.gameObject.SendMessage ("ApplyPlus", 5, SendMessageOptions.RequireReceiver);
		
	}
	
}
