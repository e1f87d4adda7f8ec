/*
 * Drives a loading screen: fades objects, switches camera and text colors when the first fade
 * ends, animates trailing dots, and spins this object every frame.
 */
using UnityEngine;

public class PromiseLoading : MonoBehaviour {

    public GameObject timuzlogo;
	public GameObject plystore;
	public TextMesh loadingTxt;
	public Camera thisCam;
	// Use this for initialization
	void Awake () {
				loadingTxt.text = "Loading.";

		iTween.FadeTo(plystore,iTween.Hash("a", 0, "time", 1.5,"delay",0, "oncomplete", "changeCamColor", "oncompletetarget", gameObject));
        iTween.FadeFrom(timuzlogo, iTween.Hash("a", 0, "time", 2, "delay", 2));
        InvokeRepeating("loadingprogress", 1f, 0.5f);
	}

    void changeCamColor()
    {
        thisCam.backgroundColor = Color.white;
		loadingTxt.color = Color.black;
    }

	// Update is called once per frame
	void Update () {
        transform.Rotate(Vector3.back * 3);
	}
	void  loadingprogress()
	{
		loadingTxt.text = loadingTxt.text+".";
		// Resets after three added dots, since "Loading." has eight characters and reaches eleven.
		if(loadingTxt.text.Length > 10)
		{
			loadingTxt.text = "Loading.";
		}
	}
}
