/*
 * Spawns anzahl platforms at start, each with one random item prefab above it. GeneratedPosition
 * sets the shared x, y and z fields, and GeneratedItemPosition then lifts y by 4, so it must run
 * right after.
 */
using UnityEngine;

using System;

public class ZufallsPlattform : MonoBehaviour
{

	public int anzahl;


	public GameObject Keule;
	public GameObject Steak;
	public GameObject Thunfisch;
	public GameObject Banane;
	public GameObject Brot;
	public GameObject Erdbeere;
	public GameObject Plattform;
	public GameObject Plus;
	public GameObject Nichts;
	private GameObject item;


	
	float ersterblock = 1;
	

	int i;
	
	int c;
	float x;
	float y;
	float z;
	
	// Use this for initialization
	void Start ()
	{
		
		
		PlaceCubes ();
	}
	void PlaceCubes(){
		
		while(c < anzahl){
			Instantiate (Plattform, GeneratedPosition (), Quaternion.identity);
			
			// The int overload returns 0 to 6, and each value is matched by one branch below.
			float a = UnityEngine.Random.Range (0, 7);
			
			if(a==0) item = Keule;
			if(a==1) item = Steak;
			if(a==2) item = Thunfisch;
			if(a==3) item = Banane;
			if(a==4) item = Brot;
			if(a==5) item = Erdbeere;
			if(a==6) item = Nichts;
			
			Instantiate (item, GeneratedItemPosition (), Quaternion.Euler (90, 180, 0));
			
			c++;
			
		}
	}
	
	void PlaceItems(){
		
		while (i < anzahl) {
			

			
			i++;
		}

	}
	Vector3 GeneratedPosition(){
		
		y = transform.position.y + UnityEngine.Random.Range (-5, 5);
		// x grows by the spawner's x divided by the previous draw. With spawner x 10, the first
		// block lands at 10 (divisor 1), and the next at 14 if the divisor drew 2.5.
		x = x + transform.position.x/ersterblock;
		z = transform.position.z;
		ersterblock = UnityEngine.Random.Range (2.2f, 3.2f);
		
		return new Vector3 (x, y, z);
	}
	
	
	Vector3 GeneratedItemPosition(){
		

		y = y + 4;
		
		return new Vector3 (x, y, z);
		
		
	}
	
	
}
