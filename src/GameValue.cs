/*
 * Holds the fishing game's shared static state and its helpers: the species tables, three pond
 * slots, per-species catch counts and best sizes, and input tests for on-screen buttons. Species
 * are indexed 0 to 11 in fishBaseScore, fishMsg, fishNumberSize and the PlayerPrefs keys, so all
 * of them must keep the same order. GetData loads the saved records into fishNumberSize. SaveFish
 * bumps one species and writes its keys at once, and SaveData writes every row back. The button
 * tests cast a ray from a touch, the mouse or a keyboard-driven cursor, match the collider by
 * name, and return BtnState codes or a bool.
 */
using UnityEngine;

public class GameValue {
	 
	/// <summary>
	/// Starts at -1 and InitValue sets it back to -1; no other method in this class reads or writes
	/// it.
	/// </summary>
	public static int witchFishDetailClick = -1;
	

	/// <summary>
	/// A kind of 12 is one past the last species index, so a slot holding 12 names no species.
	/// InitValue resets each of the three slots to {12,0}.
	/// </summary>
	public static int[,] Fish = {{12,0},{12,0},{12,0}};//3个鱼塘，每个存储鱼的种类和大小

	/// <summary>
	/// In each species row, column 0 is the catch count and column 1 is the largest size so far.
	/// All values are 0 until GetData loads them.
	/// </summary>
	public static int[,] fishNumberSize = new int[12,2];//12中鱼的数目和大小

	/// <summary>
	/// InitValue resets this to 0, and FishedSize and isHangFish with it.
	/// </summary>
	public static int withcFished = 0;
	public static int FishedSize = 0;
	public static bool isHangFish = false;
	/// <summary>
	/// InitValue doesn't touch this flag, so a pause survives a reset of the round state.
	/// </summary>
	public static bool pauseGame= false;

	/// <summary>
	/// Base score for each species index, read by CoundScore. Its values match column 6 of fishMsg,
	/// but scoring reads only this array, so changing column 6 alone leaves scores unchanged.
	/// </summary>
	public static int[] fishBaseScore = {450,800,1200,300,150,700,250,1000,450,600,120,300};
	/// <summary>
	/// Twelve rows of seven ints, one row per species index. CoundScore reads only columns 0 and 3,
	/// as the low and high ends of the length range it scales against.
	/// </summary>
	public static int[,] fishMsg = {{30,50,70,90,2,8,450},{10,15,25,40,3,14,800},{10,15,25,40,4,18,1200},{20,30,50,60,2,26,300},
									{2,5,9,15,1,38,150},{20,30,45,70,3,44,700},{5,8,12,25,1,56,250},{25,35,55,100,4,60,1000},
									{25,35,50,90,2,68,450},{40,70,90,120,2,76,600},{4,6,10,12,1,88,120},{10,15,25,30,1,100,300}}; //鱼的基本信息  最小体长--最大体长--s1--s2--游动速度--x位置--物种id--x

	/// <summary>
	/// Four rows of eleven floats; no method in this class reads them.
	/// </summary>
	public static float[,] FishingLevel = { {-0.21356651f,0.3661193f,0.55f,-0.2227737f,0.3f,-0.6278857f,-0.3957681f,0.0027318932f,0.7092319f,3f,7f},
											{-0.1763681f,0.3661193f,0.55f,-0.1884721f,0.25f,-0.6278857f,-0.3357681f,-0.037068106f,0.7092319f,2.7f,8f},
											{-0.13656811f,0.3661193f,0.55f,-0.1442181f,0.2f,-0.6278857f,-0.2957681f,-0.027068108f,0.7092319f,2.5f,9f},
											{-0.15646811f,0.3269173f,0.6f,-0.1588681f,0.1f,-0.6278857f,-0.22576812f,-0.066968106f,0.7092319f,2.3f,10f} };//4种角度，分别是在上下垂直，左右drag最大，上和左右，下和左右情况下的最大最小值f=时间，s=无效（已弃）


	/// <summary>
	/// Resets the per-round state: the detail index, the hooked-fish fields and all three pond
	/// slots. Saved records in fishNumberSize and pauseGame stay as they are.
	/// </summary>
	public static void InitValue() {
		witchFishDetailClick = -1;
		withcFished = 0;
		FishedSize = 0;
		isHangFish = false;
		for(int a=0;a<3;a++)
		{
			for(int b=0;b<2;b++)
			{
				// Column 0 is the kind and gets the marker 12; column 1 is the size and goes back
				// to 0.
				if(b==0)
				{
					Fish[a,b] = 12;
				}
				else
				Fish[a,b]=0;
			}
		}
	}
	 //id---最小体长---分数
	public static int CoundScore(int bodyLenght,int id)
	{
		// Scales the base score by where bodyLenght falls between columns 0 and 3 of fishMsg, adds
		// 0.5, then truncates to int. For id 0 (base 450, range 30 to 90), length 30 gives 0.5, so
		// 225; length 60 gives 1.0, so 450; length 90 gives 1.5, so 675. Because of the float cast
		// the division keeps its fraction. Lengths below column 0 shrink the factor, down to zero
		// or below, and id must be 0 to 11.
		return (int)(fishBaseScore[id]*(((float)(bodyLenght-fishMsg[id,0])/(fishMsg[id,3]-fishMsg[id,0]))+0.5f));  //等比例
	}
	 
	/// <summary>
	/// Keys that don't count as a keyboard confirm: a press is a confirm only if Input.anyKeyDown
	/// is set while none of these went down this frame. Mouse and joystick buttons are listed
	/// because Input.anyKeyDown also fires for them. This array must stay declared above
	/// nonOkKeysLength, because static initializers run in textual order.
	/// </summary>
	public static KeyCode[] nonOkKeys=new KeyCode[]{ KeyCode.Backspace,KeyCode.Delete,KeyCode.Tab,KeyCode.Clear,KeyCode.Return,KeyCode.Pause,KeyCode.Escape,KeyCode.Space,KeyCode.Keypad0,
		KeyCode.Keypad1,KeyCode.Keypad2,KeyCode.Keypad3,KeyCode.Keypad4,KeyCode.Keypad5,KeyCode.Keypad6,KeyCode.Keypad7,KeyCode.Keypad8,KeyCode.Keypad9,
		KeyCode.KeypadPeriod,KeyCode.KeypadDivide,KeyCode.KeypadMultiply,KeyCode.KeypadMinus,KeyCode.KeypadPlus,KeyCode.KeypadEnter,KeyCode.KeypadEquals,KeyCode.UpArrow,
		KeyCode.DownArrow,KeyCode.RightArrow,KeyCode.LeftArrow,KeyCode.Insert,KeyCode.Home,KeyCode.End,KeyCode.PageUp,KeyCode.PageDown,KeyCode.F1,
		KeyCode.F2,KeyCode.F3,KeyCode.F4,KeyCode.F5,KeyCode.F6,KeyCode.F7,KeyCode.F8,KeyCode.F9,KeyCode.F10,KeyCode.F11,KeyCode.F12,KeyCode.F13,KeyCode.F14,KeyCode.F15,KeyCode.Alpha0,
		KeyCode.Alpha1,KeyCode.Alpha2,KeyCode.Alpha3,KeyCode.Alpha4,KeyCode.Alpha5,KeyCode.Alpha6,KeyCode.Alpha7,KeyCode.Alpha8,KeyCode.Alpha9,KeyCode.Exclaim,
		KeyCode.DoubleQuote,KeyCode.Hash,KeyCode.Dollar,KeyCode.Ampersand,KeyCode.Quote,KeyCode.LeftParen,KeyCode.RightParen,KeyCode.Asterisk,KeyCode.Plus,KeyCode.Comma,
		KeyCode.Minus,KeyCode.Period,KeyCode.Slash,KeyCode.Colon,KeyCode.Semicolon,KeyCode.Less,KeyCode.Equals,KeyCode.Greater,KeyCode.Question,
		KeyCode.At,KeyCode.LeftBracket,KeyCode.Backslash,KeyCode.RightBracket,KeyCode.Caret,KeyCode.Underscore,KeyCode.BackQuote,KeyCode.A,KeyCode.B,
		KeyCode.C,KeyCode.D,KeyCode.E,KeyCode.F,KeyCode.G,KeyCode.H,KeyCode.I,KeyCode.J,KeyCode.K,KeyCode.L,KeyCode.M,KeyCode.N,KeyCode.O,KeyCode.P,KeyCode.Q,KeyCode.R,KeyCode.S,
		KeyCode.T,KeyCode.U,KeyCode.V,KeyCode.W,KeyCode.X,KeyCode.Y,KeyCode.Z,KeyCode.Numlock,KeyCode.CapsLock,KeyCode.ScrollLock,KeyCode.RightShift,
		KeyCode.LeftShift,KeyCode.RightControl,KeyCode.LeftControl,KeyCode.RightAlt,KeyCode.LeftAlt,KeyCode.LeftCommand,
		KeyCode.LeftWindows,KeyCode.RightCommand,KeyCode.RightWindows,KeyCode.AltGr,KeyCode.Help,KeyCode.Print,KeyCode.SysReq,KeyCode.Break,
		KeyCode.Menu,KeyCode.Mouse0,KeyCode.Mouse1,KeyCode.Mouse2,KeyCode.Mouse3,KeyCode.Mouse4,KeyCode.Mouse5,KeyCode.Mouse6,
		KeyCode.JoystickButton0,KeyCode.JoystickButton1,KeyCode.JoystickButton2,KeyCode.JoystickButton3,KeyCode.JoystickButton4,
		KeyCode.JoystickButton5,KeyCode.JoystickButton6,KeyCode.JoystickButton7,KeyCode.JoystickButton8,KeyCode.JoystickButton9,
		KeyCode.JoystickButton10,KeyCode.JoystickButton11,KeyCode.JoystickButton12,KeyCode.JoystickButton13,KeyCode.JoystickButton14,
		KeyCode.JoystickButton15,KeyCode.JoystickButton16,KeyCode.JoystickButton17,KeyCode.JoystickButton18,KeyCode.JoystickButton19,
		KeyCode.Joystick1Button0,KeyCode.Joystick1Button1,KeyCode.Joystick1Button2,KeyCode.Joystick1Button3,KeyCode.Joystick1Button4,
		KeyCode.Joystick1Button5,KeyCode.Joystick1Button6,KeyCode.Joystick1Button7,KeyCode.Joystick1Button8,KeyCode.Joystick1Button9,
		KeyCode.Joystick1Button10,KeyCode.Joystick1Button11,KeyCode.Joystick1Button12,KeyCode.Joystick1Button13,KeyCode.Joystick1Button14,
		KeyCode.Joystick1Button15,KeyCode.Joystick1Button16,KeyCode.Joystick1Button17,KeyCode.Joystick1Button18,KeyCode.Joystick1Button19,
		KeyCode.Joystick2Button0,KeyCode.Joystick2Button1,KeyCode.Joystick2Button2,KeyCode.Joystick2Button3,KeyCode.Joystick2Button4,KeyCode.Joystick2Button5,
		KeyCode.Joystick2Button6,KeyCode.Joystick2Button7,KeyCode.Joystick2Button8,KeyCode.Joystick2Button9,KeyCode.Joystick2Button10,
KeyCode.Joystick2Button11,KeyCode.Joystick2Button12,KeyCode.Joystick2Button13,KeyCode.Joystick2Button14,KeyCode.Joystick2Button15,
KeyCode.Joystick2Button16,KeyCode.Joystick2Button17,KeyCode.Joystick2Button18,KeyCode.Joystick2Button19,KeyCode.Joystick3Button0,
KeyCode.Joystick3Button1,KeyCode.Joystick3Button2,KeyCode.Joystick3Button3,KeyCode.Joystick3Button4,KeyCode.Joystick3Button5,
KeyCode.Joystick3Button6,KeyCode.Joystick3Button7,KeyCode.Joystick3Button8,KeyCode.Joystick3Button9,KeyCode.Joystick3Button10,
KeyCode.Joystick3Button11,KeyCode.Joystick3Button12,KeyCode.Joystick3Button13,KeyCode.Joystick3Button14,KeyCode.Joystick3Button15,
KeyCode.Joystick3Button16,KeyCode.Joystick3Button17,KeyCode.Joystick3Button18,KeyCode.Joystick3Button19};
	/// <summary>
	/// The loops below check nonOkKeys up to this bound, so every listed key is checked.
	/// </summary>
	public static int nonOkKeysLength=nonOkKeys.Length;
	/// <summary>
	/// Writes every row of fishNumberSize under the keys that GetData reads. A key renamed here
	/// must be renamed in SaveFish and GetData as well, or the records split.
	/// </summary>
	public static void SaveData() {

		PlayerPrefs.SetInt("caoYuNumber", fishNumberSize[0,0]);
        PlayerPrefs.SetInt("caoYuSize",  fishNumberSize[0,1]);

        PlayerPrefs.SetInt("huangShanNumber", fishNumberSize[1,0]);
        PlayerPrefs.SetInt("huangShanSize", fishNumberSize[1,1]);

        PlayerPrefs.SetInt("wuguiNumber", fishNumberSize[2,0]);
        PlayerPrefs.SetInt("wuguiSize", fishNumberSize[2,1]);

        PlayerPrefs.SetInt("lianYuNumber", fishNumberSize[3,0]);
        PlayerPrefs.SetInt("lianYuSize", fishNumberSize[3,1]);

        PlayerPrefs.SetInt("pangXieNumber", fishNumberSize[4,0]);
        PlayerPrefs.SetInt("pangXieSize", fishNumberSize[4,1]);

        PlayerPrefs.SetInt("liYuNumber", fishNumberSize[5,0]);
        PlayerPrefs.SetInt("liYuSize", fishNumberSize[5,1]);

        PlayerPrefs.SetInt("liQiuNumber",  fishNumberSize[6,0]);
        PlayerPrefs.SetInt("liQiuSize", fishNumberSize[6,1]);

        PlayerPrefs.SetInt("lianYu1Number",  fishNumberSize[7,0]);
        PlayerPrefs.SetInt("lianYu1Size", fishNumberSize[7,1]);

        PlayerPrefs.SetInt("yongYuNumber",  fishNumberSize[8,0]);
        PlayerPrefs.SetInt("yongYuSize",  fishNumberSize[8,1]);

        PlayerPrefs.SetInt("qingYuNumber",  fishNumberSize[9,0]);
        PlayerPrefs.SetInt("qingYuSize",  fishNumberSize[9,1]);

        PlayerPrefs.SetInt("xiaNumber",  fishNumberSize[10,0]);
        PlayerPrefs.SetInt("xiaSize",  fishNumberSize[10,1]);

        PlayerPrefs.SetInt("jiYuNumber",  fishNumberSize[11,0]);
        PlayerPrefs.SetInt("jiYuSize",  fishNumberSize[11,1]);
    }
    //由于这个存档可能存在垃圾数据,非第一次完成游戏，将fish中数据保存进文件。
    public static void SaveFish(int id,int size)
    {
    	// Each case adds one to the species count and writes it. The size is written only when it
    	// beats the stored best, so the best never drops. Example: stored {2,40} and size 35 give
    	// {3,40}, and only the count key is written. An id outside 0 to 11 matches no case and
    	// changes nothing.
    	switch(id)
    	{
    		case 0 :
    			fishNumberSize[id,0] ++;
    			PlayerPrefs.SetInt("caoYuNumber", fishNumberSize[id,0]);
    			if(size > fishNumberSize[id,1])
    			{
    				fishNumberSize[id,1]= size;
    				PlayerPrefs.SetInt("caoYuSize",fishNumberSize[id,1]);
    			}
    			break;
    		case 1 :
    			fishNumberSize[id,0] ++;

    			PlayerPrefs.SetInt("huangShanNumber", fishNumberSize[id,0]);
    			if(size > fishNumberSize[id,1])
    			{
    				fishNumberSize[id,1]= size;
    				PlayerPrefs.SetInt("huangShanSize", fishNumberSize[id,1]);
    			}
    			break;
    		case 2 :
    			fishNumberSize[id,0] ++;

    			PlayerPrefs.SetInt("wuguiNumber", fishNumberSize[id,0]);
    			if(size > fishNumberSize[id,1])
    			{
    				fishNumberSize[id,1]= size;
    				PlayerPrefs.SetInt("wuguiSize", fishNumberSize[id,1]);
    			}
    			break;
    		case 3 :
    			fishNumberSize[id,0] ++;

    			PlayerPrefs.SetInt("lianYuNumber", fishNumberSize[id,0]);
    			if(size > fishNumberSize[id,1])
    			{
    				fishNumberSize[id,1]= size;
    				PlayerPrefs.SetInt("lianYuSize", fishNumberSize[id,1]);
    			}
    			break;
    		case 4 :
    			fishNumberSize[id,0] ++;

    			PlayerPrefs.SetInt("pangXieNumber", fishNumberSize[id,0]);
    			if(size > fishNumberSize[id,1])
    			{
    				fishNumberSize[id,1]= size;
    				PlayerPrefs.SetInt("pangXieSize", fishNumberSize[id,1]);
    			}
    			break;
    		case 5 :
    			fishNumberSize[id,0] ++;

    			PlayerPrefs.SetInt("liYuNumber", fishNumberSize[id,0]);
    			if(size > fishNumberSize[id,1])
    			{
    				fishNumberSize[id,1]= size;
    				PlayerPrefs.SetInt("liYuSize", fishNumberSize[id,1]);
    			}
    			break;
    		case 6 :
    			fishNumberSize[id,0] ++;

    			PlayerPrefs.SetInt("liQiuNumber", fishNumberSize[id,0]);
    			if(size > fishNumberSize[id,1])
    			{
    				fishNumberSize[id,1]= size;
    				PlayerPrefs.SetInt("liQiuSize", fishNumberSize[id,1]);
    			}
    			break;
    		case 7 :
    			fishNumberSize[id,0] ++;

    			PlayerPrefs.SetInt("lianYu1Number", fishNumberSize[id,0]);
    			if(size > fishNumberSize[id,1])
    			{
    				fishNumberSize[id,1]= size;
    				PlayerPrefs.SetInt("lianYu1Size", fishNumberSize[id,1]);
    			}
    			break;
    		case 8 :
    			fishNumberSize[id,0] ++;

    			PlayerPrefs.SetInt("yongYuNumber", fishNumberSize[id,0]);
    			if(size > fishNumberSize[id,1])
    			{
    				fishNumberSize[id,1]= size;
    				PlayerPrefs.SetInt("yongYuSize", fishNumberSize[id,1]);
    			}
    			break;
    		case 9 :
    			fishNumberSize[id,0] ++;

    			PlayerPrefs.SetInt("qingYuNumber", fishNumberSize[id,0]);
    			if(size > fishNumberSize[id,1])
    			{
    				fishNumberSize[id,1]= size;
    				PlayerPrefs.SetInt("qingYuSize", fishNumberSize[id,1]);
    			}
    			break;
    		case 10 :
    			fishNumberSize[id,0] ++;

    			PlayerPrefs.SetInt("xiaNumber", fishNumberSize[id,0]);
    			if(size > fishNumberSize[id,1])
    			{
    				fishNumberSize[id,1]= size;
    				PlayerPrefs.SetInt("xiaSize", fishNumberSize[id,1]);
    			}
    			break;
    		case 11 :
    			fishNumberSize[id,0] ++;

    			PlayerPrefs.SetInt("jiYuNumber",  fishNumberSize[id,0]);
    			if(size > fishNumberSize[id,1])
    			{
    				fishNumberSize[id,1]= size;
        			PlayerPrefs.SetInt("jiYuSize",  fishNumberSize[id,1]);
    			}
    			break;
    	}

    }
	//首次进入游戏将保存文件赋给公共变量
	public static void  GetData(){

         // Reads each species' count and best size, with 0 for a key never saved, and overwrites
         // whatever fishNumberSize held.
         fishNumberSize[0,0] =    PlayerPrefs.GetInt("caoYuNumber",0);
         fishNumberSize[0,1] =    PlayerPrefs.GetInt("caoYuSize",0);

         fishNumberSize[1,0] =  PlayerPrefs.GetInt("huangShanNumber",0);
         fishNumberSize[1,1] =  PlayerPrefs.GetInt("huangShanSize",0);

         fishNumberSize[2,0] =  PlayerPrefs.GetInt("wuguiNumber",0);
         fishNumberSize[2,1] =  PlayerPrefs.GetInt("wuguiSize",0);

         fishNumberSize[3,0] =  PlayerPrefs.GetInt("lianYuNumber",0);
         fishNumberSize[3,1] =  PlayerPrefs.GetInt("lianYuSize",0);

         fishNumberSize[4,0] =  PlayerPrefs.GetInt("pangXieNumber",0);
         fishNumberSize[4,1] =  PlayerPrefs.GetInt("pangXieSize",0);

         fishNumberSize[5,0] =  PlayerPrefs.GetInt("liYuNumber",0);
         fishNumberSize[5,1] =  PlayerPrefs.GetInt("liYuSize",0);

         fishNumberSize[6,0] =  PlayerPrefs.GetInt("liQiuNumber",0);
         fishNumberSize[6,1] =  PlayerPrefs.GetInt("liQiuSize",0);

         fishNumberSize[7,0] =  PlayerPrefs.GetInt("lianYu1Number",0);
         fishNumberSize[7,1] =  PlayerPrefs.GetInt("lianYu1Size",0);

         fishNumberSize[8,0] =  PlayerPrefs.GetInt("yongYuNumber",0);
         fishNumberSize[8,1] =  PlayerPrefs.GetInt("yongYuSize",0);

         fishNumberSize[9,0] =  PlayerPrefs.GetInt("qingYuNumber",0);
         fishNumberSize[9,1] =  PlayerPrefs.GetInt("qingYuSize",0);

         fishNumberSize[10,0] =  PlayerPrefs.GetInt("xiaNumber",0);
         fishNumberSize[10,1] =  PlayerPrefs.GetInt("xiaSize",0);
         
         fishNumberSize[11,0] =  PlayerPrefs.GetInt("jiYuNumber",0);
         fishNumberSize[11,1] =  PlayerPrefs.GetInt("jiYuSize",0);
         
	}

	//判断是否按下活动区域按钮 返回值  点按起作用 0 无效 1.滑动后按下 2 按下
	public static int IsUpBtn(GameObject obj)
	{


		//for touch screens
		if((Input.touchCount==1))
		{  
			// Only a lone touch is considered. If that touch isn't ending this frame, control
			// falls through to the mouse and keyboard checks instead of returning.
			if(Input.GetTouch(0).phase == TouchPhase.Ended)
			{
				Ray ray=Camera.main.ScreenPointToRay(Input.GetTouch(0).position);  
				RaycastHit hit;  
				// The ray reaches only 10 units, and the hit is matched by collider name. Any
				// collider with the same name as obj counts, and a matching one farther than 10
				// units never does.
				if(Physics.Raycast(ray,out hit,10))    
				{   
					if(hit.collider.name==obj.name )    
					{  
						
						
						return BtnState.BTN_CLICK;       
					}   
				}
				// Returns BTN_UPING when input was released this frame but the release missed the
				// button, BTN_CLICK on a hit and 0 when there was no release at all.
				return BtnState.BTN_UPING;
			}
			
			
		}
		//for mouse
		if(Input.GetMouseButtonUp(0))
    	{
    		// Same ray test as the touch branch, but from the mouse position. Any left-button
    		// release returns here, so the keyboard branch runs only on frames without one.
    		Ray ray=Camera.main.ScreenPointToRay(Input.mousePosition);  
				
				RaycastHit hit;  
				if(Physics.Raycast(ray,out hit,10))    
				{   
					if(hit.collider.name==obj.name )    
					{
						 return BtnState.BTN_CLICK;      
					}   
				}
				return BtnState.BTN_UPING;
    	}
    	//是否存在键盘输入
    	int count;
    	// The loop stops at the first listed key that went down. count reaches nonOkKeysLength
    	// only when none of them did.
    	for(count =0;count<nonOkKeysLength;count++)
    	{
    		if(Input.GetKeyDown(nonOkKeys[count]))
    			break;
    	}
    	// count also reaches the end when no key went down at all, so Input.anyKeyDown is what
    	// separates an unlisted key press from an idle frame.
    	if((count==nonOkKeysLength)&&(Input.anyKeyDown))
    	{
    		// Aims at the spCursor object shifted by (-0.08, 0.18, 0) in world units, keeping the
    		// depth of the unshifted position as z. An active object named spCursor and a
    		// Camera.main must exist when a key fires, because GameObject.Find finds only active
    		// objects.
    		Vector3 v  = new Vector3(Camera.main.WorldToScreenPoint(GameObject.Find("spCursor").transform.position+new Vector3(-0.08f,0.18f,0f)).x,Camera.main.WorldToScreenPoint(GameObject.Find("spCursor").transform.position+new Vector3(-0.08f,0.18f,0f)).y,Camera.main.WorldToScreenPoint(GameObject.Find("spCursor").transform.position).z);
    		Ray ray=Camera.main.ScreenPointToRay(v);
    	
    		RaycastHit hit;  
				if(Physics.Raycast(ray,out hit,10))    
				{   
					if(hit.collider.name==obj.name )    
					{
						 return BtnState.BTN_CLICK;      
					}   
				}
				return BtnState.BTN_UPING;
    	}
		
		
		// 0 means there was no touch end, no mouse release and no unlisted key press this frame.
		return 0;
	}


	//判断是否按下活动区域按钮 返回值  按下起作用
	public static bool IsDownBtn(GameObject obj)
	{

		//for touch screens
		if((Input.touchCount==1))
		{  
			// Reacts to a touch starting rather than ending. A starting touch that misses returns
			// false at once, without looking at the mouse.
			if(Input.GetTouch(0).phase == TouchPhase.Began)
			{
				Ray ray=Camera.main.ScreenPointToRay(Input.GetTouch(0).position);  
				RaycastHit hit;  
				if(Physics.Raycast(ray,out hit,10))    
				{   
					if(hit.collider.name==obj.name )    
					{  
						
						
						return true;        
					}   
				}
			 return false;
			}
			
			
		}

		//for mouse
		if(Input.GetMouseButtonDown(0))
    	{
    		// A left-button press that misses falls through to the final false. This method has no
    		// keyboard path.
    		Ray ray=Camera.main.ScreenPointToRay(Input.mousePosition);  
				
				RaycastHit hit;  
				if(Physics.Raycast(ray,out hit,10))    
				{   
					if(hit.collider.name==obj.name )    
					{
						 return true;      
					}   
				}
    	}

		return false;
	}
	//判断是否按下活动区域按钮，pc端及手机
	public	static int IsUpBtn_TouchAndMouse(GameObject obj)
	{
			
		//for touch screens
		if((Input.touchCount==1))
		{  
			// Same touch and mouse tests as IsUpBtn, without the keyboard branch. It returns 0
			// whenever no touch ends and the left button isn't released.
			if(Input.GetTouch(0).phase == TouchPhase.Ended)
			{
				Ray ray=Camera.main.ScreenPointToRay(Input.GetTouch(0).position);  
				RaycastHit hit;  
				if(Physics.Raycast(ray,out hit,10))    
				{   
					if(hit.collider.name==obj.name )    
					{  
						
						
						return BtnState.BTN_CLICK;       
					}   
				}
				return BtnState.BTN_UPING;
			}
			
		}
		//for mouse
		if(Input.GetMouseButtonUp(0))
    	{
    		Ray ray=Camera.main.ScreenPointToRay(Input.mousePosition);  
				
				RaycastHit hit;  
				if(Physics.Raycast(ray,out hit,10))    
				{   
					if(hit.collider.name==obj.name )    
					{
						 return BtnState.BTN_CLICK;      
					}   
				}
				return BtnState.BTN_UPING;
    	}
    	// 0 also covers frames where a key went down, since this variant ignores the keyboard.
    	return 0;

	}

	/// <summary>
	/// Keyboard-only counterpart of IsUpBtn. It uses the same unlisted-key rule, cursor offset and
	/// return codes 0, BTN_UPING and BTN_CLICK.
	/// </summary>
	public static int IsUpBtn_AnJian(GameObject obj)
	{

    	//是否存在键盘输入
    	int count;
    	// Same loop and test as IsUpBtn's keyboard branch; the key list and cursor offset should
    	// match between the two.
    	for(count =0;count<nonOkKeysLength;count++)
    	{
    		if(Input.GetKeyDown(nonOkKeys[count]))
    			break;
    	}
    	if((count==nonOkKeysLength)&&(Input.anyKeyDown))
    	{
    		// Same cursor offset as in IsUpBtn, with the same need for an active spCursor object
    		// and a main camera.
    		Vector3 v  = new Vector3(Camera.main.WorldToScreenPoint(GameObject.Find("spCursor").transform.position+new Vector3(-0.08f,0.18f,0f)).x,Camera.main.WorldToScreenPoint(GameObject.Find("spCursor").transform.position+new Vector3(-0.08f,0.18f,0f)).y,Camera.main.WorldToScreenPoint(GameObject.Find("spCursor").transform.position).z);
    		Ray ray=Camera.main.ScreenPointToRay(v);
    	
    		RaycastHit hit;  
				if(Physics.Raycast(ray,out hit,10))    
				{   
					if(hit.collider.name==obj.name )    
					{
						 return BtnState.BTN_CLICK;      
					}   
				}
				return BtnState.BTN_UPING;
    	}
		
		
		return 0;
	}

	
	/// <summary>
	/// True on any frame where a key outside nonOkKeys is pressed, whatever the cursor points at.
	/// </summary>
	public static bool IsDownOK_AnJian()
	{

    	//是否存在键盘输入

    	int count;
    	// No ray is cast here, so the result doesn't depend on spCursor or the camera.
    	for(count =0;count<nonOkKeysLength;count++)
    	{
    		if(Input.GetKeyDown(nonOkKeys[count]))
    			break;
    	}
    	// Without Input.anyKeyDown, an idle frame would also pass, because count reaches the end
    	// when no key is down.
    	if((count==nonOkKeysLength)&&(Input.anyKeyDown))
    	{
    		return true;
    	}
		
		return false;
	}



}
