/*
 * Plays a jumping-fish animation, together with the sprite of the "FishJumpWorter" object,
 * whenever GameValue.isHangFish is set and at least 8 seconds have passed since the last jump
 * began. Update starts a jump and sets the shared timers, then MoveUpDown drives the movement for
 * as long as the animation plays. When the jump ends, MoveUpDown stops both animations, hides both
 * renderers and puts the fish back where Start found it.
 */
using UnityEngine;

public class FishJump : MonoBehaviour {
	
	private GameObject fishJumpWorter = null;
	private tk2dAnimatedSprite anim;
	private tk2dAnimatedSprite anim_fishJumpWorter;
	
	
	// Use this for initialization
	void Start () {
		fishJumpWorter = GameObject.Find("FishJumpWorter");
		anim = this.gameObject.GetComponent<tk2dAnimatedSprite>();
		anim_fishJumpWorter = fishJumpWorter.GetComponent<tk2dAnimatedSprite>();
		// The starting position is saved here so each jump can end by snapping back to it.
		v=this.transform.position;
	}
	
	private bool ud;
	private float nextTime;
	/// <summary>
	/// This starts at 0, so the first jump can begin as soon as isHangFish is true.
	/// </summary>
	private float lastime;
	private Vector3 v;
	// Update is called once per frame
	void Update () {
		// A jump starts only when the previous one has finished, so calls to Play are not repeated
		// while the animation runs.
		if(GameValue.isHangFish && !anim.isPlaying() && FishJumpTime()){
			fishJumpWorter.renderer.enabled = true;
			this.gameObject.renderer.enabled = true;
			anim.Play();
			anim_fishJumpWorter.Play();
			nextTime = Time.time+1;
			// nextTime ends the first 1-second leg of the move. lastime blocks a new jump until 8
			// seconds after this one began.
			lastime=Time.time+8;
		}
		
		if(anim.isPlaying()){
			MoveUpDown(this.gameObject,0.6f,1);
		}
	}
	private bool FishJumpTime(){
		if(Time.time>lastime){
			return true;
		}else{
			return false;
		}
	}
	/// <summary>
	/// ud is false for the first leg and true for the second. Each leg lasts deletime seconds, and
	/// the object turns 180 degrees about z at the end of each leg, so two turns bring it back to
	/// its starting angle.
	/// </summary>
	private void MoveUpDown(GameObject obj,float speed,float deletime){
		if(!ud){
			obj.transform.Translate(Vector3.up*Time.deltaTime*speed);			
			if(Time.time>nextTime){
				ud=true;
				obj.transform.Rotate(new Vector3(0,0,180f));
				nextTime=Time.time+deletime;
			}
		}else{
			obj.transform.Translate(-Vector3.up*Time.deltaTime*speed);
			if(Time.time>nextTime){
				ud=false;
				anim.Stop();
				anim_fishJumpWorter.Stop();
				fishJumpWorter.renderer.enabled = false;
				this.gameObject.renderer.enabled = false;
				this.gameObject.transform.position = v;
				obj.transform.Rotate(new Vector3(0,0,180f));
				nextTime=Time.time+deletime;
			}
		}
		
	}
}
