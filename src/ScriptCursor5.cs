using UnityEngine;

public class ScriptCursor5 : MonoBehaviour {

	// Use this for initialization

	private bool isFirst = true;
	
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
		// Positioned only on the first Update; later moves elsewhere stay untouched.
		if(this.isFirst){
			this.gameObject.transform.position = new Vector3(1.83F, -0.95F, -1.5F);
			this.isFirst = false;
		}
	}
}
