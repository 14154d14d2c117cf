/*
 * Downloads an asset bundle from the path given to init and polls it every frame. On error it logs
 * the URL; on success it instantiates the bundle's main asset as a sibling of this object at the
 * stored local position. Either way it then releases the request and calls DestroySelf.
 */
using UnityEngine;

public class DynamicChildObject : MyPanelBase
{
    UnityEngine.WWW www;
    Vector3 localPos;
    public void init(string prafebPath, Vector3 localPos)
    {
        www = new WWW(prafebPath);
        this.localPos = localPos;
    }

    protected override void Update()
    {
        base.Update();

        MyDebug.Assert(www != null, "Assert error!");
        if (www.error != null)
        {
            MyDebug.LogError("addDynamicChildObject error: " + www.url);
            www.Dispose();
            DestroySelf();
        }
        else if (www.isDone)
        {
            GameObject go = Object.Instantiate(www.assetBundle.mainAsset) as GameObject;

            go.transform.parent = transform.parent;
            go.transform.localPosition = localPos;
            go.transform.rotation = Quaternion.identity;
            go.transform.localScale = Vector3.one;

            // Unload(false) frees the bundle but keeps the assets already loaded from it, which
            // the new instance uses.
            www.assetBundle.Unload(false);
            www.Dispose();
            DestroySelf();
        }
    }
}
