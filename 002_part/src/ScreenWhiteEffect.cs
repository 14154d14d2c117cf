/*
 * Flashes a white overlay. On Start it creates a white sprite scaled to width by height with alpha
 * orgColorA, plus a fully transparent image button of the same size in front of the camera. It
 * then fades the sprite's alpha to zero over runTime, after delayTime. When the fade ends, the
 * object is destroyed if isDestroy is set. SetData or SetTime must be called before Start to
 * change the defaults.
 */
using UnityEngine;

public class ScreenWhiteEffect : MonoBehaviour {
    GameObject parentObj;
    Vector3? pos;
    float delayTime;
    float runTime = 0.3f;
    float width = 300;
    float height = 300;

    bool isDestroy = true;
    float orgColorA = 0.5f;
    // Use this for initialization
    void Start () {
        // Without SetData, the overlay is attached to this object.
        if(parentObj == null)
        {
            parentObj = gameObject;
        }

        if (pos == null)
        {
            pos = Camera.mainCamera.transform.position;
        }
        AsyncTextureSprite whiteBG = ComUICtrl.CreateAsyncTextureSprite(parentObj,
        Camera.mainCamera.transform.position + new Vector3(0, 0, 1), "MainPageInfo/White_BG");
        whiteBG.transform.localScale = new Vector3(width, height, 1);
        whiteBG.setColor(new Color(1, 1, 1, orgColorA), 0);

        ImageButton backGroundButton = ComUICtrl.CreateImageButton(parentObj,
            Camera.mainCamera.transform.position + new Vector3(0, 0, 1), "MainPageInfo/White_BG", null);
        backGroundButton.transform.localScale = new Vector3(width, height, 1);
        backGroundButton.setColor(new Vector4(0, 0, 0, 0));
        // iTween calls DestroyObj by name on this object when the fade completes.
        iTween.ColorTo(whiteBG.gameObject, iTween.Hash("a", 0, "time", runTime,"EaseType","easeInOutSine", "onComplete", "DestroyObj", "onCompleteTarget", gameObject, "delay",delayTime));
    }

    void DestroyObj()
    {
        if (isDestroy)
            Destroy(gameObject);
    }

    public void SetTime(float runTime)
    {
        this.runTime = runTime;
    }

    public void SetData(GameObject parentObj,float runTime,float width,float height,Vector3 pos,bool isDestroy,float delayTime = 0,float orgColorA = 0.5f)
    {
        this.parentObj = parentObj;
        this.runTime = runTime;
        this.width = width;
        this.height = height;
        this.pos = pos;
        this.isDestroy = isDestroy;
        this.delayTime = delayTime;
        this.orgColorA = orgColorA;
    }
}
