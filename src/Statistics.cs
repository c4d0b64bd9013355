/*
 * Results screen that reveals three entries, a total, start objects and a title one at a time.
 * Update walks state from -1 to 6: DeleTimes permits a step every 0.6 seconds, but only while next
 * is false, and each case clears next once its reveal is done. Cases 0 to 3 finish in one frame;
 * case 4 keeps next true until its sounds stop. Values come from GameValue.Fish, where column 0
 * picks a picture frame and column 1 is a score.
 */
using UnityEngine;

public class Statistics : MonoBehaviour {
	
	/// <summary>
	/// Public and static so StatisticsBtn can reset it; Start also sets it to -1, so the first step
	/// makes it 0.
	/// </summary>
	public static int state =-1;
	
	GameObject firstQ;
	
	GameObject firstB;
	
	GameObject firstS;
	
	GameObject firstG;
	
	GameObject secondQ;
	
	GameObject secondB;
	
	GameObject secondS;
	
	GameObject secondG;
	
	GameObject thirdQ;
	
	GameObject thirdB;
	
	GameObject thirdS;
	
	GameObject thirdG;
	
	GameObject allScoreQ;
	
	GameObject allScoreB;
	
	GameObject allScoreS;
	
	GameObject allScoreG;
	
	GameObject first_pic;

	GameObject second_pic;
	
	GameObject third_pic;
	
	GameObject title;
	
	GameObject start1;
	
	GameObject start2;
	
	GameObject start3;
	
	tk2dAnimatedSprite anim_firstQ;
    tk2dAnimatedSprite anim_firstB;
	tk2dAnimatedSprite anim_firstS;
	tk2dAnimatedSprite anim_firstG;
	
	tk2dAnimatedSprite anim_secondQ;
    tk2dAnimatedSprite anim_secondB;
	tk2dAnimatedSprite anim_secondS;
	tk2dAnimatedSprite anim_secondG;
	
	tk2dAnimatedSprite anim_thirdQ;
    tk2dAnimatedSprite anim_thirdB;
	tk2dAnimatedSprite anim_thirdS;
	tk2dAnimatedSprite anim_thirdG;
	
	tk2dAnimatedSprite anim_allSQ;
    tk2dAnimatedSprite anim_allSB;
	tk2dAnimatedSprite anim_allSS;
	tk2dAnimatedSprite anim_allSG;
	
	tk2dAnimatedSprite anim_firstPic;
	tk2dAnimatedSprite anim_secondPic;
	tk2dAnimatedSprite anim_thirdPic;
	tk2dAnimatedSprite anim_title;
	
	
	/// <summary>
	/// Indexed up to 9, so the object needs at least ten AudioSources, in the order GetComponents
	/// returns them.
	/// </summary>
	AudioSource[] sound;
	
	float nextTime;
	float nextTime1;
	int score;
	/// <summary>
	/// True from a step's start until its reveal finishes; while it is true no new step begins.
	/// </summary>
	bool next;

	// Use this for initialization
	void Start () {
		state =-1;
		
		sound = gameObject.GetComponents<AudioSource>();
		
		firstQ = GameObject.Find ("firstQ");
		firstB = GameObject.Find ("firstB");
		firstS = GameObject.Find ("firstS");
		firstG = GameObject.Find ("firstG");
		secondQ = GameObject.Find ("secondQ");
		secondB = GameObject.Find ("secondB");
		secondS = GameObject.Find ("secondS");
		secondG = GameObject.Find ("secondG");
		thirdQ = GameObject.Find ("thirdQ");
		thirdB = GameObject.Find ("thirdB");
		thirdS = GameObject.Find ("thirdS");
		thirdG = GameObject.Find ("thirdG");
		allScoreQ = GameObject.Find ("allScoreQ");
		allScoreB = GameObject.Find ("allScoreB");
		allScoreS = GameObject.Find ("allScoreS");
		allScoreG = GameObject.Find ("allScoreG");
		
		first_pic = GameObject.Find ("first_pic");
		second_pic = GameObject.Find ("second_pic");
		third_pic = GameObject.Find ("third_pic");
		title = GameObject.Find ("title");
		
		start1 = GameObject.Find ("start1");
		start2 = GameObject.Find ("start2");
		start3 = GameObject.Find ("start3");
		
		start1.renderer.enabled=false;
		start2.renderer.enabled=false;
		start3.renderer.enabled=false;
		title.renderer.enabled=false;
		first_pic.renderer.enabled=false;
		second_pic.renderer.enabled=false;
		third_pic.renderer.enabled=false;
		
		anim_firstQ = firstQ.GetComponent<tk2dAnimatedSprite>();
		anim_firstB = firstB.GetComponent<tk2dAnimatedSprite>();
		anim_firstS = firstS.GetComponent<tk2dAnimatedSprite>();
		anim_firstG = firstG.GetComponent<tk2dAnimatedSprite>();
		
		anim_secondQ = secondQ.GetComponent<tk2dAnimatedSprite>();
		anim_secondB = secondB.GetComponent<tk2dAnimatedSprite>();
		anim_secondS = secondS.GetComponent<tk2dAnimatedSprite>();
		anim_secondG = secondG.GetComponent<tk2dAnimatedSprite>();
		
		anim_thirdQ = thirdQ.GetComponent<tk2dAnimatedSprite>();
		anim_thirdB = thirdB.GetComponent<tk2dAnimatedSprite>();
		anim_thirdS = thirdS.GetComponent<tk2dAnimatedSprite>();
		anim_thirdG = thirdG.GetComponent<tk2dAnimatedSprite>();
		
		anim_allSQ = allScoreQ.GetComponent<tk2dAnimatedSprite>();
		anim_allSB = allScoreB.GetComponent<tk2dAnimatedSprite>();
		anim_allSS = allScoreS.GetComponent<tk2dAnimatedSprite>();
		anim_allSG = allScoreG.GetComponent<tk2dAnimatedSprite>();
		
		anim_firstPic = first_pic.GetComponent<tk2dAnimatedSprite>();
		anim_secondPic = second_pic.GetComponent<tk2dAnimatedSprite>();
		anim_thirdPic = third_pic.GetComponent<tk2dAnimatedSprite>();
		anim_title = title.GetComponent<tk2dAnimatedSprite>();
	}
	
	// Update is called once per frame
	void Update () {
		// Because of the && order, DeleTimes only runs, and only moves its deadline, while next is
		// false.
		if (next == false && DeleTimes())
		{
			state++;
			next = true;
			
			
					
		}
		
		switch(state){
		case 0:
			if(next){
				first_pic.renderer.enabled=true;
				sound[0].Play();
				// Splits the score into four digit frames: 1234 gives 1234/1000 = 1,
				// (1234%1000)/100 = 2, (1234%100)/10 = 3 and 1234%10 = 4.
				SetFramePic(anim_firstQ, GameValue.Fish[0,1]/1000);
				SetFramePic(anim_firstB, (GameValue.Fish[0,1]%1000)/100);
				SetFramePic(anim_firstS, (GameValue.Fish[0,1]%100)/10);
				SetFramePic(anim_firstG, (GameValue.Fish[0,1]%10));
				SetFramePic(anim_firstPic, GameValue.Fish[0,0]);
			}
			next = false;
			break;
		
		case 1:
			if(next){
				second_pic.renderer.enabled=true;
				sound[0].Play();
				SetFramePic(anim_secondQ, GameValue.Fish[1,1]/1000);
				SetFramePic(anim_secondB, (GameValue.Fish[1,1]%1000)/100);
				SetFramePic(anim_secondS, (GameValue.Fish[1,1]%100)/10);
				SetFramePic(anim_secondG, (GameValue.Fish[1,1]%10));
				Debug.Log(GameValue.Fish[1,0]);
				SetFramePic(anim_secondPic, GameValue.Fish[1,0]);
			}
			next = false;
			break;
			
		case 2:
			if(next){
				third_pic.renderer.enabled=true;
				sound[0].Play();
				SetFramePic(anim_thirdQ, GameValue.Fish[2,1]/1000);
				SetFramePic(anim_thirdB, (GameValue.Fish[2,1]%1000)/100);
				SetFramePic(anim_thirdS, (GameValue.Fish[2,1]%100)/10);
				SetFramePic(anim_thirdG, (GameValue.Fish[2,1]%10));
				Debug.Log(GameValue.Fish[2,0]);
				SetFramePic(anim_thirdPic, GameValue.Fish[2,0]);
			}
			next = false;
			break;
			
		case 3:
			if(next){
				sound[0].Play();
				// The total is the sum of the three scores, shown with the same four-digit split.
				score = GameValue.Fish[0,1]+GameValue.Fish[1,1]+GameValue.Fish[2,1];
				SetFramePic(anim_allSQ, score/1000);
				SetFramePic(anim_allSB, (score%1000)/100);
				SetFramePic(anim_allSS, (score%100)/10);
				SetFramePic(anim_allSG, (score%10));
			}
			next = false;
			break;
			
		// Over 200 and under 800 shows start1; under 1500 adds start2; higher adds start3; 200 or
		// less shows none and ends at once. Each appears at scale 1.3 with its own sound, and the
		// next waits until the previous sound stops playing. A score of 900 shows two.
		case 4:
			if(next){
				if(score > 200 ){
					if(score < 800){
						if(start1.renderer.enabled==false){
							sound[1].Play();
							start1.renderer.enabled=true;
							start1.transform.localScale=new Vector3(1.3f,1.3f,1f);
							nextTime1 = Time.time + 0.5f;
						}
						if(sound[1].isPlaying==false){
							start1.transform.localScale=new Vector3(1f,1f,1f);
							next = false;
						}
					}else if (score < 1500){
						if(start1.renderer.enabled==false){
							sound[1].Play();
							start1.renderer.enabled=true;
							start1.transform.localScale=new Vector3(1.3f,1.3f,1f);
							nextTime1 = Time.time + 0.5f;
						}
						if(sound[1].isPlaying==false){
							if(start2.renderer.enabled==false){
								sound[2].Play();
								start2.renderer.enabled=true;
								start1.transform.localScale=new Vector3(1f,1f,1f);
								start2.transform.localScale=new Vector3(1.3f,1.3f,1f);
							}
							
							if(sound[2].isPlaying==false){
								start2.transform.localScale=new Vector3(1f,1f,1f);
								next = false;
							}
						}
					}else {
						if(start1.renderer.enabled==false){
							sound[1].Play();
							start1.renderer.enabled=true;
							start1.transform.localScale=new Vector3(1.3f,1.3f,1f);
							nextTime1 = Time.time + 0.5f;
						}
						if(sound[1].isPlaying==false){
							if(start2.renderer.enabled==false){
								sound[2].Play();
								start2.renderer.enabled=true;
								start1.transform.localScale=new Vector3(1f,1f,1f);
								start2.transform.localScale=new Vector3(1.3f,1.3f,1f);
							}
							
							if(sound[2].isPlaying==false){
								if(start3.renderer.enabled==false){
									sound[3].Play();
									start3.renderer.enabled=true;
									start2.transform.localScale=new Vector3(1f,1f,1f);
									start3.transform.localScale=new Vector3(1.3f,1.3f,1f);
								}
								
								if(sound[3].isPlaying==false){
									start3.transform.localScale=new Vector3(1f,1f,1f);
									next = false;
								}
							}
						}
					}
				}else{
					next = false;
				}
			}
			break;
		
		// Picks one title frame and sound by score band; 900 falls in the over-500-to-1000 band,
		// giving frame 2 and sound[6]. No next check is needed because state++ moves on in the
		// same frame.
		case 5:
			title.renderer.enabled=true;
			if(score<=200){
				sound[4].Play();
				SetFramePic(anim_title,0);
			}else if(score<=500){
				sound[5].Play();
				SetFramePic(anim_title,1);
			}else if(score<=1000){
				sound[6].Play();
				SetFramePic(anim_title,2);
			}else if(score<=1700){
				sound[7].Play();
				SetFramePic(anim_title,3);
			}else if(score<=2500){
				sound[8].Play();
				SetFramePic(anim_title,4);
			}else{
				sound[9].Play();
				SetFramePic(anim_title,5);
			}
			// State 6 matches no case, and next is still true from the step into 5, so no further
			// step begins and the screen stays as it is.
			state++;
			break;
		
		}
	}
	
	/// <summary>
	/// Shows a fixed frame: starts the sprite's clip, pauses it, then sets the frame to id.
	/// </summary>
	public static void SetFramePic(tk2dAnimatedSprite anim, int id) {
		anim.Play ();
		anim.Pause ();
		anim.SetFrame (id);
	}
	
	/// <summary>
	/// Returns true at most once per 0.6 seconds, moving the deadline each time it does.
	/// </summary>
	bool DeleTimes()
	{
		if ((Time.time) > nextTime)
		{
			nextTime = Time.time + 0.6f;
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Same pattern with nextTime1 and a 0.5 second gap.
	/// </summary>
	bool StartDeleTimes()
	{
		if ((Time.time) > nextTime1)
		{
			nextTime1 = Time.time + 0.5f;
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Hides the start objects, title and the three pictures, as Start does.
	/// </summary>
	void Init(){
		start1.renderer.enabled=false;
		start2.renderer.enabled=false;
		start3.renderer.enabled=false;
		title.renderer.enabled=false;
		first_pic.renderer.enabled=false;
		second_pic.renderer.enabled=false;
		third_pic.renderer.enabled=false;
		
		
	}
}
