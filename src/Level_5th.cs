using UnityEngine;

/// <summary>
/// Sets the kill target for this level when the scene starts.
/// </summary>
public class Level_5th : MonoBehaviour {

	// Use this for initialization
	void Start () {

		GameManager.ENEMIES_TO_BE_KILLED = 10;
	
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}
}
