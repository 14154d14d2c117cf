/*
 * Plays a sprite-sheet animation by moving the material's texture offset over a grid of frames,
 * counting rows from the top. With AutoDelete set, it destroys its object after the last frame;
 * otherwise it loops back to frame 0.
 */
using UnityEngine;

//序列帧动画
public class SpriteManager : MonoBehaviour {

	public bool AutoDelete;

	public int in_framePerSec;//每秒的帧数
	public int in_parternNum;//一共的帧数
	public int in_gridX;//一行多少帧
	public int in_gridY;//一列多少帧
	
	float f_timePercent;
	float f_nextTime ;
	
	float f_gridX ;
	float f_gridY ;
	
	int in_curFrame;
	
	public SpriteManager() { }

	// Use this for initialization
	public void Start () {
		f_timePercent =  1f / in_framePerSec;
		f_nextTime = f_timePercent;
		
		f_gridX = 1f / in_gridX;
		f_gridY = 1f / in_gridY;
		
		in_curFrame = 0;
	}
	
	// Update is called once per frame
	public void Update () {
		if (Time.time > f_nextTime)
		{
			f_nextTime = Time.time + f_timePercent;
			in_curFrame++;
			if (in_curFrame >= in_parternNum)
			{
				if (AutoDelete)
					Destroy(gameObject);
				else
					in_curFrame = 0;
			}
		}
		
		renderer.material.mainTextureScale = new Vector2(f_gridX, f_gridY);
    	// With a 4x2 grid, frame 5 gives offset (0.25, 0): column 5 % 4 = 1, row 5 / 4 = 1, which
    	// counts down from the top row.
    	renderer.material.mainTextureOffset = new Vector2(in_curFrame % in_gridX * f_gridX, (in_gridY - in_curFrame / in_gridX - 1) * f_gridY);
	}
}
