/*
 * Shows a loading overlay whose fill bar sweeps back and forth. The overlay hides only after a
 * dismissal has been requested and the timer restarted on each display has finished.
 */
using UnityEngine;

public class DB_LoadingScreen : MonoBehaviour
{
	public UISprite loadingBar;
	public UILabel messagelabel;

	CKitchenTimer minDisplayTimer;

	private bool isRequestDissapear;


	void Awake()
	{
		minDisplayTimer = new CKitchenTimer(3f);
	}
	
	public void DisplayLoadingScreen()
	{
		gameObject.SetActive(true);
		isRequestDissapear = false;
		// Restarting the timer here sets the minimum display time again for every display.
		minDisplayTimer = new CKitchenTimer(3f);
	}
	
	public void DismissLoadingScreen()
	{
		isRequestDissapear = true;
	}



	void Update()
	{
		this.minDisplayTimer.UpdateDeltaTime();

		if(minDisplayTimer.isDone && isRequestDissapear == true) 
		{
			gameObject.SetActive(false);
		}

		// A full sweep takes three seconds, with 1/3 added per second. The direction flips after
		// the fill reaches 1 or 0.
		if (loadingBar.invert == false) {
			if (loadingBar.fillAmount >= 1f) {
				loadingBar.invert = !loadingBar.invert;
			}
			loadingBar.fillAmount += 1f * (Time.deltaTime / 3f);
		} else {
			if (loadingBar.fillAmount <= 0f) {
				loadingBar.invert = !loadingBar.invert;
			}
			loadingBar.fillAmount -= 1f * (Time.deltaTime / 3f);
		}

	}
}
