using System;
using UnityEngine;

/// <summary>
/// Blade-light attack on the object it is added to: after delay seconds, count slashes spread
/// over time seconds (each a TiaoZhan/daoguang flash with the chopping sound, mirrored in turn,
/// as in CurTiaoZhanPanel), then onDone runs and the component removes itself.
/// </summary>
public class DaoGuangAnimation : MonoBehaviour {

    int count = 1;
    Action onDone;
    float delay;
    float time = 1f;
    int done;
    float nextSlash;

    public void SetData(int count, Action onDone, float delay = 0, float time = 1)
    {
        this.count = count;
        this.onDone = onDone;
        this.delay = delay;
        this.time = time;
    }

    void Update () {
        delay -= Time.deltaTime;
        if (delay > 0) {
            return;
        }
        nextSlash -= Time.deltaTime;
        if (done < count) {
            if (nextSlash <= 0) {
                Slash(done);
                done++;
                nextSlash = time / count;
            }
        } else if (nextSlash <= 0) {
            if (onDone != null) {
                onDone();
            }
            Destroy(this);
        }
    }

    void Slash(int idx)
    {
        bool isOdd = (idx % 2) == 0;
        Goblin light = Goblin.CreateSimple(transform, new Vector3(0, 0, -5f), "TiaoZhan/daoguang");
        SEManager.playSE("Audios/chopping");
        light.transform.localScale = new Vector3(isOdd ? 2 : -2, 2, 1);
        light.gameObject.AddComponent<DestroyAtTime>().Init(0.5f);
    }
}
