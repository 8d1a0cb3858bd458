using UnityEngine;

public class OpenFeintInitial : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Registers the game with OpenFeint with a landscape-left dashboard; the key, secret and
		// app id strings are passed as they stand.
		OpenFeint.Init("Fx3", "YOUR_PRODUCT_KEY", "YOUR_PRODUCT_SECRET", "YOUR_APP_ID", OpenFeint.DashboardOrientation.LandscapeLeft);
		// The dashboard orientation is also set from the device orientation enum, matching the
		// value given to Init.
		OpenFeint.SetDashboardOrientation( DeviceOrientation.LandscapeLeft );
		OpenFeint.InGameNotification( "Loading Openfeint, please wait..." );
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
