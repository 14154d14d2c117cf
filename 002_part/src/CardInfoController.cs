using UnityEngine;

/// <summary>
/// Holds inspector references to the text fields of one card's stats.
/// </summary>
public class CardInfoController : MonoBehaviour
{
    public SpriteText AttackValue;

    public SpriteText DefenseValue;

    public SpriteText LifeValue;

    public SpriteText BPValue;

    public SpriteText CardName;

    public SpriteText SkillName;

    public SpriteText LvValue;

    // Use this for initialization
    void Start()
    {

    }
	// Update is called once per frame
	void Update () {
	
	}
}
