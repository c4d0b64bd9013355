/*
 * When clicked, plays its sound, resets GameValue and Statistics.state so the results run from the
 * start next time, and loads the welcome scene.
 */
using UnityEngine;

public class StatisticsBtn : MonoBehaviour {
	
	AudioSource sound;
	// Use this for initialization
	void Start () {
		sound = gameObject.GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		if(GameValue.IsDownBtn(gameObject)){
			transform.localScale=new Vector3(1.2f,1.2f,1.0f);
		}
		if(GameValue.IsUpBtn(gameObject)==BtnState.BTN_CLICK){
			sound.Play();
			GameValue.InitValue();
			Statistics.state=-1;
			transform.localScale=new Vector3(1.0f,1.0f,1.0f);
			Application.LoadLevel("scenc1_welcome");
		}else if(GameValue.IsUpBtn(gameObject) == BtnState.BTN_UPING){
			transform.localScale=new Vector3(1.0f,1.0f,1.0f);
		}
	}
}
