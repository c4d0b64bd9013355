/*
 * Animates the welcome screen and quits on Escape. Start loads data through GameValue and, on
 * WelcomeView, finds ZiMi, ZiLu, ZiDiao, ZiYu, Basket and Heng. WenZiAnim then steps at most once
 * per 0.01 seconds: each Zi object in turn is squashed and lowered with Basket riding above it,
 * then snapped back, and after the last one Basket parks and Heng slides out.
 */
using UnityEngine;

public class WelcomAnim : MonoBehaviour {
	GameObject mi;
	GameObject lu;
	GameObject diao;
	GameObject yu;
	
	GameObject basket;
	GameObject heng;
	
	
	
	float nextTime;
	
	/// <summary>
	/// Squash amount for the current object: starts at 0 and drops 0.1 per step; its scale y is 1 +
	/// speed.
	/// </summary>
	float speed=0;
	float heng_speed=0;
	
	/// <summary>
	/// Starting heights, used to put each object back after its squash.
	/// </summary>
	float mi_y;
	float lu_y;
	float diao_y;
	float yu_y;
	
	/// <summary>
	/// Completion flags, set in order; the else-if chain animates the first object whose flag is
	/// false.
	/// </summary>
	bool anim_mi=false;
	bool anim_lu=false;
	bool anim_diao=false;
	bool anim_yu=false;
	
	float basketEnd_x=-0.07692432f;
	float basketEnd_y=-0.1923109f;
	float heng_x=-0.9471307f;

	// Use this for initialization
	void Start () {
		GameValue.GetData();
		if(gameObject==null){
			return;
		}
		// Only the object named WelcomeView looks up its parts. On any other object these fields
		// stay null and WenZiAnim does nothing.
		if(gameObject.name.Equals("WelcomeView")){
			mi = GameObject.Find("ZiMi");
			lu = GameObject.Find("ZiLu");
			diao = GameObject.Find("ZiDiao");
			yu = GameObject.Find("ZiYu");
			basket = GameObject.Find("Basket");
			heng = GameObject.Find("Heng");
			
			mi_y = mi.transform.position.y;
			lu_y = lu.transform.position.y;
			diao_y = diao.transform.position.y;
			yu_y = yu.transform.position.y;
			
			heng.renderer.enabled = false;

		}
	}
	
	void WenZiAnim(){
		if(gameObject==null || mi==null){
			return;
		}
		
		// A step needs 0.01 seconds to have passed, but also runs at most once per frame, so below
		// 100 frames a second the pace follows the frame rate.
		if(Time.time>nextTime){
			nextTime = Time.time + 0.01f;
			if(!anim_mi){
				// Basket sits 0.25 above the object plus the same speed/25 drop; at speed -0.5 the
				// scale y is 0.5 and the object moves down 0.02 this step.
				basket.transform.position=new Vector3(mi.transform.position.x, mi.transform.position.y + speed/25+0.25f, mi.transform.position.z);
				mi.transform.localScale = new Vector3(1f,1f+speed,1f);
				mi.transform.position = new Vector3(mi.transform.position.x, mi.transform.position.y + speed/25, mi.transform.position.z);
				speed -= 0.1f;
				// Below -1 the object returns to full scale and its saved height, and speed goes
				// back to 0 for the next one.
				if(speed<-1f){
					speed = 0;
					mi.transform.localScale = new Vector3(1f,1f,1f);
					mi.transform.position = new Vector3(mi.transform.position.x, mi_y, mi.transform.position.z);
					
					anim_mi = true;
				}
			}else if (!anim_lu){
				basket.transform.position=new Vector3(lu.transform.position.x, lu.transform.position.y + speed/25+0.25f, lu.transform.position.z);
				lu.transform.localScale = new Vector3(1f,1f+speed,1f);
				lu.transform.position = new Vector3(lu.transform.position.x, lu.transform.position.y + speed/25, lu.transform.position.z);
				speed -= 0.1f;
				if(speed<-1f){
					speed = 0;
					lu.transform.localScale = new Vector3(1f,1f+speed,1f);
					lu.transform.position = new Vector3(lu.transform.position.x, lu_y, lu.transform.position.z);
					
					anim_lu = true;
				}
				
			}else if(!anim_diao){
				basket.transform.position=new Vector3(diao.transform.position.x, diao.transform.position.y + speed/25+0.25f, diao.transform.position.z);
				diao.transform.localScale = new Vector3(1f,1f+speed,1f);
				diao.transform.position = new Vector3(diao.transform.position.x, diao.transform.position.y + speed/25, diao.transform.position.z);
				speed -= 0.1f;
				if(speed<-1f){
					speed = 0;
					diao.transform.localScale = new Vector3(1f,1f+speed,1f);
					diao.transform.position = new Vector3(diao.transform.position.x, diao_y, diao.transform.position.z);
					
					anim_diao = true;
				}
			}else if(!anim_yu){
				basket.transform.position=new Vector3(yu.transform.position.x, yu.transform.position.y + speed/25+0.25f, yu.transform.position.z);
				yu.transform.localScale = new Vector3(1f,1f+speed,1f);
				yu.transform.position = new Vector3(yu.transform.position.x, yu.transform.position.y + speed/25, yu.transform.position.z);
				speed -= 0.1f;
				if(speed<-1f){
					speed = 0;
					yu.transform.localScale = new Vector3(1f,1f+speed,1f);
					yu.transform.position = new Vector3(yu.transform.position.x, yu_y, yu.transform.position.z);
					
					anim_yu = true;
					
					// After the fourth object, Basket moves to a fixed end point.
					basket.transform.position=new Vector3(basketEnd_x, basketEnd_y, yu.transform.position.z);
				}
			}
			
			if(anim_yu){
				heng.renderer.enabled = true;
				// Heng stops once its x is left of heng_x; until then each step moves it further
				// left and up.
				if(heng.transform.position.x < heng_x){
					return;
				}
				// At heng_speed 0.2, Heng is 0.7 left of Basket and 0.45 above it.
				heng.transform.position = new Vector3(basket.transform.position.x - heng_speed*3.5f, basket.transform.position.y+0.25f + heng_speed, basket.transform.position.z);
				heng_speed +=0.02f;
			}
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		WenZiAnim();
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}
}
