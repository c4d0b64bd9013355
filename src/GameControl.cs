/*
 * Runs a fishing round as a state machine held in state, which GameState advances once per frame.
 * State 0 waits for a button click, 1 plays the casting animation, 2 bobs the buoy for a random 8
 * to 17 seconds, 3 gives a 2-second window to strike, 4 is the reeling game in FishingControl, 5
 * shows a catch and 6 a failure. Each state does its setup on its first frame by testing whether
 * some object is still active, then toggles that object so the setup runs once. A success, a
 * failure or an early pull each spend one of three baits; catches are sized, saved through
 * GameValue and listed in GameValue.Fish. The static fishedState and FishPictureDetail.soundOver
 * link this class to the detail panel, and at zero baits a click loads the statistics level.
 */
using UnityEngine;
using System;

public class GameControl : MonoBehaviour {
    GameObject waitFish,xiaoMao,fishWord,fishWaiting, buoy,fail,success,fishing;
    GameObject fishPower, powerSize_yellow, powerSize_blue, fishPoint,fishRod,hangFish,fishSuccessFail;
    GameObject fishPictureDetail;
    tk2dAnimatedSprite anim_fishing, anim_fishWord , anim_hangFish , anim_fishSuccessFail ;
    GameObject bait1, bait2, bait3;
    /// <summary>
    /// state selects the GameState case, 0 to 6; fishLevel is the FishingLevel row for the hooked
    /// fish; inRedAreaTimes counts half-second ticks spent in the lowest zone while reeling.
    /// </summary>
    int state,fishLevel,fishingState,inRedAreaTimes ;
    /// <summary>
    /// ud is the bobbing direction for MoveUpDown; laGanEarly marks a failure from pulling during
    /// the wait, when the fishing object is not active to trigger the setup of state 6.
    /// </summary>
    bool ud,laGanEarly;
    /// <summary>
    /// nextTime is when MoveUpDown next flips direction; fishingTime holds the reeling start time,
    /// then is overwritten with the adjusted duration used for sizing.
    /// </summary>
    float nextTime,fishingTime;
    
    System.Random ran ;
    Vector3 fishPowerlocation ,buoyLocation;
    /// <summary>
    /// Three baits per round; BaitNumber hides one icon per bait spent, and HangFish uses the count
    /// before its decrement to pick a result slot.
    /// </summary>
    int bait = 3;
    /// <summary>
    /// Result category of the last catch, 0 to 4, set by FishedDateManage; FishPictureDetail plays
    /// source 12 plus this value.
    /// </summary>
    public static int fishedState;
    // Use this for initialization
    AudioSource[] sound;
    bool down;
    void Start () {
        sound = gameObject.GetComponents<AudioSource>();
        ran = new System.Random();
        bait1 = GameObject.Find("Bait1");
        bait2 = GameObject.Find("Bait2");
        bait3 = GameObject.Find("Bait3");
        waitFish = GameObject.Find("WaitFishing");
        xiaoMao = GameObject.Find("XiaoMao");
        fishWord = GameObject.Find("FishStateWord");
        fishWaiting = GameObject.Find("FishWaiting");
        buoy = GameObject.Find("Buoy");
        fail = GameObject.Find("Fail");
        success = GameObject.Find("Success");
        fishing = GameObject.Find("Fishing");
        fishPower = GameObject.Find("FishPower1");
        powerSize_yellow = GameObject.Find("Power1");
        powerSize_blue = GameObject.Find("Power2");
        fishPoint = GameObject.Find("FishLocation");
        fishRod = GameObject.Find("FishRod");
        hangFish = GameObject.Find("HangFish");
        fishSuccessFail = GameObject.Find("FishSuccessFail");
        fishPictureDetail = GameObject.Find("fishDetail_");
        anim_fishing = xiaoMao.GetComponent<tk2dAnimatedSprite>();
        anim_fishWord = fishWord.GetComponent<tk2dAnimatedSprite>();
        anim_hangFish = hangFish.GetComponent<tk2dAnimatedSprite>();
        anim_fishSuccessFail = fishSuccessFail.GetComponent<tk2dAnimatedSprite>();
        // Start positions of the power bar and buoy, restored after every reeling outcome because
        // both move during play.
        fishPowerlocation = fishPower.transform.position;
        buoyLocation = buoy.transform.position;
    }
	
	// Update is called once per frame
	void Update () {
        // GameState runs before the early-pull check below, so a click in state 2 is handled after
        // this frame's state logic.
        GameState();
        BaitNumber();
        FalseEscape();

        // Pulling up while waiting is an early pull: it costs a bait and goes straight to the
        // failure state.
        if ((state == 2) && GameValue.IsUpBtn(gameObject) == BtnState.BTN_CLICK)
        {
            laGanEarly = true;
            bait--;
            sound[18].Play();
            state = 6;
            
        }

        // Sources 0 and 14 are the two loops: 14 plays only during reeling (state 4) and 0 plays
        // otherwise; both pause while the game is paused and are played again once it resumes.
        if (GameValue.pauseGame)
        {
            if(sound[0].isPlaying)
                sound[0].Pause();
            if (sound[14].isPlaying)
                sound[14].Pause();
        }
        else
        {
            if (state != 4  && !sound[0].isPlaying)
                sound[0].Play();

            if (state == 4 && !sound[14].isPlaying)
                sound[14].Play();
        }
    }

    void GameState()
    {
        switch (state)
        {
            case 0:
                // xiaoMao being active marks entry into this state, since states 5 and 6
                // reactivate it before returning, so this reset runs once and then hides it.
                if (xiaoMao.active)
                {
                    waitFish.SetActiveRecursively(true);
                    xiaoMao.SetActiveRecursively(false);
                    fishWord.SetActiveRecursively(false);
                    fail.SetActiveRecursively(false);
                    success.SetActiveRecursively(false);
                    fishWaiting.SetActiveRecursively(false);
                    fishing.SetActiveRecursively(false);
                    fishRod.SetActiveRecursively(false);
                    fishSuccessFail.SetActiveRecursively(false);
                    fishPictureDetail.SetActiveRecursively(false);
                    
                    
                }
                if (GameValue.IsUpBtn(gameObject) == BtnState.BTN_CLICK)
                {
                    state++;
                    
                }
                break;
            case 1:
                // waitFish is hidden here, so the cast setup runs once.
                if (waitFish.active)
                {
                    waitFish.SetActiveRecursively(false);
                    xiaoMao.SetActiveRecursively(true);
                    anim_fishing.Play("pao");
                    sound[11].Play();
                }
                // The state advances only after the casting animation has finished.
                if (!anim_fishing.isPlaying())
                {
                    sound[12].Play();
                    state++;
                }
                break;
            case 2:
                if (!fishWaiting.active)
                {
                    fishWaiting.SetActiveRecursively(true);
                    anim_fishing.Play("deng");
                    // The bite comes after 8 to 17 seconds, since Next(10) gives 0 to 9; ambient
                    // clips start 6 to 8 seconds in.
                    lastime = Time.time + ran.Next(10) + 8;
                    lastime1 = Time.time + ran.Next(3) + 6;
                }
                MoveUpDown(buoy, 0.03f, 0.5f);
                if (DeleTime())
                {
                    sound[13].Play();
                    state++;
                }

                // Ambient clips, sources 1 to 10 at random, play every 6 to 8 seconds, but only
                // while more than 4 seconds remain before the bite.
                if (DeleTime1() && lastime > Time.time + 4 )
                {
                    sound[ran.Next(10) + 1].Play();
                }
                
                break;
            case 3:
                // Setup shows word frame 2 and opens a 2-second strike window through lastime.
                if (!fishWord.active)
                {
                    fishWord.SetActiveRecursively(true);
                    anim_fishWord.Play();
                    anim_fishWord.Pause();
                    anim_fishWord.SetFrame(2);
                    lastime = Time.time + 2;
                }
                MoveUpDown(buoy, 0.2f, 0.5f);
                // Striking swaps loop 0 for loop 14 before entering the reeling state.
                if (Input.GetMouseButtonDown(0) || GameValue.IsDownOK_AnJian())
                {
                    sound[14].Play();
                    sound[0].Stop();
                    state++;
                }
                // Missing the window returns to state 2; hiding fishWaiting and fishWord makes
                // both setups run again, so a new random wait is drawn.
                if (DeleTime())
                {
                    fishWaiting.SetActiveRecursively(false);
                    state = 2;
                    fishWord.SetActiveRecursively(false);
                }
                break;
            case 4:
                if (fishWord.active)
                {
                    fishWord.SetActiveRecursively(false);
                    fishWaiting.SetActiveRecursively(false);
                    fishing.SetActiveRecursively(true);
                    anim_fishing.Play("laYu");
                    fishingTime = Time.time;
                    inRedAreaTimes = 0;
                    // WitchLevelFish picks the fish and its level, and InitFishing then lays out
                    // the bars for that level.
                    InitFishing(WitchLevelFish());
                }
                FishingControl(fishLevel);
                break;
            case 5:
                if (fishing.active)
                {
                    fishing.SetActiveRecursively(false);
                    fishRod.SetActiveRecursively(true);
                    success.SetActiveRecursively(true);
                    fishWord.SetActiveRecursively(true);
                    fishSuccessFail.SetActiveRecursively(true);
                    xiaoMao.SetActiveRecursively(false);
                    anim_hangFish.Play();
                    anim_hangFish.Pause();
                    anim_hangFish.SetFrame(GameValue.withcFished);
                    anim_fishSuccessFail.Play("success");
                    anim_fishWord.Play();
                    anim_fishWord.Pause();
                    anim_fishWord.SetFrame(0);
                    sound[0].Play() ;
                    sound[14].Stop();
                }
                // The detail panel opens once the success animation ends; resetting
                // FishPictureDetail.witchFish to -1 forces it to redraw.
                if (!anim_fishSuccessFail.isPlaying() && !fishPictureDetail.active)
                {
                    FishPictureDetail.witchFish = -1;
                    fishPictureDetail.SetActiveRecursively(true);
                }

                // Continuing needs a click, a bait left and the panel's result clip to have
                // finished; reactivating xiaoMao makes state 0 run its reset.
                if (fishPictureDetail.active && GameValue.IsUpBtn(gameObject) == BtnState.BTN_CLICK && bait > 0 && FishPictureDetail.soundOver)
                {
                    FishPictureDetail.soundOver = false;
                    xiaoMao.SetActiveRecursively(true);
                    state = 0;
                    
                }
                break;
            case 6:
                // An early pull arrives with fishing inactive, so laGanEarly triggers the setup;
                // clearing it keeps the setup to one run.
                if (fishing.active || laGanEarly)
                {
                    fishing.SetActiveRecursively(false);
                    fishWaiting.SetActiveRecursively(false);
                    fishRod.SetActiveRecursively(true);
                    fail.SetActiveRecursively(true);
                    fishWord.SetActiveRecursively(true);
                    fishSuccessFail.SetActiveRecursively(true);
                    xiaoMao.SetActiveRecursively(false);
                    anim_fishSuccessFail.Play("fail");
                    laGanEarly = false;
                    anim_fishWord.Play();
                    anim_fishWord.Pause();
                    anim_fishWord.SetFrame(1);
                    sound[0].Play() ;
                    sound[14].Stop();
                }
                // Source 18 is the failure clip started on entry; a retry is allowed only after it
                // and the fail animation end, and only with bait left.
                if (!anim_fishSuccessFail.isPlaying() && GameValue.IsUpBtn(gameObject) == BtnState.BTN_CLICK && !sound[18].isPlaying && bait > 0)
                {
                    xiaoMao.SetActiveRecursively(true);
                    state = 0;
                }
                // With no bait left, raising soundOver lets BaitNumber load the statistics level
                // on the next click.
                if (bait <= 0 && !sound[18].isPlaying)
                {
                    FishPictureDetail.soundOver = true;
                }
                break;
        }
    }
	/// <summary>
	/// Moves obj along its local up axis at speed units per second and flips direction every
	/// deletime seconds; ud and nextTime are fields, so all callers share one bobbing phase.
	/// </summary>
	void MoveUpDown(GameObject obj,float speed,float deletime)
    {
        if (ud)
        {
            obj.transform.Translate(Vector3.up * Time.deltaTime * speed,Space.Self);
            if (Time.time > nextTime)
            {
                ud = false;
                nextTime = Time.time + deletime;
            }
        }
        else
        {
            obj.transform.Translate(-Vector3.up * Time.deltaTime * speed,Space.Self);
            if (Time.time > nextTime)
            {
                ud = true;
                nextTime = Time.time + deletime;
            }
        }
    }
    /// <summary>
    /// Draws 0 to 99 and picks the first fish whose fishMsg column 5 exceeds the draw, so that
    /// column acts as a rising cumulative percentage: with 40, 70 and 100, a draw of 55 picks fish
    /// 1. Column 4 is a 1-based level, turned into a FishingLevel row. If no threshold exceeds the
    /// draw, withcFished and fishLevel keep their old values and 0 is returned.
    /// </summary>
    int WitchLevelFish()
    {
        int temp = ran.Next(100) ;
        int level = 0;
        for (int i = 0; i < GameValue.fishMsg.GetLength(0); i++)
        {
            if (temp < GameValue.fishMsg[i, 5])
            {
                GameValue.withcFished = i;
                level = GameValue.fishMsg[i, 4] - 1;
                fishLevel = level;
                return level;
            }
        }
        return level;
    }
    /// <summary>
    /// Sets the world y position and y scale of the two bands and of the fish marker from
    /// FishingLevel columns 0 to 4 for this level.
    /// </summary>
    void InitFishing(int level)
    {
        powerSize_yellow.transform.localScale = new Vector3(1,GameValue.FishingLevel[level,2] ,1);
        powerSize_yellow.transform.position = new Vector3(powerSize_yellow.transform.position.x, GameValue.FishingLevel[level, 1], powerSize_yellow.transform.position.z);
        powerSize_blue.transform.localScale = new Vector3(1.1f, GameValue.FishingLevel[level, 4], 1);
        powerSize_blue.transform.position = new Vector3(powerSize_blue.transform.position.x, GameValue.FishingLevel[level, 3], powerSize_blue.transform.position.z);
        fishPoint.transform.position = new Vector3(fishPoint.transform.position.x, GameValue.FishingLevel[level, 0], fishPoint.transform.position.z);
    }
    float moveDis;
    /// <summary>
    /// Each frame the marker rises toward column 8 at vec / (2 × column 9) per second, and each
    /// press pushes it down if it is above column 5; its height then picks a zone.
    /// </summary>
    void FishingControl(int level)
    {
        float vec = 1.33711765f;
        if (fishPoint.transform.position.y < GameValue.FishingLevel[level, 8])
        {
            fishPoint.transform.Translate(Vector3.up * Time.deltaTime * vec / (GameValue.FishingLevel[level, 9] * 2), Space.World);
        }
        // A mouse press moves the marker down vec/15; the OK key, checked only when the mouse was
        // not pressed, moves it twice as far.
        if (Input.GetMouseButtonDown(0))
        {
            if (fishPoint.transform.position.y > GameValue.FishingLevel[level, 5])
            {
                fishPoint.transform.Translate(-Vector3.up * vec / 15, Space.World);
                sound[15].Play();
            }
        }
        else if (GameValue.IsDownOK_AnJian())
        {
            if (fishPoint.transform.position.y > GameValue.FishingLevel[level, 5])
            {
                fishPoint.transform.Translate(-Vector3.up * vec / 15, Space.World);
                fishPoint.transform.Translate(-Vector3.up * vec / 15, Space.World);
                sound[15].Play();
            }
        }

        // Zones by height: below column 6 is 1, below 7 is 2, below 8 is 3, else 4; zone 4 is
        // reached only at or above column 8, where the rise stops.
        if (fishPoint.transform.position.y < GameValue.FishingLevel[level, 6])
        {
            fishingState = 1;
        }
        else if (fishPoint.transform.position.y < GameValue.FishingLevel[level, 7])
        {
            fishingState = 2;
        }
        else if (fishPoint.transform.position.y < GameValue.FishingLevel[level, 8])
        {
            fishingState = 3;
        }
        else
        {
            fishingState = 4;
        }
        switch (fishingState)
        {
            case 1:
                // Ticks every 0.5 seconds through lastime, which is shared with states 2 and 3, so
                // the first tick waits for the strike window's deadline; the fifth tick ends the
                // round as a failure.
                if (DeleTime())
                {
                    inRedAreaTimes++;
                    sound[19].Play();
                    lastime = Time.time + 0.5f;
                    if (inRedAreaTimes == 5)
                    {
                        sound[18].Play();
                        moveDis = 0;
                        fishPower.transform.position = fishPowerlocation;
                        fishPower.transform.localScale = new Vector3(1, 1, 1);
                        buoy.transform.position = buoyLocation;
                        state = 6;
                        bait--;
                    }
                }
                break;
            case 2:
                //解决浮点精度问题
                moveDis += Time.deltaTime * vec /GameValue.FishingLevel[level, 10];
                float temp = Time.deltaTime * vec / GameValue.FishingLevel[level, 10];
                fishPower.transform.localScale = new Vector3(1, (vec - moveDis) / vec, 1);
                fishPower.transform.position = new Vector3(fishPower.transform.position.x, fishPower.transform.position.y - temp / 2, fishPower.transform.position.z);
                
                if (vec-moveDis <= 0)
                {
                    //速度控制
                    fishingTime = GameValue.FishingLevel[level,10] + (Time.time - fishingTime - GameValue.FishingLevel[level, 10] ) * 2.5f + 0.2f * inRedAreaTimes * GameValue.FishingLevel[level, 10];
                    // The rate is column 10 over the effective time plus a random -0.15 to 0.14;
                    // continuing the example, 4/9.8 ≈ 0.408, so with an offset of 0.05 and a
                    // column 3 of 200 the size is (int)(0.458 × 200) = 91.
                    float zuiZhongRate = GameValue.FishingLevel[level, 10] / fishingTime + (float)(ran.Next(30) - 15) / 100;
                    Debug.Log(zuiZhongRate + " " + fishingTime);
                    GameValue.FishedSize = (int)(zuiZhongRate * GameValue.fishMsg[GameValue.withcFished, 3]);
                    // Size is clamped to fishMsg columns 0 and 3; elapsed time is never below
                    // column 10, so a perfect run gives a rate near 1 and column 3 is the cap.
                    if (GameValue.FishedSize < GameValue.fishMsg[GameValue.withcFished, 0])
                    {
                        GameValue.FishedSize = GameValue.fishMsg[GameValue.withcFished, 0];
                    }
                    else if (GameValue.FishedSize > GameValue.fishMsg[GameValue.withcFished, 3])
                    {
                        GameValue.FishedSize = GameValue.fishMsg[GameValue.withcFished, 3];
                    }
                    // FishedDateManage is called before SaveFish, so it reads fishNumberSize
                    // before the save.
                    FishedDateManage(GameValue.withcFished, GameValue.FishedSize);
                    GameValue.SaveFish(GameValue.withcFished, GameValue.FishedSize);
                    moveDis = 0;
                    fishPower.transform.position = fishPowerlocation;
                    fishPower.transform.localScale = new Vector3(1, 1, 1);
                    buoy.transform.position = buoyLocation;
                    // HangFish gets bait before its decrement, so the first catch fills slot 0,
                    // the second slot 1 and the third slot 2.
                    HangFish(bait, GameValue.withcFished, GameValue.FishedSize);
                   
                    bait--;
                    GameValue.isHangFish = true;
                    sound[17].Play();
                    state = 5;
                }
                break;
            // Zone 3 changes nothing; the marker keeps rising.
            case 3:
                break;
            // Reaching the top zone loses the fish, with the same reset as five red ticks.
            case 4:
                sound[18].Play();
                moveDis = 0;
                fishPower.transform.position = fishPowerlocation;
                fishPower.transform.localScale = new Vector3(1, 1, 1);
                buoy.transform.position = buoyLocation;
                state = 6;
                bait--;
                break;
        }
        
    }
    float lastime;
    /// <summary>
    /// True once Time.time passes lastime; it does not rearm, so callers set lastime themselves.
    /// </summary>
    bool DeleTime()
    {
        if (Time.time > lastime)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    float lastime1;
    /// <summary>
    /// Rearms itself 6 to 8 seconds ahead each time it fires.
    /// </summary>
    bool DeleTime1()
    {
        if (Time.time > lastime1)
        {
            lastime1 = Time.time + ran.Next(3) + 6;
            return true;
        }
        else
        {
            return false;
        }
    }
    /// <summary>
    /// Checks in priority order: a first catch of this fish gives 3, beating the stored size gives
    /// 4, and otherwise the size falls in class 0, 1 or 2 by fishMsg columns 1 and 2, both
    /// exclusive here.
    /// </summary>
    void FishedDateManage(int fishId, int fishSize)
    {
        
        if (GameValue.fishNumberSize[fishId, 0] == 0)
        {
            fishedState = 3;
        }
        else if (GameValue.fishNumberSize[fishId, 1] < fishSize)
        {
            fishedState = 4;
        }
        else if (fishSize < GameValue.fishMsg[fishId, 1])
        {
            fishedState = 0;
        }
        else if (fishSize < GameValue.fishMsg[fishId, 2])
        {
            fishedState = 1;
        }
        else
        {
            fishedState = 2;
        }
       

    }
    /// <summary>
    /// Each value hides one more icon, and case 3 turns all three back on; bait falls by one per
    /// round, so icons already hidden stay hidden.
    /// </summary>
    void BaitNumber()
    {
        switch (bait)
        {
            case 3:
                bait3.renderer.enabled = true;
                bait2.renderer.enabled = true; 
                bait1.renderer.enabled = true;
                break;
            case 2:
                bait3.renderer.enabled  = false;
                break;
            case 1:
                bait2.renderer.enabled = false;
                break;
            case 0:
                bait1.renderer.enabled = false;
                // With no bait left, a release or OK press loads the statistics level once the
                // result or failure clip has finished; clearing soundOver stops repeat loads.
                if (Input.GetMouseButtonUp(0) || GameValue.IsDownOK_AnJian())
                {
                    if (FishPictureDetail.soundOver)
                    {
                        FishPictureDetail.soundOver = false;
                        Application.LoadLevelAsync("scenc5_statistics");
                    }
                    
                }
                break;
        }
    }
    
    /// <summary>
    /// Stores fish id and score in the GameValue.Fish row chosen by the remaining bait count: 3
    /// goes to row 0, 2 to row 1 and 1 to row 2; other counts store nothing.
    /// </summary>
    void HangFish(int times,int id,int size)
    {
        switch (times)
        {
            case 3:
                GameValue.Fish[0, 0] = id;
                GameValue.Fish[0, 1] = GameValue.CoundScore(size, id);
                Debug.Log("first " + id + " " + GameValue.Fish[0, 1] + " " + size);
                break;
            case 2:
                GameValue.Fish[1, 0] = id;
                GameValue.Fish[1, 1] = GameValue.CoundScore(size, id);
                Debug.Log("second " + id + " " + GameValue.Fish[1, 1] + " " + size);
                break;
            case 1:
                GameValue.Fish[2, 0] = id;
                GameValue.Fish[2, 1] = GameValue.CoundScore(size, id);
                Debug.Log("third " + id + " " + GameValue.Fish[2, 1] + " " + size);
                break;
        }
    }
    void FalseEscape()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {

        }
    }
}
