/*
 * Plays a one-shot sprite effect. On Start it creates the "Effects/jian" sprite on the stored
 * parent at 70% scale and tweens its position and scale. When the one-second move ends, iTween
 * calls DestroyjianObj, which removes the sprite and then this object.
 */
using UnityEngine;

public class BattleJianEffect : MonoBehaviour {
    Transform parent;
    GameObject jianObj;

    public GameObject GetInstance()
    {
        return ComUICtrl.CreateAsyncTextureSprite(parent.gameObject, new Vector3(0f, 20f, 0f), "Effects/jian").gameObject;
    }
	// Use this for initialization
	void Start () {
        AsyncTextureSprite jian = ComUICtrl.CreateAsyncTextureSprite(parent.gameObject,new Vector3(0,20,0),"Effects/jian");
        jianObj = jian.gameObject;
        jian.transform.localScale = Vector3.one * 0.7f;
        iTween.MoveTo(jian.gameObject, iTween.Hash("x", jian.transform.localPosition.y - 40, "time", 1,
            "transition", "easeOutExpo", "onComplete", "DestroyjianObj", "onCompleteTarget", gameObject));
        iTween.ScaleTo(jian.gameObject, iTween.Hash("x", 1, "y", 1, "time", 0.5f,
            "EaseType", "easeOutExpo"));
        iTween.ScaleTo(jian.gameObject, iTween.Hash("x", 1, "y", 1, "time", 0.5f,
           "EaseType", "easeOutExpo","delay",0.5f));
    }
    /// <summary>
    /// iTween invokes this by name as the move tween's onComplete. The sprite was created on parent
    /// rather than on this object, so it needs its own Destroy call.
    /// </summary>
    void DestroyjianObj()
    {
        if (jianObj != null)
        {
            Destroy(jianObj);
        }
        Destroy(gameObject);
    }
    /// <summary>
    /// This must run before Start, because Start reads parent.gameObject.
    /// </summary>
    void SetParent(Transform parent)
    {
        this.parent = parent;
    }
}
