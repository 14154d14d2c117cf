/*
 * Deletes its object once the animation on theMainMesh stops playing. setText only stores a
 * change, which Update applies once on the next frame, setting the text and a red color.
 */
using UnityEngine;

public class TextEffectPopWindow : MonoBehaviour {

	Animation theAnim;
	public GameObject theMainMesh;

    string theTextName = string.Empty;
    public SpriteText textObj;

    System.Action init = null;

    void Start()
    {
		theAnim = theMainMesh.GetComponent<Animation>();
    }

    public void setText(string str)
    {
        init = () =>
        {
            theTextName = str;
            textObj.Text = theTextName;
            textObj.Color = Color.red;
        };
    }

	void Update()
	{
        if (null != init)
        {
            init();
            init = null;
        }

		if (!theAnim.isPlaying)
		{
			Destroy(this.gameObject);
		}
	}
}
