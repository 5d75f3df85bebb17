using UnityEngine;
public class move : MonoBehaviour
{

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Moves 1 unit along z every frame, so the speed depends on frame rate.
        transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + 1);

	}
}
