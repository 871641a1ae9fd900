/*
 * Shows the stored high score at start and adds points sent through AddHighScore. Whenever the
 * running score passes the value read at start, it is written under "High Score" and saved.
 */
using UnityEngine;
using System;
public sealed class MonoPInvokeCallbackAttribute : Attribute
{
	    public MonoPInvokeCallbackAttribute(Type type) { }


}
public class Highscore : MonoBehaviour {
	
	private int hScore;
	private int lasthighscore;
	private int score;

	// Use this for initialization
	void Start () {

		lasthighscore = PlayerPrefs.GetInt ("High Score");
		guiText.text = "Highscore: " + lasthighscore.ToString ();
	}
	
	void AddHighScore(int add){
		score += add;
	}
	// Update is called once per frame
	void Update ()
	{
		
		if (score > lasthighscore) {
			
			hScore = score;
			PlayerPrefs.SetInt ("High Score", hScore);
			PlayerPrefs.Save();
		}
		
	}
	
}
