/*
 * Holds four inspector flags; its Start and OnGui methods have empty bodies.
 */
using UnityEngine;

public class TestScenes : MonoBehaviour {
	public bool isMenu = false;
	public bool isLF = false;
	public bool isLC = false;
	public bool isIngame = false;
	// Use this for initialization
	void Start () {
	
	}
	void OnGui()
	{
	}
}
