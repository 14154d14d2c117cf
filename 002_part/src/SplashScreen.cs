/*
 * Shows a splash image and then loads the next level. The GUITexture inset is centred and scaled
 * to cover the screen at the ratio Aspect (height over width). After StayTime seconds it loads
 * NextLevel. In level 1 it uses 3:2, one second and level 2.
 */
using UnityEngine;

public class SplashScreen : MonoBehaviour {
	private float time;
	public float Aspect = 5f/3f;
	public float StayTime = 3f;
	public int NextLevel = 1;
	// Use this for initialization
	void Start () {
        if (Application.loadedLevel == 1) {
            Aspect = 3f/2f;
            StayTime = 1;
            NextLevel = 2;
        }
	    setPixelInset();
	}

    void setPixelInset()
    {
        float w = 0;
        float h = 0;
        float sh = 0;
        float sw = 0;
        getScreenRect(ref sw,ref sh);
        adjustRect(ref w, ref h, sw, sh);
        Rect r = new Rect(-w / 2f, -h / 2f, w, h);
        guiTexture.pixelInset = r;
    }

    /// <summary>
    /// Fits the width first, then grows to the screen height if it falls short. For a 640x1136
    /// screen with Aspect 5/3, h = 1066.7 &lt; 1136, so h = 1136 and w = 681.6.
    /// </summary>
    void adjustRect(ref float w, ref float h,float sw, float sh) 
    { 
        w = sw;
        h = Aspect * w;
        //缩放以适配
        if (h < sh) 
        {
            h = sh;
            w = h / Aspect;
        }
    }

    void getScreenRect(ref float sw,ref float sh)
    {
        // Desktop Windows uses the window size; other platforms use the device's current
        // resolution.
        if (Application.platform == RuntimePlatform.WindowsPlayer || Application.platform==RuntimePlatform.WindowsEditor){
            sw = Screen.width;
            sh = Screen.height;
        }else{//for ios andriod
            sw = Screen.currentResolution.width;
            sh = Screen.currentResolution.height;
        }
    }
        
	// Update is called once per frame
	void Update () {
        time += Time.deltaTime;
        if (time < StayTime) return;
        gotoNextLevel();
	}

    void gotoNextLevel() 
    {
        Application.LoadLevel(NextLevel);
    }
}
