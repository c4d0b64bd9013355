/*
 * Keeps a selection index nCase over four menu entries and moves this cursor object beside the
 * selected one, enlarging that entry to 1.1 scale. Index 0 is ExitGame, 1 is Begin, 2 is Help and
 * 3 is Map. SetKeyDown turns arrow presses into steps, and a held arrow repeats a step every 0.5
 * seconds or more. SetKeyUp clears the held direction only when the released key is the active
 * one. UpdateNCase changes the index, then calls UpdateCursorPosition and UpdateImageSize.
 */
using UnityEngine;

public class ScriptCursor1 : MonoBehaviour {

	private bool isLeftKeyDown = false;
	private bool isRightKeyDown = false;
	private bool isUpKeyDown = false;
	private bool isDownKeyDown = false;
	/// <summary>
	/// The selection starts on entry 1, which matches the Begin highlight set up on the first
	/// frame.
	/// </summary>
	private int nCase=1;
	/// <summary>
	/// preTime is the Time.fixedTime of the last step and is used to time the auto-repeat.
	/// </summary>
	private float preTime;
	private bool isFirst = true;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The setup runs on the first Update instead of in Start. It places the cursor near entry
		// 1 and enlarges Begin.
		if(isFirst){
			this.gameObject.transform.position = new Vector3(1.562f,-0.232f,-0.55f);
			GameObject.Find("Begin").transform.localScale = new Vector3(1.1f,1.1f,1f);
			isFirst = false;
		}
		SetKeyDown();
		SetKeyUp();
	}
	
	/// <summary>
	/// Left and up both step backward, and right and down both step forward, wrapping within 0 to
	/// 3. For example, left from 0 gives 0+4-1 = 3, and right from 3 gives 3+1-4 = 0.
	/// </summary>
	public void UpdateNCase(){
		if(isLeftKeyDown||isUpKeyDown){
			if(nCase == 0){
				nCase = nCase+4-1;
			}else{
				nCase = nCase-1;
			}
			UpdateCursorPosition();
			UpdateImageSize();
		}
		if(isRightKeyDown||isDownKeyDown){
			if(nCase == 3){
				nCase = nCase+1-4;
			}else{
				nCase = nCase+1;
			}
			UpdateCursorPosition();
			UpdateImageSize();
		}
		// An index outside 0 to 3 is reset to entry 0.
		if(nCase<0||nCase>3){
			nCase = 0;
			UpdateCursorPosition();
			UpdateImageSize();
		}
		
	}
	
	/// <summary>
	/// Each branch sets all four entries, so the previously selected entry returns to scale 1.
	/// </summary>
	public void UpdateImageSize(){
		if(nCase==0){
			GameObject.Find("ExitGame").transform.localScale = new Vector3(1.1f,1.1f,1f);
			GameObject.Find("Begin").transform.localScale = new Vector3(1f,1f,1f);
			GameObject.Find("Help").transform.localScale = new Vector3(1f,1f,1f);
			GameObject.Find("Map").transform.localScale=new Vector3(1f,1f,1f);
		}else if(nCase==1){
			GameObject.Find("ExitGame").transform.localScale = new Vector3(1f,1f,1f);
			GameObject.Find("Begin").transform.localScale = new Vector3(1.1f,1.1f,1f);
			GameObject.Find("Help").transform.localScale = new Vector3(1f,1f,1f);
			GameObject.Find("Map").transform.localScale=new Vector3(1f,1f,1f);
		}else if(nCase==2){
			GameObject.Find("ExitGame").transform.localScale = new Vector3(1f,1f,1f);
			GameObject.Find("Begin").transform.localScale = new Vector3(1f,1f,1f);
			GameObject.Find("Help").transform.localScale = new Vector3(1.1f,1.1f,1f);
			GameObject.Find("Map").transform.localScale=new Vector3(1f,1f,1f);
		}else if(nCase==3){
			GameObject.Find("ExitGame").transform.localScale = new Vector3(1f,1f,1f);
			GameObject.Find("Begin").transform.localScale = new Vector3(1f,1f,1f);
			GameObject.Find("Help").transform.localScale = new Vector3(1f,1f,1f);
			GameObject.Find("Map").transform.localScale=new Vector3(1.1f,1.1f,1f);
		}
	}
	public void UpdateCursorPosition(){
		if(nCase==0){
			this.gameObject.transform.position = new Vector3(1.79f,0.7f,-0.55f);
		}else if(nCase==1)
		{
			this.gameObject.transform.position = new Vector3(1.62f,-0.23f,-0.55f);
		}else if(nCase==2)
		{
			this.gameObject.transform.position = new Vector3(1.7f,-0.566f,-0.55f);
		}else if(nCase==3)
		{
			this.gameObject.transform.position = new Vector3(1.61f,-0.876f,-0.55f);
		}
	}
	/// <summary>
	/// A new press records the direction, restarts the repeat timer and steps once right away.
	/// While a direction is still held with no new press, a further step is taken each time more
	/// than 0.5 seconds have passed since the last one.
	/// </summary>
	public void SetKeyDown(){
		if(Input.GetKeyDown(KeyCode.LeftArrow)){
			isLeftKeyDown =true;
			isRightKeyDown = false;
			isUpKeyDown = false;
			isDownKeyDown = false;
			preTime=Time.fixedTime;
			UpdateNCase();
		}
		else if(Input.GetKeyDown(KeyCode.RightArrow)){
			isLeftKeyDown =false;
			isRightKeyDown = true;
			isUpKeyDown = false;
			isDownKeyDown = false;
			preTime=Time.fixedTime;
			UpdateNCase();
		}
		else if(Input.GetKeyDown(KeyCode.UpArrow)){
			isLeftKeyDown =false;
			isRightKeyDown = false;
			isUpKeyDown = true;
			isDownKeyDown = false;
			preTime=Time.fixedTime;
			UpdateNCase();
		}
		else if(Input.GetKeyDown(KeyCode.DownArrow)){
			isLeftKeyDown =false;
			isRightKeyDown = false;
			isUpKeyDown = false;
			isDownKeyDown = true;
			preTime=Time.fixedTime;
			UpdateNCase();
		}else if(isLeftKeyDown&&Time.fixedTime-preTime>0.5f){
			preTime=Time.fixedTime;
			UpdateNCase();
		}else if(isRightKeyDown&&Time.fixedTime-preTime>0.5f){
			preTime=Time.fixedTime;
			UpdateNCase();
		}else if(isUpKeyDown&&Time.fixedTime-preTime>0.5f){
			preTime=Time.fixedTime;
			UpdateNCase();
		}else if(isDownKeyDown&&Time.fixedTime-preTime>0.5f){
			preTime=Time.fixedTime;
			UpdateNCase();
		}
	}
	/// <summary>
	/// If the released key is not the active direction, its release does nothing, so a newer held
	/// arrow keeps repeating.
	/// </summary>
	public void SetKeyUp(){
		if(Input.GetKeyUp(KeyCode.LeftArrow)){
			if(isLeftKeyDown){
				isLeftKeyDown =false;
				isRightKeyDown = false;
				isUpKeyDown = false;
				isDownKeyDown = false;
			}
		}
		else if(Input.GetKeyUp(KeyCode.RightArrow)){
			if(isRightKeyDown){
				isLeftKeyDown =false;
				isRightKeyDown = false;
				isUpKeyDown = false;
				isDownKeyDown = false;
			}
		}
		else if(Input.GetKeyUp(KeyCode.UpArrow)){
			if(isUpKeyDown){
				isLeftKeyDown =false;
				isRightKeyDown = false;
				isUpKeyDown = false;
				isDownKeyDown = false;
			}
		}
		else if(Input.GetKeyUp(KeyCode.DownArrow)){
			if(isDownKeyDown){
				isLeftKeyDown =false;
				isRightKeyDown = false;
				isUpKeyDown = false;
				isDownKeyDown = false;
			}
		}
	}
}
