/*
 * Serializable tween record holding an alpha target and start value; the constructor tags it
 * TweenAlpha.
 */
using UnityEngine;
using System;

[Serializable]
public class TweenAlphaObject : BaseTweenObject {
	public float tweenValue;
	private float _startValue;

	public TweenAlphaObject(){
		tweenType = TweenType.TweenAlpha;
	}

	public float startValue{
		get{
			return _startValue;
		}
		set{
			_startValue = value;
		}
	}
}
