/*
 * Destroys its own GameObject after the seconds passed to Init, through a delayed Invoke by method
 * name.
 */
using UnityEngine;

public class DestroyAtTime : MonoBehaviour {

    private void DestroyObj()
    {
        Destroy(this.gameObject);
    }
    public void Init(float time)
    {
        this.Invoke("DestroyObj",time);
    }
	
}
