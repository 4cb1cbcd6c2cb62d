/*
 * Passes a Hashtable to the next scene: LoadScene stores it statically before loading, and
 * GetSceneArguments returns it until the next LoadScene call.
 */
using UnityEngine;
using System.Collections;
using System;



public  class SceneManager {
	private static Hashtable sceneArguments;
	
	public static void LoadScene(String sceneName, Hashtable arguments) {
		sceneArguments = arguments;
		Application.LoadLevel(sceneName);
	}
	
	public static Hashtable GetSceneArguments() {
		return sceneArguments;
	}
}
