// Stand-in for 2D Toolkit's sprites: every clip is blank and runs 2.5 s of game time once.
using UnityEngine;

public class tk2dSprite : MonoBehaviour {
}

public class tk2dAnimatedSprite : tk2dSprite {
	public const float clipLength = 2.5f;
	float end = -1;
	bool paused;

	public string clipName { get; private set; } = "0";
	public int CurrentFrame { get; private set; }

	public void Play () {
		Play(clipName);
	}

	public void Play (int clipId) {
		Play(clipId.ToString());
	}

	public void Play (string name) {
		clipName = name;
		CurrentFrame = 0;
		paused = false;
		end = Time.time + clipLength;
	}

	public void Pause () {
		paused = true;
	}

	public void Stop () {
		end = -1;
	}

	public void SetFrame (int currFrame) {
		CurrentFrame = currFrame;
	}

	public bool isPlaying () {
		return !paused && Time.time < end;
	}
}
