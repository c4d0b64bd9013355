using UnityEngine;

public class backBtn : MonoBehaviour {
    AudioSource sound;

	// Use this for initialization
	void Start () {
        sound = gameObject.GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
        // Pressing enlarges the button and plays its click. An IsUpBtn result of 2 loads level 1,
        // while 1 only restores the scale.
        if (GameValue.IsDownBtn(gameObject))
        {
            gameObject.transform.localScale = new Vector3(1.2f, 1.2f, 1f);
            sound.Play();
        }
        if (GameValue.IsUpBtn(gameObject) == 2)
        {
            gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
            Application.LoadLevel(1);
        }
        else if (GameValue.IsUpBtn(gameObject) == 1)
        {
            gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
        }
	}
}
