/*
 * Plays an expanding, fading echo of this object's sprite. Start places two copies of its
 * first-frame texture as children at z −0.1 and −0.2. Each grows to EndScale, 1.3 by default,
 * while fading to transparent over 0.5 seconds, and the second starts 0.2 seconds later. Each
 * finished fade calls back with its copy, which is destroyed. Set EndScale before Start.
 */
using UnityEngine;

public class MipBigToNone : MonoBehaviour {
	string path;
	Goblin orgGobin;
	Goblin[] mipGoblin;
	int mipNum = 2;
	float endScale = 1.3f;
	float time = 0.5f;
	public float EndScale{set{endScale = value;}}
	// Use this for initialization
	void Start () {
		orgGobin = GetComponent<Goblin>();
		if (orgGobin == null) {
			Destroy(this);
			return;
		}

		path = orgGobin.M_GBInfo.Cells [0].AnimFrames [0].TexName;
		mipGoblin = new Goblin[mipNum];
		float deltaScale = (endScale - 1) / mipNum;
		float deltaAlpha = 1f / mipNum;
		float deltaTime = time / mipNum;
		for (int i = 0; i < mipNum; ++i) {
			mipGoblin[i] = Goblin.CreateSimple(transform,new Vector3(0,0,-0.1f * (i+1)),path);
			Goblin m = mipGoblin[i];
			int j = i;
			iTween.ScaleTo(m.gameObject,iTween.Hash("x",endScale,"y",endScale,"time",time,"delay",0.2f*j));
			// Only the last copy reports through DestroyThis, since it starts last and, with equal
			// durations, finishes last.
			if(j == mipNum-1){
				iTween.ColorTo(m.gameObject,iTween.Hash("a",0,"onComplete","DestroyThis","onCompleteTarget",gameObject,"oncompleteparams",mipGoblin[i].gameObject,
				                                        "time",time,"delay",0.2f*j));

			}else{
				iTween.ColorTo(m.gameObject,iTween.Hash("a",0,"onComplete","DestroyObj","onCompleteTarget",gameObject,"oncompleteparams",mipGoblin[i].gameObject,
				                                        "time",time,"delay",0.2f*j));	
			}
		
		}

		
	}
	void DestroyObj(GameObject obj){
		Destroy (obj);
	}
	void DestroyThis(GameObject obj){
		Destroy (obj);
		Destroy(this);
	}
}
