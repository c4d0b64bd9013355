/*
 * Walks through a fixed sequence of help steps, advanced by clicks on the HelpViewBtn object.
 * Update raises the step counter and calls HelpState, which applies that step's look: a paused
 * frame of the WenZi sprite, which overlay groups are active, and where Point and FishPoint sit.
 * Step 2 also bobs Buoy every frame through MoveUpDown, which depends on HelpState seeding
 * nextTime. Step 7 leaves by loading scene 1.
 */
using UnityEngine;

public class HelpView : MonoBehaviour {
	GameObject point;
	
	GameObject frame;
	
	GameObject buoy;
	
	GameObject fishTape;
	
	GameObject fishPoint;
	
	GameObject cat;
	
	GameObject word;
	
	GameObject fishLifeBj;
	
	GameObject helpViewBtn;
	
	/// <summary>
	/// Current help step, 0 at load; Update raises it by one per click, and step 7 sets it back to
	/// 1.
	/// </summary>
	int state;
	
	/// <summary>
	/// Point positions as x,y pairs: row 0 for step 2, rows 1 to 3 for steps 3 to 5, row 4 for step
	/// 6.
	/// </summary>
	float[,] pointLocation={{0.3038048f,0.6228289f},
							{1.390244f, 0.6316178f},
							{1.390244f,-0.16725326f},
							{1.390244f,-0.48285675f},
							{-1.495902f, 0.3225365f}};
	
	tk2dAnimatedSprite catAnim;
	tk2dAnimatedSprite wordAnim;
	
	AudioSource[] sound;
	
	bool ud;
	
	bool soundPlay;
	
 	void Start () {
		sound = gameObject.GetComponents<AudioSource>();
		
		point 		= GameObject.Find ("Point");
		frame 		= GameObject.Find ("WaveKuang");
		buoy 		= GameObject.Find ("Buoy");
		fishTape 	= GameObject.Find ("FishTape");
		fishPoint 	= GameObject.Find ("FishPoint");
		cat 		= GameObject.Find ("Cat");
		word 		= GameObject.Find ("WenZi");
		fishLifeBj 	= GameObject.Find ("FishLife");
		helpViewBtn = GameObject.Find ("HelpViewBtn");
		
		catAnim = cat.GetComponent<tk2dAnimatedSprite> ();
		wordAnim = word.GetComponent<tk2dAnimatedSprite> ();
		
		frame.SetActiveRecursively(false);
		fishTape.SetActiveRecursively(false);
		fishLifeBj.SetActiveRecursively(false);
	
		// Point stays hidden until step 2 turns its renderer on.
		point.renderer.enabled = false;
		
		HelpState();
	}
	
	/// <summary>
	/// Deadline for the next direction flip in MoveUpDown; HelpState sets it to the current time on
	/// entering step 2.
	/// </summary>
	float nextTime=0;
	
	void Update () {
		if(state==0 && frame.active){
			frame.SetActiveRecursively(false);
			fishTape.SetActiveRecursively(false);
			fishLifeBj.SetActiveRecursively(false);
		}
		if(state==0 && soundPlay==false){
			soundPlay=true;
		}
		
		if(GameValue.IsDownBtn(helpViewBtn)){
			helpViewBtn.transform.localScale=new Vector3(1.2f,1.2f,1.0f);
		}
		// A click advances the step and redraws; a release without a click only restores the
		// button's size.
		if(GameValue.IsUpBtn(helpViewBtn)==BtnState.BTN_CLICK){
			state ++;
			HelpState();
			helpViewBtn.transform.localScale=new Vector3(1.0f,1.0f,1.0f);
		}else if(GameValue.IsUpBtn(helpViewBtn) == BtnState.BTN_UPING){
			helpViewBtn.transform.localScale=new Vector3(1.0f,1.0f,1.0f);
		}
		
		if(state==2){
			MoveUpDown(buoy,0.08f,0.5f);
		}
	}
	
	void HelpState(){
		switch(state){
		case 0:
			catAnim.Play(0);
			wordAnim.Play(0);
			wordAnim.Pause();
			// Each step pauses WenZi on its own frame: steps 0 to 6 use frames 6, 0, 1, 2, 4, 3,
			// 5.
			wordAnim.SetFrame(6);
			
			frame.SetActiveRecursively(false);
			fishTape.SetActiveRecursively(false);
			fishLifeBj.SetActiveRecursively(false);
			break;
		
		case 1:

			soundPlay=false;
		
			catAnim.Play(0);
			wordAnim.Play(0);
			wordAnim.Pause();
			wordAnim.SetFrame(0);
			
			frame.SetActiveRecursively(false);
			fishTape.SetActiveRecursively(false);
			fishLifeBj.SetActiveRecursively(false);
			break;
		case 2:
			
			catAnim.Play(0);
			wordAnim.Play(0);
			wordAnim.Pause();
			wordAnim.SetFrame(1);
			
			nextTime=Time.time;
			
			point.renderer.enabled=true;
			frame.SetActiveRecursively(true);
			fishTape.SetActiveRecursively(false);
			fishLifeBj.SetActiveRecursively(false);
			
			// Flips Point 180 degrees about y; step 6 flips it again, returning it to its starting
			// orientation.
			point.transform.Rotate( new Vector3(0.0f,180.0f,0.0f));
			point.transform.position=new Vector3(pointLocation[0,0], pointLocation[0,1], 0.0f);
			
			break;
		case 3:
			
			catAnim.Play(0);
			wordAnim.Play(0);
			wordAnim.Pause();
			wordAnim.SetFrame(2);
			
			fishTape.SetActiveRecursively(true);
			fishLifeBj.SetActiveRecursively(false);
			
			point.transform.position=new Vector3(pointLocation[1,0], pointLocation[1,1], 0.0f);
			// FishPoint keeps its x and takes Point's y, at a fixed depth of -0.11.
			fishPoint.transform.position=new Vector3(fishPoint.transform.position.x, pointLocation[1,1], -0.11f);
			
			break;
		case 4:

			catAnim.Play(0);
			wordAnim.Play(0);
			wordAnim.Pause();
			wordAnim.SetFrame(4);
			
			fishLifeBj.SetActiveRecursively(false);
			
			point.transform.position=new Vector3(pointLocation[2,0], pointLocation[2,1], 0.0f);
			fishPoint.transform.position=new Vector3(fishPoint.transform.position.x, pointLocation[2,1], -0.11f);
			
			break;
		case 5:

			catAnim.Play(0);
			wordAnim.Play(0);
			wordAnim.Pause();
			wordAnim.SetFrame(3);
			
			fishLifeBj.SetActiveRecursively(false);
			
			point.transform.position=new Vector3(pointLocation[3,0], pointLocation[3,1], 0.0f);
			fishPoint.transform.position=new Vector3(fishPoint.transform.position.x, pointLocation[3,1], -0.11f);
			
			break;
		case 6:
			
			catAnim.Play(0);
			wordAnim.Play(0);
			wordAnim.Pause();
			wordAnim.SetFrame(5);
			
			fishLifeBj.SetActiveRecursively(true);
			
			point.transform.Rotate( new Vector3(0.0f,180.0f,0.0f));
			point.transform.position=new Vector3(pointLocation[4,0], pointLocation[4,1], 0.0f);
			// Uses row 1's y, so FishPoint sits at the same height as in step 3.
			fishPoint.transform.position=new Vector3(fishPoint.transform.position.x, pointLocation[1,1], -0.11f);
			break;
		
		case 7:
			state=1;
			Application.LoadLevel(1);
			break;
		}
	}
	
	
	
	/// <summary>
	/// Moves obj at speed world units per second, reversing each time Time.time passes nextTime and
	/// then waiting deletime seconds. Since step 2 seeds nextTime with the current time, the first
	/// call flips at once: ud starts false, so the buoy moves down for a frame, then rises. With
	/// speed 0.08 and deletime 0.5, each leg covers 0.08 × 0.5 = 0.04 units.
	/// </summary>
	void MoveUpDown(GameObject obj,float speed, float deletime)
	{
		if(ud){
			obj.transform.Translate(Vector3.up * Time.deltaTime * speed, Space.World);
			if((Time.time)> nextTime){
				ud=false;
				nextTime = Time.time + deletime;
			}
			
		}else{
			obj.transform.Translate(-Vector3.up * Time.deltaTime * speed, Space.World);
			if((Time.time)> nextTime){
				ud=true;
				nextTime = Time.time + deletime;
			}
		}
	}
}
