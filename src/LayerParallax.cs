using UnityEngine;

public class LayerParallax : MonoBehaviour {

	public CharacterController cc;
	public float speedFactor = 1;
	private Vector3 velocity;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		// Only x follows the controller; a speedFactor of 0.5 moves this layer half as fast.
		velocity.x = cc.velocity.x * speedFactor;
		transform.Translate (velocity * Time.deltaTime);

	}
}
