/*
 * Keeps a queue of inactive, hidden instances of one prefab. Each Update call adds at most one
 * until poolSize is reached. GetOneObject hands out the oldest instance, or a fresh Instantiate
 * when the queue is empty. Handed-out objects leave the list, so later Updates refill it one per
 * call.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameObjectPool
{
    private GameObject prefab;
    private int poolSize;
    //按照生命周期排序
    private LinkedList<GameObject> mAllObject = new LinkedList<GameObject>();

    public GameObjectPool(GameObject prefab, int poolSize = 10)
    {
        this.prefab = prefab;
        this.poolSize = poolSize;
    }

    public void Update()
    {
        if (mAllObject.Count < poolSize)
        {
            GameObject go = (GameObject)UnityEngine.Object.Instantiate(prefab);
            go.SetActive(false);
            // Hidden from the hierarchy and not saved; GetOneObject clears these flags again.
            go.hideFlags = HideFlags.HideAndDontSave;
            mAllObject.AddLast(go);
        }
    }

    public GameObject GetOneObject()
    {
        GameObject go = null;
        if (mAllObject.Count > 0)//如果池中有物体，使用这个物体
        {
            go = mAllObject.First.Value;
            go.hideFlags = 0;
            go.SetActive(true);
            mAllObject.RemoveFirst();
        }
        else//池中没有物体，生成新的
        {
            go = (GameObject)UnityEngine.Object.Instantiate(prefab);
        }
        return go;
    }
}
