/*
 * Plays one-shot or looping sound effects, each on its own new GameObject named after the resource
 * path. That object is parented to the given transform or, failing that, to the main camera.
 * Non-looping sources get SEDestroy, which removes the object once playback stops. SEFadeIn can
 * ramp a source's volume up from zero. Null is returned and nothing plays while the effect
 * preference is off or the clip fails to load.
 */
using System;
using UnityEngine;

public class SEManager {

    public static AudioSource playSE(string SEaudioPath, bool fadein = false, bool loop = false, Transform parent = null) {
        if (UserPrefsSetting.EnableSE) { //音效开启
            GameObject go = new GameObject(SEaudioPath);

            try {
                AudioSource audioSource = go.AddComponent<AudioSource>();
                audioSource.playOnAwake = false;
                audioSource.minDistance = float.MaxValue;
                audioSource.maxDistance = float.MaxValue;
                audioSource.loop = loop;
                // Looping sources get no SEDestroy, so they last until the caller destroys the
                // returned source's object.
                if (!loop) {
                    go.AddComponent<SEDestroy>();
                }

                // Unity's bool conversion treats a destroyed transform like null, so that case
                // falls back to the main camera.
                if (parent) {
                    go.transform.parent = parent;
                } else  {
                    go.transform.parent = Camera.mainCamera.transform;
                }

                AudioClip clip = Resources.Load(SEaudioPath) as AudioClip;
                if (clip == null) {
                    throw new Exception("SE file load error: " + SEaudioPath);
                }
                audioSource.clip = clip;
                audioSource.Play();
                if (fadein) {
                    go.AddComponent<SEFadeIn>();
                }

                return audioSource;
            } catch (Exception e) {
                UnityEngine.Object.Destroy(go);
                MyDebug.LogError(e.Message);
            }
        }
        return null;

    }
}

public class SEDestroy : MonoBehaviour {

    private AudioSource audioSourece;

    void Start() {
        audioSourece = this.GetComponent<AudioSource>();
    }

    /// <summary>
    /// Checked every frame. playSE calls Play before this first runs, so a clip that is still
    /// playing is not cut off early.
    /// </summary>
    void Update() {
        if (audioSourece == null || !audioSourece.isPlaying) {
            GameObject.Destroy(gameObject);
        }
    }

}

class SEFadeIn : MonoBehaviour {
 
 
    private float fadeTime = 2.0f;
    private float endVolume = 1.0f;
    private float age;
    private AudioSource TheAudio;
    private void Start() {
        TheAudio = GetComponent<AudioSource>();
        if (TheAudio != null) {
            TheAudio.volume = 0.0f;
        }
    }
 
    /// <summary>
    /// The values are read on each Update, so they only take effect if set before the fade
    /// completes.
    /// </summary>
    public void SetData(float endVolume, float fadeInTime) {
        this.endVolume = endVolume;
        fadeTime = fadeInTime;
    }
 
    /// <summary>
    /// With the default 2-second fade, after 0.5 s the age is 0.5 and the volume 0.25. Once age
    /// reaches fadeTime it is clamped, the volume is set to endVolume and the component removes
    /// itself. A fadeTime of 0 jumps straight to endVolume on the first frame.
    /// </summary>
    private void Update() {
        age += Time.deltaTime;
        if (age > fadeTime) {
            age = fadeTime;
        }
        if (TheAudio != null) {
            if (age < fadeTime) {
                TheAudio.volume = (age / fadeTime);
            } else {
                TheAudio.volume = endVolume;
                GameObject.Destroy(this);
            }
        } else {
            GameObject.Destroy(this);
        }

    }
}
