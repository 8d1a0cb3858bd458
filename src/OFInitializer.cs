/*
 * Unity component whose Start callback, called before its first frame update, does nothing.
 */
using UnityEngine;

public class OFInitializer : MonoBehaviour {	
	void Start() {
	}
}
