/*
 * A component with private fields for position, sizes and ratios, and empty Start and Update.
 */
using UnityEngine;

public class Size : MonoBehaviour{
	private float xpos;
	private float scaledWidth;
	private float scaledHeight;
	private float imageRatio;
	private float originalWidth;
	private float originalHeight;
	private float screenRatio;
	void Start()
	{
	}

	void Update () {
	}
}
