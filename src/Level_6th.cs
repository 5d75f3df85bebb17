using UnityEngine;

/// <summary>
/// Sets the kill target for this level when the scene starts.
/// </summary>
public class Level_6th : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        GameManager.ENEMIES_TO_BE_KILLED = 6;

	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}
}
