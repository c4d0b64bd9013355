/*
 * Shared by the Help, Begin and Map buttons. A click plays this button's sound and sets the static
 * isSomeBtnClicked, which makes every button ignore input; once the sound stops, the clicked
 * button loads the scene matching its name.
 */
using UnityEngine;

public class WelcomeBtn : MonoBehaviour {

	tk2dSprite sprite;
	
	bool flag = true;
	
	string witchBtn = string.Empty;
	
	AudioSource sound;
	
	public static bool isSomeBtnClicked =false;
	
	// Use this for initialization
	void Start () {
		sound = gameObject.GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		// witchBtn belongs to each object, so only the clicked button matches its own name here.
		if(!sound.isPlaying && isSomeBtnClicked && witchBtn.Equals(gameObject.name)){
			isSomeBtnClicked = false;
			if(witchBtn.Equals("Help")){
				Application.LoadLevel("scenc2_help");
			}else if(witchBtn.Equals("Begin")){
				Application.LoadLevel("scenc4_game");
			}else if(witchBtn.Equals("Map")){
				Application.LoadLevel("scenc3_picture");
			}
		}
		if(isSomeBtnClicked){
			return;
		}
		if(GameValue.IsDownBtn(gameObject)){
			gameObject.transform.localScale=new Vector3(1.2f,1.2f,1.0f);
			flag = true;
		}else if(flag && GameValue.IsUpBtn(gameObject)==BtnState.BTN_CLICK){
			isSomeBtnClicked = true;
			witchBtn = gameObject.name;
			sound.Play();
			gameObject.transform.localScale=new Vector3(1.0f,1.0f,1.0f);
			flag = true;
		}else if(GameValue.IsUpBtn(gameObject) == BtnState.BTN_UPING){
			gameObject.transform.localScale=new Vector3(1.0f,1.0f,1.0f);
			flag = true;
		}
	}
}
