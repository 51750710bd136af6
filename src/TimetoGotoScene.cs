/*
 * Loads the scene named SceneName after Delay seconds, or immediately when FastGo is called.
 */
using UnityEngine;

public class TimetoGotoScene : MonoBehaviour {

	public string SceneName;
	public float Delay = 2.5f;

	void Start () {
		Invoke("FastGo",Delay);
	}

	public void FastGo()
	{
		Application.LoadLevel(SceneName);
	}


}
