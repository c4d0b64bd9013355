/*
 * Shows one fish's record as sprite frames. The picture, name and size class are indexed by fish,
 * and the catch count, length and score are split into decimal digits, each digit driving its own
 * paused sprite. Update redraws only when the selected fish changes: in level 3 it follows
 * GameValue.witchFishDetailClick and the size stored in fishNumberSize, and in level 4 it follows
 * GameValue.withcFished and the just-caught FishedSize. In level 4 it also plays the fish's clip.
 * Once all 17 sources are silent it plays the result clip picked by GameControl.fishedState, and
 * it raises soundOver when that clip ends so GameControl may continue.
 */
using UnityEngine;

public class FishPictureDetail : MonoBehaviour {
    private GameObject picture;
    private GameObject fishSize;
    private GameObject timesS;
    private GameObject timesG;
    private GameObject lengthB;
    private GameObject lengthS;
    private GameObject lengthG;
    private GameObject scoreQ;
    private GameObject scoreB;
    private GameObject scoreS;
    private GameObject scoreG;
    private GameObject fishName;
    private tk2dAnimatedSprite aim_picture;
    private tk2dAnimatedSprite aim_fishSize;
    private tk2dAnimatedSprite aim_timesS;
    private tk2dAnimatedSprite aim_timesG;
    private tk2dAnimatedSprite aim_lengthB;
    private tk2dAnimatedSprite aim_lengthS;
    private tk2dAnimatedSprite aim_lengthG;
    private tk2dAnimatedSprite aim_scoreQ;
    private tk2dAnimatedSprite aim_scoreB;
    private tk2dAnimatedSprite aim_scoreS;
    private tk2dAnimatedSprite aim_scoreG;
    private tk2dAnimatedSprite aim_fishName;
    /// <summary>
    /// Static and shared with GameControl, which sets it back to -1 before showing this panel;
    /// since fish indices are never negative, the next Update redraws even when the same fish is
    /// caught twice in a row.
    /// </summary>
    public static int witchFish = -1;
    /// <summary>
    /// Index of the loaded level; only levels 3 and 4 drive the display.
    /// </summary>
    int scenc;

    AudioSource[] sound;
    /// <summary>
    /// Starts true so no result clip is queued until a catch in level 4 sets it false.
    /// </summary>
    bool soundIsPlay = true;
    /// <summary>
    /// True while the result clip plays, so soundOver is raised once when it stops.
    /// </summary>
    bool isSoundplay;
    /// <summary>
    /// Read and cleared by GameControl, which waits for it before leaving the catch screen or
    /// loading the statistics level.
    /// </summary>
    public static bool soundOver;
	// Use this for initialization
	void Start () {
        witchFish = -1;
        scenc = Application.loadedLevel;
        
        picture = GameObject.Find("fishDetailPic");
        fishSize = GameObject.Find("fishSize");
        timesS = GameObject.Find("fishTimesS");
        timesG = GameObject.Find("fishTimesG");
        lengthB = GameObject.Find("longB");
        lengthS = GameObject.Find("longS");
        lengthG = GameObject.Find("longG");
        scoreQ = GameObject.Find("scoreQ");
        scoreB = GameObject.Find("scoreB");
        scoreS = GameObject.Find("scoreS");
        scoreG = GameObject.Find("scoreG");
        fishName = GameObject.Find("fishName");
        
        aim_picture = picture.GetComponent<tk2dAnimatedSprite>();
        aim_fishSize = fishSize.GetComponent<tk2dAnimatedSprite>();
        aim_timesS = timesS.GetComponent<tk2dAnimatedSprite>();
        aim_timesG = timesG.GetComponent<tk2dAnimatedSprite>();
        aim_lengthB = lengthB.GetComponent<tk2dAnimatedSprite>();
        aim_lengthS = lengthS.GetComponent<tk2dAnimatedSprite>();
        aim_lengthG = lengthG.GetComponent<tk2dAnimatedSprite>();
        aim_scoreQ = scoreQ.GetComponent<tk2dAnimatedSprite>();
        aim_scoreB = scoreB.GetComponent<tk2dAnimatedSprite>();
        aim_scoreS = scoreS.GetComponent<tk2dAnimatedSprite>();
        aim_scoreG = scoreG.GetComponent<tk2dAnimatedSprite>();
        aim_fishName = fishName.GetComponent<tk2dAnimatedSprite>();

        // Only level 4 fetches sources; in level 3 the array stays null, and the sound code below
        // runs only under scenc == 4 or flags that only level 4 sets.
        if(scenc == 4)
            sound = gameObject.GetComponents<AudioSource>();


    }
    // Update is called once per frame
    void Update()
    {
        // Comparing against the cached index makes the redraw happen once per selection instead of
        // every frame.
        if (scenc == 3 && witchFish != GameValue.witchFishDetailClick )
        {
            witchFish = GameValue.witchFishDetailClick;

            SetAnimFrame(aim_picture, witchFish);
            // The size class comes from the stored length, as 0, 1 or 2 via Size.
            SetAnimFrame(aim_fishSize, Size(GameValue.fishNumberSize[witchFish, 1], witchFish));
            SetAnimFrame(aim_fishName, witchFish);

            // The catch count is shown as two digits, e.g. 23 gives tens frame 2 and units frame
            // 3.
            SetAnimFrame(aim_timesS, GameValue.fishNumberSize[witchFish, 0] / 10);
            SetAnimFrame(aim_timesG, GameValue.fishNumberSize[witchFish, 0] % 10);

            // Length is shown in three digits: 127 gives 1, 2 and 7.
            SetAnimFrame(aim_lengthB, GameValue.fishNumberSize[witchFish, 1] / 100);
            SetAnimFrame(aim_lengthS, (GameValue.fishNumberSize[witchFish, 1] % 100) / 10);
            SetAnimFrame(aim_lengthG, GameValue.fishNumberSize[witchFish, 1] % 10);

            // Score is shown in four digits: 4586 gives 4586/1000 = 4, 586/100 = 5, 86/10 = 8 and
            // 6.
            SetAnimFrame(aim_scoreQ, GameValue.CoundScore(GameValue.fishNumberSize[witchFish, 1], witchFish) / 1000);
            SetAnimFrame(aim_scoreB, (GameValue.CoundScore(GameValue.fishNumberSize[witchFish, 1], witchFish) % 1000) / 100);
            SetAnimFrame(aim_scoreS, (GameValue.CoundScore(GameValue.fishNumberSize[witchFish, 1], witchFish) % 100) / 10);
            SetAnimFrame(aim_scoreG, GameValue.CoundScore(GameValue.fishNumberSize[witchFish, 1], witchFish) % 10);
        }
        else if (scenc == 4 && witchFish != GameValue.withcFished)
        {
            witchFish = GameValue.withcFished;
            // Plays the caught fish's own clip, indexed by fish id, and arms the result clip
            // below.
            sound[witchFish].Play();
            soundIsPlay = false;

            SetAnimFrame(aim_picture, witchFish);
            SetAnimFrame(aim_fishSize, Size(GameValue.FishedSize, witchFish));
            SetAnimFrame(aim_fishName, witchFish);

            SetAnimFrame(aim_timesS, GameValue.fishNumberSize[witchFish, 0] / 10);
            SetAnimFrame(aim_timesG, GameValue.fishNumberSize[witchFish, 0] % 10);

            // Length and score show this catch, not the size stored in fishNumberSize.
            SetAnimFrame(aim_lengthB, GameValue.FishedSize / 100);
            SetAnimFrame(aim_lengthS, (GameValue.FishedSize % 100) / 10);
            SetAnimFrame(aim_lengthG, GameValue.FishedSize % 10);

            SetAnimFrame(aim_scoreQ, GameValue.CoundScore(GameValue.FishedSize, witchFish) / 1000);
            SetAnimFrame(aim_scoreB, (GameValue.CoundScore(GameValue.FishedSize, witchFish) % 1000) / 100);
            SetAnimFrame(aim_scoreS, (GameValue.CoundScore(GameValue.FishedSize, witchFish) % 100) / 10);
            SetAnimFrame(aim_scoreG, GameValue.CoundScore(GameValue.FishedSize, witchFish) % 10);

           
            
        }

        // Waits until every source is silent, so the result clip starts only after the fish clip
        // ends; fishedState 0 to 4 picks sources 12 to 16.
        if (!soundIsPlay && scenc == 4 && !IsSoundplay())
        {
            sound[12 + GameControl.fishedState].Play(); 
            soundIsPlay = true;
            isSoundplay = true;
        }

        if (isSoundplay && !sound[12 + GameControl.fishedState].isPlaying)
        {
            soundOver = true;
            isSoundplay = false;
        }
    }

    /// <summary>
    /// Scans sources 0 to 16, covering the fish clips and the result clips, so the component needs
    /// at least 17 AudioSources.
    /// </summary>
    bool IsSoundplay()
    {
        bool temp = false ;
        for (int i = 0; i < 17; i++)
        {
            if (sound[i].isPlaying)
            {
                temp = true ;
            }
        }
        return temp;
    }

    /// <summary>
    /// Play starts the sprite's current clip, Pause freezes it and SetFrame then shows frame id, so
    /// each sprite acts as a static image or digit selector.
    /// </summary>
    void SetAnimFrame(tk2dAnimatedSprite anim, int id)
    {
        anim.Play();
        anim.Pause();
        anim.SetFrame(id);
    }
    /// <summary>
    /// Classes a length against the fish's fishMsg columns 1 and 2, both inclusive: with 30 and 60,
    /// a length of 30 gives 0, 45 gives 1 and 61 gives 2.
    /// </summary>
    int Size(int size, int id)
    {
        if (size <= GameValue.fishMsg[id, 1])
        {
            return 0;
        }
        else if (size <= GameValue.fishMsg[id, 2])
        {
            return 1;
        }
        return 2;
    }
}
