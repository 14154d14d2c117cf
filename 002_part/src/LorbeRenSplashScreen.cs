/*
 * Sets the SplashScreen's next level to 1 when the third-party logo is shown, and to 2 otherwise.
 */
using UnityEngine;

public class LorberenSplashScreen : MonoBehaviour
{

	void Awake()
	{
		if(GameConfig.IsShowThirdPartyLogo)
		{// 因为脚本执行顺序问题，
			gameObject.GetComponent<SplashScreen>().NextLevel = 1;
		}
		else
		{
			gameObject.GetComponent<SplashScreen>().NextLevel = 2;
		}
	}
}
