/*
 * Moves this object freely with the arrow keys, 0.02 units per frame, and keeps its world position
 * within x from -1.9 to 2 and y from -1.25 to 1. Each frame SetKeyDown first updates which single
 * direction is held, then CursorMove applies that direction. Only one direction flag is true at a
 * time.
 */
using UnityEngine;

public class ScriptCursor : MonoBehaviour {
	private bool isLeftKeyDown = false;
	private bool isRightKeyDown = false;
	private bool isUpKeyDown = false;
	private bool isDownKeyDown = false;
	private int nCase=0;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		SetKeyDown();
		CursorMove();
	}
	public void CursorMove(){
		if(isLeftKeyDown){
			this.gameObject.transform.Translate(-0.02f,0,0);
			// The clamp checks the world position after the move. For example, at x = -1.89 a step
			// left gives -1.91, which is pulled back to -1.9.
			if(this.gameObject.transform.position.x<=-1.9f){
				this.gameObject.transform.position = new Vector3(-1.9f,this.gameObject.transform.position.y,this.gameObject.transform.position.z);
			}
		}else if(isRightKeyDown){
			this.gameObject.transform.Translate(0.02f,0,0);
			if(this.gameObject.transform.position.x>=2){
				this.gameObject.transform.position = new Vector3(2f,this.gameObject.transform.position.y,this.gameObject.transform.position.z);
			}
		}
		else if(isUpKeyDown){
			this.gameObject.transform.Translate(0,0.02f,0);
			if(this.gameObject.transform.position.y>=1){
				this.gameObject.transform.position = new Vector3(this.gameObject.transform.position.x,1f,this.gameObject.transform.position.z);
			}
		}
		else if(isDownKeyDown){
			this.gameObject.transform.Translate(0,-0.02f,0);
			if(this.gameObject.transform.position.y<=-1.25f){
				this.gameObject.transform.position = new Vector3(this.gameObject.transform.position.x,-1.25f,this.gameObject.transform.position.z);
			}
		}
	}
	public void SetKeyDown(){
		// Releasing any arrow key clears every direction, even if another arrow is still held. The
		// key-down checks below run after this, so a press in the same frame as a release still
		// takes effect.
		if(Input.GetKeyUp(KeyCode.LeftArrow)){
			isLeftKeyDown =false;
			isRightKeyDown = false;
			isUpKeyDown = false;
			isDownKeyDown = false;
		}
		if(Input.GetKeyUp(KeyCode.RightArrow)){
			isLeftKeyDown =false;
			isRightKeyDown = false;
			isUpKeyDown = false;
			isDownKeyDown = false;
		}
		
		if(Input.GetKeyUp(KeyCode.UpArrow)){
			isLeftKeyDown =false;
			isRightKeyDown = false;
			isUpKeyDown = false;
			isDownKeyDown = false;
		}
		if(Input.GetKeyUp(KeyCode.DownArrow)){
			isLeftKeyDown =false;
			isRightKeyDown = false;
			isUpKeyDown = false;
			isDownKeyDown = false;
		}
		// When several arrows go down in the same frame, the else-if order gives left first, then
		// right, then up, then down.
		if(Input.GetKeyDown(KeyCode.LeftArrow)){
			isLeftKeyDown =true;
			isRightKeyDown = false;
			isUpKeyDown = false;
			isDownKeyDown = false;
		}
		else if(Input.GetKeyDown(KeyCode.RightArrow)){
			isLeftKeyDown =false;
			isRightKeyDown = true;
			isUpKeyDown = false;
			isDownKeyDown = false;
		}
		else if(Input.GetKeyDown(KeyCode.UpArrow)){
			isLeftKeyDown =false;
			isRightKeyDown = false;
			isUpKeyDown = true;
			isDownKeyDown = false;
		}
		else if(Input.GetKeyDown(KeyCode.DownArrow)){
			isLeftKeyDown =false;
			isRightKeyDown = false;
			isUpKeyDown = false;
			isDownKeyDown = true;
		}
	}
}
