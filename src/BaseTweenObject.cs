using System;

/// <summary>
/// What the tween objects share: which kind of tween each one is.
/// </summary>
[Serializable]
public class BaseTweenObject {
	public TweenType tweenType;
}

public enum TweenType {
	TweenAlpha,
	TweenPosition,
	TweenRotation
}
