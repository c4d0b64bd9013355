using UnityEngine;

/// <summary>
/// Empty behaviour; it does nothing each frame.
/// </summary>
public class Finshing : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
