/*
 * Switches to fullscreen at the current size, sets quality, and loads scene 1 after 0.1 seconds.
 */
using UnityEngine;

public class LogoJump : MonoBehaviour
{
	void Start()
	{
		Screen.SetResolution(Screen.width, Screen.height, true);
		QualitySettings.currentLevel = QualityLevel.Good;
	}
	
	void Update()
	{
		if (Time.time > 0.1f)
		{
			Application.LoadLevel(1);
		}
	}
}
