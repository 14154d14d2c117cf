/*
 * Renders one card face. On first use it builds a layered card sprite under this transform, plus
 * rows of star and combination-point sprites. Each SetCardID call then looks up the card's static
 * attributes in GameDataMng.GameInfo.CardAllInfo and retextures those sprites. SetCardInfo maps a
 * player's card record onto SetCardID.
 */
using UnityEngine;

public class Card : MyPanelBase
{

    public Goblin m_CardGoblin;
    public int CardOrgID;

    public Goblin[] stars = new Goblin[7];
    /// <summary>
    /// Sized from ComNMax once, when the instance is created, so the number of point sprites does
    /// not follow later changes to that setting.
    /// </summary>
    public Goblin[] CombinationPoint = new Goblin[GameDataMng.GameInfo.ComNMax];
	public override void Start () 
    {
        base.Start();

	}

    public void SetCardInfo(OneCardInfo cardInfo, CardType cardType, bool wantStar = false, bool wantCombPoint = false)
    {
        SetCardID(cardInfo.OrgCardID,cardType, false, wantStar ? cardInfo.Grade : 0, wantCombPoint ? cardInfo.ComN : -1);
    }

    public void SetCardID(int CardOrgID, CardType cardType, bool WantBlack = false, int StarNum = 0, int CombPointNum = -1)
    {
        // Sprites are built only on the first call, and later calls reuse them. Star x is (-70 +
        // i*24) * 0.2083, so star 0 sits near -14.6 and star 6 near 15.4.
        if (m_CardGoblin == null)
        {
            m_CardGoblin = Goblin.Create(transform, "card", new Vector3(0, 0, -0.5f), gbd_comm.lv_kuang_0);

            for (int i = 0; i < stars.Length; ++i)
                stars[i] = Goblin.CreateSimple(transform, new Vector3((-70 + i * 24) * 0.20833333f, -18.333332f, -0.8f), "comm/Star");

            for (int i = 0; i < CombinationPoint.Length; ++i)
                CombinationPoint[i] = Goblin.CreateSimple(transform, new Vector3((36 + i * 12) * 0.20833333f, -18.333332f, -0.8f), "comm/CombinationNSmall_1");
        }

        this.CardOrgID = CardOrgID;
        CardOrgAttr attr = GameDataMng.GameInfo.CardAllInfo[CardOrgID];
        // Cell 7 is an overlay: alpha 0.5 darkens the card when WantBlack is set, and alpha 0
        // leaves it clear.
        m_CardGoblin.SetCellColor(new Color(0, 0, 0, WantBlack ? 0.5f : 0f), 7, 0);
        transform.localScale = (cardType == CardType.big ? Vector3.one : (Vector3.one * 0.6162791f));
        m_CardGoblin.SetCellTexture("CardHead/" + attr.Image, 0, 0);        
        m_CardGoblin.SetCellTexture("comm/ico_" + GameDataMng.GameInfo.CardArm[attr.ArmsID].Image, 6, 0);
        string res = "comm/kuang_";
        // Frame art tops out at grade 5: grade 3 picks comm/kuang_3, and grade 7 falls back to
        // comm/kuang_5.
        if (attr.Grade <=5)
        {
            res += attr.Grade;
        }
        else
        {
            res += 5;
        }
        
        m_CardGoblin.SetCellTexture(res, 1, 0);
        m_CardGoblin.SetCellTexture(res, 2, 0);
        m_CardGoblin.SetCellTexture(res, 3, 0);
        m_CardGoblin.SetCellTexture(res, 4, 0);
        m_CardGoblin.SetCellTexture(res, 5, 0);

        for (int i = 0; i < stars.Length; ++i)
        {
            stars[i].SetCellTexture("comm/Star");
            // Visible stars follow the card's Grade from CardAllInfo, so Grade 4 shows stars 0-3
            // and clears the rest.
            if (i >= attr.Grade)
            {
                stars[i].SetCellColor(Color.clear);
            }
            else
            {
                stars[i].SetCellColor(Color.white);
            }
        }

        for (int i = 0; i < CombinationPoint.Length; ++i)
        {
            // A negative count hides every point. Otherwise the first CombPointNum points use the
            // _2 art, so a count of 2 out of 3 slots lights two.
            if (CombPointNum >= 0)
            {
                CombinationPoint[i].gameObject.SetActive(true);
                CombinationPoint[i].SetCellTexture((i < CombPointNum ? "comm/CombinationNSmall_2" : "comm/CombinationNSmall_1"));
            }
            else
            {
                CombinationPoint[i].gameObject.SetActive(false);
            }
        }
    }

    

}
