using UnityEngine;

public class ScriptCursor2 : MonoBehaviour {

	// Use this for initialization
	private bool isFirst = true;
	
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
		// Positioned only on the first Update; later moves elsewhere stay untouched.
		if(this.isFirst){
			this.gameObject.transform.position = new Vector3(1.47F, -0.93F, -1);
			this.isFirst = false;
		}
	}
}
