/*
 * Shows a picture screen of twelve fish, where clicking a fish whose entry in
 * GameValue.fishNumberSize is nonzero plays its sound and opens a shared detail panel. Start finds
 * each fish and the panel by name, hides the panel, and makes fish with a zero entry invisible.
 * Update then checks every fish for a press or click each frame, and closes the panel on a left
 * mouse press or Escape. ScriptCursor3.detailShow is the shared flag: 1 while the panel is open, 0
 * otherwise.
 */
using UnityEngine;

public class FishPicture : MonoBehaviour {
	GameObject caoYu;
	GameObject huangShan;
	GameObject wuGui;
	GameObject lianYu;
	GameObject pangXie;
	GameObject liYu;
	GameObject liQiu;
	GameObject lianYu1;
	GameObject yongYu;
	GameObject qingYu;
	GameObject xia;
	GameObject jiYu;
	GameObject fishDetail;
	AudioSource[] sound;
		
	
	/// <summary>
	/// The index order here matches the rows of fishNumberSize and the sound slots: fish m plays
	/// sound[m+1], so pangXie at 4 plays sound[5].
	/// </summary>
	GameObject[] allFish=new GameObject[12];
	void Start () {
		sound=gameObject.GetComponents<AudioSource>();
		caoYu=GameObject.Find("fish_caoYu");
		huangShan=GameObject.Find("fish_huangShan");
		wuGui=GameObject.Find("fish_wuGui");
		lianYu=GameObject.Find("fish_lianYu");
		pangXie=GameObject.Find("fish_pangXie");
		liYu=GameObject.Find("fish_liYu");
		liQiu=GameObject.Find("fish_liQiu");
		lianYu1=GameObject.Find("fish_lianYu1");
		yongYu=GameObject.Find("fish_yongYu");
		qingYu=GameObject.Find("fish_qingYu");
		xia=GameObject.Find("fish_xia");
		jiYu=GameObject.Find("fish_jiYu");
		fishDetail=GameObject.Find("fishDetail");
		fishDetail.SetActiveRecursively(false);
		
		Init();
		
		allFish[0]=caoYu;
		allFish[1]=huangShan;
		allFish[2]=wuGui;
		allFish[3]=lianYu;
		allFish[4]=pangXie;
		allFish[5]=liYu;
		allFish[6]=liQiu;
		allFish[7]=lianYu1;
		allFish[8]=yongYu;
		allFish[9]=qingYu;
		allFish[10]=xia;
		allFish[11]=jiYu;
	}
	
	void Init () {
		for(int i=0;i<12;i++){
			
			// Only the renderer is turned off, so CheckDetail still reacts to a click on a hidden
			// fish, playing sound[0].
			if(GameValue.fishNumberSize[i,0]==0){
				switch(i){
				case 0:caoYu.renderer.enabled=false;break;
				case 1:huangShan.renderer.enabled=false;break;
				case 2:wuGui.renderer.enabled=false;break;
				case 3:lianYu.renderer.enabled=false;break;
				case 4:pangXie.renderer.enabled=false;break;
				case 5:liYu.renderer.enabled=false;break;
				case 6:liQiu.renderer.enabled=false;break;
				case 7:lianYu1.renderer.enabled=false;break;
				case 8:yongYu.renderer.enabled=false;break;
				case 9:qingYu.renderer.enabled=false;break;
				case 10:xia.renderer.enabled=false;break;
				case 11:jiYu.renderer.enabled=false;break;
				default:break;	
				}
				
			}
			
		}
	}
	
	
	void Update () {
		for(int i=0;i<12;i++){
			CheckDetail(allFish[i],i);
		}
		
		// Resetting detailShow to 0 also lets CheckDetail enlarge pressed fish again.
		if(Input.GetMouseButtonDown(0)||Input.GetKeyDown(KeyCode.Escape)){
			if(fishDetail.active){
				ScriptCursor3.detailShow=0;
				fishDetail.SetActiveRecursively(false);		
			}		
		}
	}
	
	void CheckDetail(GameObject obj,int m){
		
		// A fish only grows to 1.2 scale while pressed if no panel is open and its count is
		// nonzero.
		if(ScriptCursor3.detailShow==0){
			if(GameValue.IsDownBtn(obj)){
				if(GameValue.fishNumberSize[m,0]!=0)
					obj.transform.localScale=new Vector3(1.2f,1.2f,1.0f);
			}
		}
		
		if(GameValue.IsUpBtn_TouchAndMouse(obj)==BtnState.BTN_CLICK){
			if(GameValue.fishNumberSize[m,0]!=0){
				CloseSoundPlay();
				sound[m+1].Play();
				obj.transform.localScale=new Vector3(1,1,1);
				
				fishDetail.SetActiveRecursively(true);
				ScriptCursor3.detailShow=1;
				GameValue.witchFishDetailClick=m;
			}else{
				sound[0].Play();
			}
		}else if(GameValue.IsUpBtn_AnJian(obj)==BtnState.BTN_CLICK&&ScriptCursor3.detailShow==0){
			if(GameValue.fishNumberSize[m,0]!=0){
				CloseSoundPlay();
				sound[m+1].Play();
				obj.transform.localScale=new Vector3(1,1,1);
				
				fishDetail.SetActiveRecursively(true);
				ScriptCursor3.detailShow=1;
				GameValue.witchFishDetailClick=m;	
			}else{
				sound[0].Play();
			}
		}else if(GameValue.IsUpBtn(obj)==BtnState.BTN_UPING){
			obj.transform.localScale=new Vector3(1,1,1);
		}
	
	}
	
	void CloseSoundPlay(){
		// This expects at least 13 AudioSources on the object: sound[0] plus one for each fish.
		for(int j=0;j<13;j++){
			if(sound[j].isPlaying){
				sound[j].Stop();
			}
		}	
	}
	
}
