using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MenuCarRotating : MonoBehaviour 
{
	int checkwait;

	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
		StartCoroutine (WaitPlease ());

		// Spins the car 30 degrees per second about Y, starting half a second after play begins.
		if (checkwait == 1) 
		{
			this.gameObject.transform.Rotate (0, 30 * Time.deltaTime, 0);
		}
	}
	IEnumerator WaitPlease()
	{
		yield return new WaitForSeconds (0.5f);
		checkwait = 1;
	}
}
