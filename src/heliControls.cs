using UnityEngine;

public class heliControls : MonoBehaviour {

    public GameObject Heli_1;
    // Use this for initialization
	void Start () {

        // Sets the helicopter count for this level.
        GameManager.totale_Heli =2;
	}
	
	// Update is called once per frame
	void Update () {
        // Shows the first helicopter once one helicopter has been destroyed.
        if (GameManager.destory_heli == 1)
        {
            Heli_1.SetActive(true);
            


        }

	    
	}
}
