/*
 * Moves a menu cursor and enlarges the selected item among the PauseGame, ContinueGame and
 * ReturnGame objects, driven by the arrow keys. Each frame, Update first reads whether the
 * PauseGame renderer is shown to choose which pair of selections is active, then handles key
 * presses and releases. The shared field nCase holds the current selection, and
 * UpdateCursorPosition and UpdateImageSize both read it to place the cursor and scale the three
 * objects. An object named PauseGame with a renderer must exist in the scene, since every frame
 * looks it up and reads its renderer.
 */
using UnityEngine;

public class ScriptCursor4 : MonoBehaviour {

	/// <summary>
	/// Selection index: 0 and 1 belong to game index 0, while 2 and 3 belong to game index 1.
	/// </summary>
	private int nCase = 0;
	private bool isLeftKeyDown = false;
	private bool isRightKeyDown = false;
	private bool isUpKeyDown = false;
	private bool isDownKeyDown = false;
	/// <summary>
	/// Time.fixedTime of the last move, used to time key repeat while an arrow is held.
	/// </summary>
	private float preTime;
	private bool isFirst = true;
	/// <summary>
	/// 1 while the PauseGame renderer is hidden, 0 while it is shown.
	/// </summary>
	private int nGameIndex = 0;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// On the first frame the cursor is placed at the case 0 position.
		if(this.isFirst){
			this.gameObject.transform.position = new Vector3(0.080F, -0.5F, -5.5F);
			this.isFirst = false;
		}
		// The game index is refreshed before key handling, so a toggle works on the pair that
		// matches the current PauseGame state.
		CheckGameIndexAndUpdate ();
		SetKeyDown ();
		SetKeyUp ();

	}

	public void CheckGameIndexAndUpdate(){
		if(GameObject.Find ("PauseGame").renderer.enabled == false){
			this.nGameIndex = 1;
		}else if(GameObject.Find ("PauseGame").renderer.enabled == true){
			this.nGameIndex = 0;
		}

		if(nGameIndex < 0 || nGameIndex > 1){
			this.nGameIndex = 0;
		}

		// Switching pair resets the selection to the pair's first case. For example, if PauseGame
		// is shown while nCase is 3, nCase becomes 0, the cursor moves to (0.080, -0.5) and all
		// three objects go back to scale 2.0.
		if(this.nGameIndex == 0){
			if(nCase == 3 || nCase == 2){				
					this.nCase = 0;
					this.UpdateCursorPosition ();
					this.UpdateImageSize ();
			}
		}
		if(this.nGameIndex == 1){
			if(nCase == 0 || nCase == 1){
				this.nCase = 2;
				this.UpdateCursorPosition ();
				this.UpdateImageSize ();
			}
		}

	}

	public void UpdateNCase(){
		// Both direction branches toggle within the active pair: in index 0 a 0 becomes 1 and any
		// other value becomes 0, and in index 1 a 3 becomes 2 and any other value becomes 3. For
		// example, nCase 2 plus Right gives 3, and a second Right gives 2.
		if(this.isLeftKeyDown == true || this.isUpKeyDown == true){
			if(this.nGameIndex == 0){
				if(this.nCase != 0){
					this.nCase = 0;
				}else{
					this.nCase = 1;
				}
			}else{
				if(this.nCase != 3){
					this.nCase = 3;
				}else{
					this.nCase = 2;
				}
			}
			this.UpdateCursorPosition ();
			this.UpdateImageSize ();
		}else if(this.isRightKeyDown == true || this.isDownKeyDown == true){
			if(this.nGameIndex == 0){
				if(this.nCase != 0){
					this.nCase = 0;
				}else{
					this.nCase = 1;
				}
			}else{
				if(this.nCase != 3){
					this.nCase = 3;
				}else{
					this.nCase = 2;
				}
			}
			this.UpdateCursorPosition ();
			this.UpdateImageSize ();
		}
		// These checks pull nCase back into its index's pair, so index 0 with nCase 3 becomes 0.
		if(this.nCase < 0 || nCase > 1){
			if(this.nGameIndex == 0){
				this.nCase = 0;
				this.UpdateCursorPosition ();
				this.UpdateImageSize ();
			}
		}
		if(this.nCase < 2 || nCase > 3){
			if(this.nGameIndex == 1){
				this.nCase = 2;
				this.UpdateCursorPosition ();
				this.UpdateImageSize ();
			}
		}

	}

	/// <summary>
	/// Case 0 leaves every object at scale 2.0, while cases 1 to 3 raise one object to 2.2.
	/// </summary>
	public void UpdateImageSize(){
		if(this.nCase == 0){
			GameObject.Find ("PauseGame").transform.localScale = new Vector3(2.0F, 2.0F, 1.0F);
			GameObject.Find ("ContinueGame").transform.localScale = new Vector3(2.0F, 2.0F, 1.0F);
			GameObject.Find ("ReturnGame").transform.localScale = new Vector3(2.0F, 2.0F, 1.0F);
		}else if(this.nCase == 1){
			GameObject.Find ("PauseGame").transform.localScale = new Vector3(2.2F, 2.2F, 1.0F);
			GameObject.Find ("ContinueGame").transform.localScale = new Vector3(2.0F, 2.0F, 1.0F);
			GameObject.Find ("ReturnGame").transform.localScale = new Vector3(2.0F, 2.0F, 1.0F);
		}else if(this.nCase == 2){
			GameObject.Find ("PauseGame").transform.localScale = new Vector3(2.0F, 2.0F, 1.0F);
			GameObject.Find ("ContinueGame").transform.localScale = new Vector3(2.2F, 2.2F, 1.0F);
			GameObject.Find ("ReturnGame").transform.localScale = new Vector3(2.0F, 2.0F, 1.0F);
		}else if(this.nCase == 3){
			GameObject.Find ("PauseGame").transform.localScale = new Vector3(2.0F, 2.0F, 1.0F);
			GameObject.Find ("ContinueGame").transform.localScale = new Vector3(2.0F, 2.0F, 1.0F);
			GameObject.Find ("ReturnGame").transform.localScale = new Vector3(2.2F, 2.2F, 1.0F);
		}
	}

	public void UpdateCursorPosition(){
		if(this.nCase == 0){
			this.gameObject.transform.position = new Vector3(0.080F, -0.5F, -5.5F);
		}else if(this.nCase == 1){
			this.gameObject.transform.position = new Vector3(1.88F, -0.95F, -5.5F);
		}else if(this.nCase == 2){
			this.gameObject.transform.position = new Vector3 (-0.5F, -0.25F, -5.5F);
		}else if(this.nCase == 3){
			this.gameObject.transform.position = new Vector3 (0.72F, -0.25F, -5.5F);
		}

	}

	/// <summary>
	/// Only one key is taken per frame, checked in the order left, right, up, down. A new press
	/// moves at once and stamps preTime. A held key moves again once more than 0.5 s of fixedTime
	/// has passed, so a press at 1.0 repeats on the first frame after 1.5.
	/// </summary>
	public void SetKeyDown(){
		if(Input.GetKeyDown(KeyCode.LeftArrow) == true){
			this.isLeftKeyDown = true;
			this.isRightKeyDown = false;
			this.isUpKeyDown = false;
			this.isDownKeyDown = false;
			this.preTime = Time.fixedTime;
			this.UpdateNCase();
		}else if(Input.GetKeyDown(KeyCode.RightArrow) == true){
			this.isLeftKeyDown = false;
			this.isRightKeyDown = true;
			this.isUpKeyDown = false;
			this.isDownKeyDown = false;
			this.preTime = Time.fixedTime;
			this.UpdateNCase();
		}else if(Input.GetKeyDown(KeyCode.UpArrow) == true){
			this.isLeftKeyDown = false;
			this.isRightKeyDown = false;
			this.isUpKeyDown = true;
			this.isDownKeyDown = false;
			this.preTime = Time.fixedTime;
			this.UpdateNCase();
		}else if(Input.GetKeyDown(KeyCode.DownArrow) == true){
			this.isLeftKeyDown = false;
			this.isRightKeyDown = false;
			this.isUpKeyDown = false;
			this.isDownKeyDown = true;
			this.preTime = Time.fixedTime;
			this.UpdateNCase();
		}else if(this.isLeftKeyDown == true){
			if((Time.fixedTime - this.preTime) > 0.5F){
				this.preTime = Time.fixedTime;
				this.UpdateNCase();
			}
		}else if(this.isRightKeyDown == true){
			if((Time.fixedTime - this.preTime) > 0.5F){
				this.preTime = Time.fixedTime;
				this.UpdateNCase();
			}
		}else if(this.isUpKeyDown == true){
			if((Time.fixedTime - this.preTime) > 0.5F){
				this.preTime = Time.fixedTime;
				this.UpdateNCase();
			}
		}else if(this.isDownKeyDown == true){
			if((Time.fixedTime - this.preTime) > 0.5F){
				this.preTime = Time.fixedTime;
				this.UpdateNCase();
			}
		}
	}

	/// <summary>
	/// A release clears the flags only when it is the key being held, so releasing a different
	/// arrow leaves the repeat running.
	/// </summary>
	public void SetKeyUp(){
		if(Input.GetKeyUp(KeyCode.LeftArrow) == true){
			if(this.isLeftKeyDown == true){
				this.isLeftKeyDown = false;
				this.isRightKeyDown = false;
				this.isUpKeyDown = false;
				this.isDownKeyDown = false;
			}
		}else if(Input.GetKeyUp(KeyCode.RightArrow) == true){
			if(this.isRightKeyDown == true){
				this.isLeftKeyDown = false;
				this.isRightKeyDown = false;
				this.isUpKeyDown = false;
				this.isDownKeyDown = false;
			}
		}else if(Input.GetKeyUp(KeyCode.UpArrow) == true){
			if(this.isUpKeyDown == true){
				this.isLeftKeyDown = false;
				this.isRightKeyDown = false;
				this.isUpKeyDown = false;
				this.isDownKeyDown = false;
			}
		}else if(Input.GetKeyUp(KeyCode.DownArrow) == true){
			if(this.isDownKeyDown == true){

				this.isLeftKeyDown = false;
				this.isRightKeyDown = false;
				this.isUpKeyDown = false;
				this.isDownKeyDown = false;
			}
		}
	}
}
