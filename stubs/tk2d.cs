// Stand-in for 2D Toolkit (tk2d), an outside Unity plug-in that is not on these machines: the
// button, text mesh, sprite and sprite animator members that the scripts call.
using UnityEngine;

public class tk2dButton : MonoBehaviour
{
	public delegate void ButtonHandlerDelegate(tk2dButton source);
	public event ButtonHandlerDelegate ButtonPressedEvent;

	public GameObject targetObject;
	public string messageName = "";

	/// <summary>A tap does nothing while the button is disabled or its object inactive; otherwise
	/// it raises ButtonPressedEvent and sends its message to its target object.</summary>
	public bool Tap()
	{
		if (!isActiveAndEnabled) return false;
		ButtonPressedEvent?.Invoke(this);
		if (targetObject != null && messageName != "") targetObject.SendMessage(messageName);
		return true;
	}
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text = "";
	public Vector3 scale = new Vector3(1, 1, 1);
	public Color32 color = new Color32(255, 255, 255, 255);
	public void Commit() { }
}

public class tk2dSprite : MonoBehaviour
{
	public Color32 color = new Color32(255, 255, 255, 255);
	public int SortingOrder;
}

public class tk2dSpriteAnimationClip
{
	public string name;
}

/// <summary>A clip that is played runs for ClipLength seconds of game time, then stops on its last
/// frame and calls AnimationCompleted.</summary>
public class tk2dSpriteAnimator : MonoBehaviour
{
	public const float ClipLength = 0.5f;
	public System.Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;
	public tk2dSpriteAnimationClip CurrentClip;
	public bool Playing;
	public int Frame;
	float endsAt;

	public void Play(string name)
	{
		CurrentClip = new tk2dSpriteAnimationClip { name = name };
		Playing = true;
		Frame = 0;
		endsAt = Time.time + ClipLength;
	}

	public void Stop() { Playing = false; }
	public void SetFrame(int frame) { Frame = frame; }

	void Update()
	{
		if (!Playing || Time.time < endsAt) return;
		Playing = false;
		AnimationCompleted?.Invoke(this, CurrentClip);
	}
}
