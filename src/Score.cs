using UnityEngine;

public class Score : MonoBehaviour {
	
	public GUIText scoreAnzeige;
	
	public int score;
	

	// Use this for initialization
	void Start () {
	
	}
	
	/// <summary>
	/// Called by name through SendMessage from the pickup script.
	/// </summary>
	void AddScore(int add){
		score += add;
	}
	// Update is called once per frame
	void Update ()
	{
		
		scoreAnzeige.text = score.ToString ();
		
		
	}
	
}
