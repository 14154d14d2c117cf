/*
 * Plays one looping background track at a time, using two shared static fields: the current
 * resource name and the AudioSource now playing. SetBgm and SetEnable drive StartPlay and
 * StopPlay, which create or release a "BGM" object under the main camera. Fading is done by
 * attaching SEFadeIn or SEDieOut to that object. The stored name is kept while music is disabled,
 * so enabling music later restarts the same track.
 */
using System;
using UnityEngine;

public class BgmManager {
    private static string curBGMName;
    private static AudioSource nowAudio = null;

    /// <summary>
    /// The preference is written before StartPlay runs because StartPlay reads it and returns early
    /// while it is false. Enabling while a source is already tracked leaves that source untouched.
    /// </summary>
    public static void SetEnable(bool b) {
        UserPrefsSetting.EnableBGM = b;
        if (b) {
            if (nowAudio == null)
                StartPlay();
        } else
            StopPlay();
    }

    /// <summary>
    /// Returns the previous name (null at first) so a caller can restore it later. The track is
    /// stopped and restarted even when the name is unchanged.
    /// </summary>
    public static string SetBgm(string bgmName) {
        string ret = curBGMName;
        curBGMName = bgmName;

        StopPlay();
        StartPlay();

        return ret;
    }

    public static void FadeOut() {
        if (nowAudio != null) {
            // The object is handed to SEDieOut and the reference dropped, so a following StartPlay
            // builds a new object instead of reusing this one.
            nowAudio.gameObject.AddComponent<SEDieOut>();
            nowAudio = null;
        }
    }

    public static void FadeIn() {
        if (nowAudio != null) {
            nowAudio.gameObject.AddComponent<SEFadeIn>();
        }
    }

    /// <summary>
    /// Reports only whether a source is tracked, not AudioSource.isPlaying.
    /// </summary>
    public static bool isPlaying() {
        return nowAudio != null;
    }


    public static void StartPlay(bool fade = true) {
        // With no name set, or with music disabled, nothing is created. The name stays stored
        // either way.
        if (curBGMName != null) {
            if (!UserPrefsSetting.EnableBGM) { //音乐关闭
                return;
            }

            GameObject go = new GameObject("BGM");
            go.transform.parent = Camera.mainCamera.transform;

            try {
                nowAudio = go.AddComponent<AudioSource>();
                // Make the source.
                nowAudio.playOnAwake = false;
                // Setting both distances to float.MaxValue stops the listener's distance from
                // changing the volume.
                nowAudio.minDistance = float.MaxValue;
                nowAudio.maxDistance = float.MaxValue;
                // Make it loop.
                nowAudio.loop = true;
                AudioClip clip = Resources.Load(curBGMName) as AudioClip;
                if (clip == null) {
                    throw new Exception("BGM file load error: " + curBGMName);
                }
                nowAudio.clip = clip;

                nowAudio.priority = 0;
                nowAudio.time = 0;
                nowAudio.Play();
                if (fade) {
                    FadeIn();
                }
            } catch (Exception e) {
                GameObject.Destroy(go);
                MyDebug.LogError(e.Message);
            }
        }
    }

    public static void StopPlay(bool fade = true) {
        if (nowAudio != null) {
            if (fade) {
                FadeOut();
            } else {
                GameObject.Destroy(nowAudio.gameObject);
            }
            nowAudio = null;
        }

    }

}
