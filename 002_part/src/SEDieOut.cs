using UnityEngine;

/// <summary>
/// Fades the AudioSource on its object from the volume it has to 0 over fadeTime seconds (2 by
/// default), then destroys the object. The counterpart of SEFadeIn.
/// </summary>
public class SEDieOut : MonoBehaviour {

    private float fadeTime = 2.0f;
    private float startVolume;
    private float age;
    private AudioSource TheAudio;

    private void Start() {
        TheAudio = GetComponent<AudioSource>();
        if (TheAudio != null) {
            startVolume = TheAudio.volume;
        }
    }

    private void Update() {
        age += Time.deltaTime;
        if (TheAudio != null && age < fadeTime) {
            TheAudio.volume = startVolume * (1 - age / fadeTime);
        } else {
            GameObject.Destroy(gameObject);
        }
    }
}
