/*
 * Plays a recruit animation that deals a set number of cards. Create instantiates the prefab,
 * calls Start so the Animation component is found, then calls Init. Init loads the house and
 * background textures, starts one of two clips and stores the card count. Each OnStartCardAnim
 * call spawns one card. While cards remain, it also rewinds the clip to its loop start, so the
 * clip repeats until every card has been dealt.
 */
using UnityEngine;

public class zhaomuanim : MonoBehaviour
{
    Animation m_MainAnim = null;
    AnimationState m_MainAnimState = null;
    int m_LeftCardNum;
    float m_CardLoopStartPos;
    void Init(int houseId, int bgId, int animId, int cardNum)
    {
        SimpleSprite houseSprite = transform.FindChild("house").gameObject.GetComponent<SimpleSprite>();
        Texture2D houseTex = Resources.Load("zhaomu/house_" + houseId, typeof(Texture2D)) as Texture2D;
        houseSprite.spriteMesh.material.mainTexture = houseTex;
        // The height is the texture's pixel height divided by 4.8; for example, a 480-pixel
        // texture gives 100.
        houseSprite.height = houseTex.height / 4.8f;
        houseSprite.SetPixelToUV(houseTex);
        houseSprite.SetPixelDimensions(houseTex.width, houseTex.height);

        SimpleSprite bgSprite = transform.FindChild("bg").gameObject.GetComponent<SimpleSprite>();
        Texture2D bgTex = Resources.Load("zhaomu/bg" + bgId, typeof(Texture2D)) as Texture2D;
        bgSprite.spriteMesh.material.mainTexture = bgTex;

        // animId 0 chooses clip zm with a rewind time of 1.667 s; any other value chooses zmh with
        // 3.3 s.
        if (animId == 0)
        {
            m_MainAnim.Play("zm", PlayMode.StopSameLayer);
            m_MainAnimState = m_MainAnim["zm"];
            m_CardLoopStartPos = 1.667f;
        }
        else
        {
            m_MainAnim.Play("zmh", PlayMode.StopSameLayer);
            m_MainAnimState = m_MainAnim["zmh"];
            m_CardLoopStartPos = 3.3f;
        }
        m_LeftCardNum = cardNum;

    }

    public bool IsAnimPlaying
    {
        get
        {
            return m_MainAnim.isPlaying;
        }
    }

    void Start()
    {
        m_MainAnim = GetComponent<Animation>();
    }

    void Update()
    {
    }

    void OnStartCardAnim()
    {
        // A count of zero or less spawns nothing and leaves the clip to run on.
        if (m_LeftCardNum > 0)
        {
            GameObject card = Instantiate(Resources.Load("zhaomu/card", typeof(GameObject))) as GameObject;
            card.transform.parent = transform;
            m_LeftCardNum--;
            // Example: with cardNum 3, the first two calls rewind the clip and the third lets it
            // play to the end.
            if (m_LeftCardNum > 0)
            {
                m_MainAnimState.time = m_CardLoopStartPos;
            }
        }
    }

    public static zhaomuanim Create(Transform parent, int houseId, int bgId, int animId, int cardNum)
    {
        GameObject go = Instantiate(Resources.Load("zhaomu/zhao1", typeof(GameObject))) as GameObject;
        go.transform.parent = parent;
        go.transform.localPosition = new Vector3(0.0f, 0.0f, -200.0f);
        go.transform.localRotation = Quaternion.identity;
        go.transform.localScale = Vector3.one;

        zhaomuanim s = go.GetComponent<zhaomuanim>();
        // Init needs m_MainAnim before Unity would call Start. Unity still calls Start later, and
        // it fetches the same component again.
        s.Start();
        s.Init(houseId, bgId, animId, cardNum);
        return s;

    }

}
