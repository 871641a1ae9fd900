/*
 * Lowers health by one on a timer, shows it by swapping the GUI texture, and accepts damage and
 * energy by message. At zero or below, it vibrates, removes itself and reloads "base".
 */
using UnityEngine;
using System.Collections;

public class LebensanzeigeControll : MonoBehaviour
{
	public Texture2D la_5;
	public Texture2D la_4;
	public Texture2D la_3;
	public Texture2D la_2;
	public Texture2D la_1;
	public Texture2D la_0;

	public float health = 5;

	// Use this for initialization
	void Start ()
	{
		StartCoroutine (timer ());
	}

	private IEnumerator timer(){
	
		int zeit_abwarten = 6;
		int langsamer = 0;
		
		while(true){
			yield return new WaitForSeconds(zeit_abwarten);
			
			health -= 1;
			// The interval drops by one second after every 30 ticks until it reaches 3: 6 s for 30
			// ticks, then 5, then 4, then 3 from then on.
			if(zeit_abwarten>3){
				if(langsamer<30) langsamer++;
				if(langsamer == 30){ zeit_abwarten -=1; langsamer=0;}
			}
		}
	}

	void Update ()
	{
		if (health == 5) {
			guiTexture.texture = la_5;
		}
		if (health == 4) {
			guiTexture.texture = la_4;
		}
		if (health == 3) {
			guiTexture.texture = la_3;
		}
		if (health == 2) {
			guiTexture.texture = la_2;
		}
		if (health == 1) {
			guiTexture.texture = la_1;
		}
		if (health <= 0) {
			
			Handheld.Vibrate();
			
			guiTexture.texture = la_0;	
			Destroy (gameObject);
		
			Application.LoadLevel("base");


			
		}

	}
	
	void ApplyDamage (float damage)
	{
		health = health - damage;
	}

	void ApplyEnergie (float energie)
	{	
		if (health < 5.0) {
			health = health + energie;
		
		}
		
	}
	
}
