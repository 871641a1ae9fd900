/*
 * On any trigger entry, sends GetFaster to the entering object, ApplyEnergie to "Lebensanzeige",
 * AddScore to "Score" and AddHighScore to "Highscore", each with 1, then destroys itself.
 */
using UnityEngine;

public class SendEnergie : MonoBehaviour
{
	
	public int energieValue = 1;
	public string tag = "banane";

	// Use this for initialization
	void Start ()
	{
		
	}
	
	
	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == tag) {
			
		}
		
		other.gameObject.SendMessage ("GetFaster", 1, SendMessageOptions.RequireReceiver);

		// Find matches by object name; if none exists, it returns null and the call below fails.
		GameObject Lebensanzeige = GameObject.Find ("Lebensanzeige");

		Lebensanzeige.gameObject.SendMessage ("ApplyEnergie", 1, SendMessageOptions.RequireReceiver);

		GameObject Score = GameObject.Find ("Score");
		
		Score.gameObject.SendMessage ("AddScore", 1, SendMessageOptions.RequireReceiver);
		
		GameObject Highscore = GameObject.Find ("Highscore");
		
		Highscore.gameObject.SendMessage ("AddHighScore", 1, SendMessageOptions.RequireReceiver);
				
		Destroy (gameObject);
				           
	}
	
}
