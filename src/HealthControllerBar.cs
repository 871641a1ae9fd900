/*
 * Tracks a health value that ApplyDamage lowers and ApplyEnergie raises. A hit that leaves health
 * at zero destroys the object; any other hit starts a coroutine that switches the renderer off and
 * on twice.
 */
using UnityEngine;
using System.Collections;

public class HealthControllerBar : MonoBehaviour {

	public float currentHealth = 5;
	public float damageEffectPause = 0.1f;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void ApplyDamage(float damage){
	
		currentHealth -= damage;
		// Clamps the value, so 5 health taking 7 damage ends at 0, which the check below treats as
		// death.
		if (currentHealth < 0) {

			currentHealth = 0;		
		}
	
	    if(currentHealth == 0){
			
			Destroy(gameObject);
			
		}else{
			StartCoroutine(DamageEffect());
			
		}
		
	}
	
	void ApplyEnergie(float energie){
		
		currentHealth += energie;
		
	}
	

	
	
	IEnumerator DamageEffect(){
		
		renderer.enabled = false;
		yield return new WaitForSeconds(damageEffectPause);
		
		renderer.enabled = true;
		yield return new WaitForSeconds(damageEffectPause);	
		
		renderer.enabled = false;
		yield return new WaitForSeconds(damageEffectPause);	
		
		renderer.enabled = true;
		yield return new WaitForSeconds(damageEffectPause);	
		
		renderer.enabled = true;
	}

}
