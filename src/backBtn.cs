using UnityEngine;

public class backBtn : MonoBehaviour {
    AudioSource sound;

	// Use this for initialization
	void Start () {
        sound = gameObject.GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
        // Pressing enlarges the button and plays its click. BTN_CLICK from IsUpBtn loads level 1,
        // while BTN_UPING only restores the scale.
        if (GameValue.IsDownBtn(gameObject))
        {
            gameObject.transform.localScale = new Vector3(1.2f, 1.2f, 1f);
            sound.Play();
        }
        if (GameValue.IsUpBtn(gameObject) == BtnState.BTN_CLICK)
        {
            gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
            Application.LoadLevel(1);
        }
        else if (GameValue.IsUpBtn(gameObject) == BtnState.BTN_UPING)
        {
            gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
        }
	}
}
