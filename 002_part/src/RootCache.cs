/*
 * Pools Unity components by exact runtime type under this object. Alloc reuses a queued component
 * or creates a new GameObject, and ReleasetoCache queues a component, up to 256 per type.
 */
using UnityEngine;
using System.Collections.Generic;

public class RootCache : MonoBehaviour
{
	public static RootCache Inst;
	private Dictionary<System.Type, Queue<Component>> objArrayDic = new Dictionary<System.Type, Queue<Component>>();

    /// <summary>
    /// Both methods dereference Inst, so it must be set before either is called.
    /// </summary>
    public static T Alloc<T>() where T : UnityEngine.Component
	{
		Queue<Component> ary;

		if (Inst.objArrayDic.TryGetValue(typeof(T), out ary) && ary.Count > 0)
		{
			T temp = (T) ary.Dequeue();
			temp.transform.parent = null;
			return temp;
		}
		else
		{
			return new GameObject(typeof(T).Name).AddComponent<T>();
		}
	}

    public static void ReleasetoCache(UnityEngine.Component t)
	{
		Queue<Component> ary;


        if (!Inst.objArrayDic.TryGetValue(t.GetType(), out ary))
		{
			ary = new Queue<Component>();
			Inst.objArrayDic.Add(t.GetType(), ary);
		}

		// Once 256 components of a type are queued, a released component is neither queued nor
		// reparented.
		if (ary.Count < 256)
		{
			ary.Enqueue(t);
			t.transform.parent = Inst.transform;
		}
	}

	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{

	}
}
