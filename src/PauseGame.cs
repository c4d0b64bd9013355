/*
 * Pause control for the game scene: this object is the pause button, and ContinueGame, ReturnGame
 * and PauseBj form the pause panel. GameValue.pauseGame is the shared flag; clicks flip it and set
 * Time.timeScale, and the block at the end of Update shows either the button or the panel to match
 * it.
 */
using UnityEngine;

public class PauseGame : MonoBehaviour {
	
	GameObject continueGame;
	
	GameObject returnGame;
	
	GameObject pauseBj;
	
	AudioSource sound;
	
	// Use this for initialization
	void Start () {
		continueGame=GameObject.Find("ContinueGame");
		returnGame=GameObject.Find("ReturnGame");
		pauseBj=GameObject.Find("PauseBj");
		sound = gameObject.GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		if(!GameValue.pauseGame){
			if(GameValue.IsDownBtn(gameObject)){
				transform.localScale=new Vector3(2.2f,2.2f,1.0f);
			}
			if(GameValue.IsUpBtn(gameObject)==BtnState.BTN_CLICK){
				sound.Play();
				transform.localScale=new Vector3(2.0f,2.0f,1.0f);
				
				GameValue.pauseGame=true;
				
				// A time scale of 0 stops Time.time and deltaTime-driven motion, but Update still
				// runs, so the panel buttons keep responding.
				Time.timeScale=0;
			}else if(GameValue.IsUpBtn(gameObject) == BtnState.BTN_UPING){
				transform.localScale=new Vector3(2.0f,2.0f,1.0f);
			}
		}else{
			
			if(GameValue.IsDownBtn(continueGame)){
				continueGame.transform.localScale=new Vector3(2.2f,2.2f,1.0f);
			}
			if(GameValue.IsUpBtn(continueGame)==BtnState.BTN_CLICK){
				sound.Play();
				continueGame.transform.localScale=new Vector3(2.0f,2.0f,1.0f);

				GameValue.pauseGame=false;
				
				Time.timeScale=1;
			}else if(GameValue.IsUpBtn(continueGame) == BtnState.BTN_UPING){
				continueGame.transform.localScale=new Vector3(2.0f,2.0f,1.0f);
			}
			
			if(GameValue.IsDownBtn(returnGame)){
				returnGame.transform.localScale=new Vector3(2.2f,2.2f,1.0f);
			}
			if(GameValue.IsUpBtn(returnGame)==BtnState.BTN_CLICK){
				sound.Play();
				returnGame.transform.localScale=new Vector3(2.0f,2.0f,1.0f);

				GameValue.pauseGame=false;
				
				// The time scale is global and persists across a scene load, so it is set back to
				// 1 before leaving.
				Time.timeScale=1;
				
				GameValue.InitValue();
				Application.LoadLevel("scenc1_welcome");
			}else if(GameValue.IsUpBtn(returnGame) == BtnState.BTN_UPING){
				returnGame.transform.localScale=new Vector3(2.0f,2.0f,1.0f);
			}
		}
		
		// Renderer states serve as a change check, so each branch runs once per transition.
		if(GameValue.pauseGame && gameObject.renderer.enabled){
			gameObject.renderer.enabled=false;
			continueGame.renderer.enabled=true;
			returnGame.renderer.enabled=true;
			pauseBj.renderer.enabled=true;
		}else if(!GameValue.pauseGame && continueGame.renderer.enabled){
			gameObject.renderer.enabled=true;
			continueGame.renderer.enabled=false;
			returnGame.renderer.enabled=false;
			pauseBj.renderer.enabled=false;
		}
		 
	}
}
