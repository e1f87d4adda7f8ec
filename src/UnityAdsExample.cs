/*
 * Alternates between two ad game IDs on each launch by flipping a PlayerPrefs value between 1 and
 * 2, then initializes Unity Ads if the platform supports it and it is not already initialized.
 */
using UnityEngine;
using UnityEngine.Advertisements;

    public class UnityAdsExample : MonoBehaviour
    {
		string androidGameId="YOUR_ANDROID_GAME_ID_1";
		string iosGameId = "YOUR_IOS_GAME_ID_1";

		void Start(){
			// Seeds the toggle on first launch so the first ID pair is used first.
			if(!PlayerPrefs.HasKey("UnityRotAd")){
				PlayerPrefs.SetInt ("UnityRotAd", 1);
			}

			if(PlayerPrefs.GetInt ("UnityRotAd")==1){
				androidGameId="YOUR_ANDROID_GAME_ID_1";
				iosGameId = "YOUR_IOS_GAME_ID_1";
				PlayerPrefs.SetInt ("UnityRotAd", 2);
			}else{
				androidGameId="YOUR_ANDROID_GAME_ID_2";
				iosGameId = "YOUR_IOS_GAME_ID_2";
				PlayerPrefs.SetInt ("UnityRotAd", 1);
			}

			if(Advertisement.isSupported && !Advertisement.isInitialized){
                Advertisement.Initialize(androidGameId, testMode);
			}
		}

        [SerializeField] bool testMode;
    }
