/*
 * Builds a child object holding three arrow sprites placed 7 units apart along its local x axis.
 * Every 0.2 seconds it recolours them from a three-entry alpha table, so the fully opaque arrow
 * appears to step along the row. Position and Rotate are read only in Start, so they must be set
 * before it runs.
 */
using UnityEngine;

public class ArrowFlash : MonoBehaviour {
	public Vector3 Position{get;set;}
	public Vector3 Rotate{get;set;}
	Color [] colors = new Color[]{new Color(1,1,1,0.5f),new Color(1,1,1,1),new Color(1,1,1,0.25f)};
	Goblin [] arrows;
	float timeDelta = 0.2f;
	float timeCnt;
	int   cnt = 0;
	// Use this for initialization
	void Start () {
		GameObject gao = new GameObject ("ArrowsObj");
		gao.transform.parent = transform;
		gao.transform.localPosition = Position;
		gao.transform.Rotate (Rotate.x,Rotate.y,Rotate.z);
		arrows = new Goblin[3];
		timeCnt = timeDelta;
		float posX = 0f;
		float delta = 7f;
		for (int i = 0; i < arrows.Length; ++i) {
			arrows[i] = Goblin.CreateSimple(gao.transform,new Vector3(posX,0,0),"JingYingFuben/jiantou");
			posX += delta;
		}
	}
	// Update is called once per frame
	void Update () {
		timeCnt -= Time.deltaTime;
		if (timeCnt < 0) {
			for(int i = 0; i <arrows.Length ;++i){
				arrows[i].SetCellColor(colors[cnt%3],0,0);
				++cnt;
			}
			timeCnt = timeDelta;
			// Stepping the start index back by one each tick (0, then 2, then 1) moves the opaque
			// colour forward one arrow: middle, then last, then first.
			cnt = (cnt + 2) % 3;
		}
	}
}
