using UnityEngine;

/// <summary>
/// Quit button: enlarges while pressed and quits when IsUpBtn returns BTN_CLICK; BTN_UPING only
/// restores the size.
/// </summary>
public class Exit : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		if(GameValue.IsDownBtn(this.gameObject)){
			this.gameObject.transform.localScale = new Vector3(1.1f,1.1f,1f);
		}
		// IsUpBtn is called twice per frame, so both checks rely on it giving the same answer
		// within a frame.
		if(GameValue.IsUpBtn(this.gameObject)==BtnState.BTN_CLICK){
			this.gameObject.transform.localScale = new Vector3(1f,1f,1f);
			Application.Quit();
		}
		else if(GameValue.IsUpBtn(this.gameObject)==BtnState.BTN_UPING){
			this.gameObject.transform.localScale = new Vector3(1f,1f,1f);
		}
	}
}
