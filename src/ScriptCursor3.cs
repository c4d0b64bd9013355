/*
 * Drives a selection cursor over 13 slots: twelve fish laid out in a 4-column, 3-row grid (indices
 * 0 to 11, in allFish order) and an OK button at index 12. On the first Update it looks up the
 * scene objects and selects fish 0. After that, arrow input moves the selection with the same
 * press and 0.5-second repeat handling as the main menu cursor. While the static detailShow equals
 * 1, no input is read.
 */
using UnityEngine;

public class ScriptCursor3 : MonoBehaviour {

	private int nCase=0;
	private bool isLeftKeyDown = false;
	private bool isRightKeyDown = false;
	private bool isUpKeyDown = false;
	private bool isDownKeyDown = false;
	private float preTime;
	
	private GameObject caoYu;
	private GameObject huangShan;
	private GameObject wuGui;
	private GameObject lianYu;
	private GameObject pangXie;
	private GameObject liYu;
	private GameObject liQiu;
	private GameObject lianYu1;
	private GameObject yongYu;
	private GameObject qingYu;
	private GameObject xia;
	private GameObject jiYu;
	private GameObject fishDetail;
	private GameObject OKBtn;
	
	private bool isFirst = true;
	/// <summary>
	/// The array order sets each fish's grid slot: index i sits in column i%4 and row i/4.
	/// </summary>
	private GameObject[] allFish = new GameObject[12];
	
	/// <summary>
	/// This is static, so code outside this instance can set it to pause the cursor. It is reset to
	/// 0 on the first frame.
	/// </summary>
	public static int detailShow = 0;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	if(isFirst){
			detailShow = 0;
			// InitFishAndOK must run before any UpdateImageSize call, which reads allFish and
			// OKBtn.
			InitFishAndOK();
			this.gameObject.transform.position = new Vector3(-0.89000005f,0.262f,-2.3f);
			GameObject.Find("fish_caoYu").transform.localScale = new Vector3(1.1f,1.1f,1f);
			isFirst = false;
		}
		if(detailShow==1){
			return;
		}
		SetKeyDown();
		SetKeyUp();
	}
	
	private void InitFishAndOK(){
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
		OKBtn=GameObject.Find("btn");
		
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
	
	/// <summary>
	/// Left and right wrap across all 13 slots, for example 0 to 12. Up and down wrap within a
	/// column. For example, up from 2 gives 2+12-4 = 10, and down from 9 gives 9-12+4 = 1. Up from
	/// OK goes to fish 11. Down from OK gives 13, which the range check below resets to 0.
	/// </summary>
	public void UpdateNCase(){
		if(isLeftKeyDown){
			if(nCase == 0){
				nCase = nCase+13-1;
			}else{
				nCase = nCase-1;
			}
			UpdateCursorPosition();
			UpdateImageSize();
		}
		if(isRightKeyDown){
			if(nCase == 12){
				nCase = nCase+1-13;
			}else{
				nCase = nCase+1;
			}
			UpdateCursorPosition();
			UpdateImageSize();
		}
		if(isUpKeyDown){
			if(nCase==12){
				nCase = nCase-1;
			}else if(nCase<4){
				nCase = nCase+12-4;
			}else{
				nCase = nCase-4;
			}
			UpdateCursorPosition();
			UpdateImageSize();
		}
		if(isDownKeyDown){
			if(nCase==12){
				nCase = nCase+1;
			}else if(nCase>7){
				nCase = nCase-12+4;
			}else{
				nCase = nCase+4;
			}
			UpdateCursorPosition();
			UpdateImageSize();
		}
		if(nCase<0||nCase>12){
			nCase = 0;
			UpdateCursorPosition();
			UpdateImageSize();
		}
		
	}
	
	public void UpdateImageSize(){
		for(int i=0;i<12;i++){
			allFish[i].transform.localScale = new Vector3(1f,1f,1f);
			// A fish is enlarged only if GameValue.fishNumberSize[i,0] is nonzero. Otherwise the
			// cursor moves there, but the fish stays at scale 1.
			if(nCase==i && GameValue.fishNumberSize[i,0]!=0){
				allFish[i].transform.localScale = new Vector3(1.1f,1.1f,1f);
			}
		}
		OKBtn.transform.localScale = new Vector3(1f,1f,1f);
		if(nCase==12){
			OKBtn.transform.localScale = new Vector3(1.1f,1.1f,1f);
		}
		
	}
	public void UpdateCursorPosition(){
		for(int i=0;i<12;i++){
			int m=i%4;
			int n=i/4;
			if(nCase==i){
				// For example, i = 6 gives m = 2 and n = 1, so x = -0.89 + 1.26 = 0.37 and y =
				// 0.262 - 0.497 = -0.235.
				this.gameObject.transform.position = new Vector3(-0.89000005f+0.63f*m,0.262f+-0.497f*n,-2.3f);
			}
		}
		if(nCase==12){//确定
			this.gameObject.transform.position = new Vector3(1.85f,-0.95f,-2.3f);
		}
	}
	/// <summary>
	/// A press steps once right away. While the direction is held, a further step is taken each
	/// time more than 0.5 seconds have passed, measured with Time.fixedTime.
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
	/// Releasing a key clears the direction only if that key is the active one.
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
