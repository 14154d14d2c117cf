/*
 * Runs a simple two-sided fight animation. Start fills both life bars to 10 and turns on each
 * side's attack flag through LeftFight and RightFight. Update does nothing until StartFight sets
 * b_fight, which BringInFightUI schedules three seconds ahead after showing GO! at two seconds.
 * While fighting, each attacking sprite slides toward the middle, and both bars drain until one
 * reaches zero, at which point StopFight halts both animations.
 */
using UnityEngine;

public class MethodController : MonoBehaviour {
    
    //左方标志
    public PackedSprite Fight_Left;

    public PackedSprite Fight_Right;

    public PackedSprite Animal_nainiu;

    public SpriteText ReadyGo;

    public UIProgressBar LifeBar_Left;

    public UIProgressBar LifeBar_Right;

    public UIInteractivePanel ExplorationTips;

    private float stepper;

    private bool b_LeftAttack;
    private bool b_rightAttack;

    private bool b_fight;

    public PackedSprite Player;

    // Use this for initialization
    void Start () {
        
        LifeBar_Left.Value = 10;
        LifeBar_Right.Value =10;

        b_fight = false;

        b_LeftAttack = false;
        b_rightAttack = false;
        LeftFight();
        RightFight();
    }
	
	// Update is called once per frame
	void Update () {
        if (!b_fight)
        {
            return;
        }
        // stepper holds total fight time, and each move is stepper*50 units per frame, not scaled
        // by deltaTime. After 0.5 seconds, every frame moves 25 units.
        stepper += Time.deltaTime;

        if (b_LeftAttack)
        {
            // The left sprite advances only while its world x is below -12, so it stops near that
            // line.
            if (Fight_Left.transform.position.x < -12f)
            {
                { Fight_Left.transform.position = new Vector3((Fight_Left.transform.position.x + stepper * 50f), Fight_Left.transform.position.y, Fight_Left.transform.position.z); }
            }
        }
        else
        {
            // Without the attack flag, the sprite is pinned to its fixed start position every
            // frame.
            Fight_Left.transform.position = new Vector3(-217, -187, Fight_Left.transform.position.z);
        }


        if (b_rightAttack)
        {
            if(Animal_nainiu.transform.position.x>81f  )
            { Animal_nainiu.transform.position = new Vector3((Animal_nainiu.transform.position.x - stepper * 50f), Animal_nainiu.transform.position.y, Animal_nainiu.transform.position.z); }
        }
        else
        {
            Animal_nainiu.transform.position = new Vector3(284.2185f, -214.8675f, Animal_nainiu.transform.position.z);
        }

        // The left bar drains 0.3 per second and the right one 0.1, so starting from 10 the left
        // bar empties first, after about 33 seconds. StopFight is then called on every later
        // frame.
        if (LifeBar_Left.Value > 0f && LifeBar_Right.Value > 0f)
        {
            LifeBar_Left.Value -= 0.3f * Time.deltaTime;
            LifeBar_Right.Value -= 0.1f * Time.deltaTime;
        }
        else { StopFight(); }

    }

    void ReadyToGo()
    {
        ReadyGo.Text = "GO!";
    }


    void BringInFightUI()
    {
        Invoke("StartFight", 3f);
        Invoke("ReadyToGo", 2f);
    }

    void StartFight()
    {
        b_fight = true;
    }

    void LeftFight()
    {
        if (b_LeftAttack)
        {
            b_LeftAttack = false;
        }
        else
        {
            b_LeftAttack = true;
        }
        // The colour channels come from sines and cosines of stepper. At Start, stepper is 0,
        // which gives red 0, green 1, blue 0 and alpha 0.8.
        Fight_Left.SetColor(new Color(Mathf.Sin(stepper * 0.5f), Mathf.Cos(stepper * 0.1f), Mathf.Sin(stepper * 0.3f), 0.8f + Mathf.Sin(stepper * 0.2f)));
        Fight_Left.PlayAnim("Fight_Left");
    }

    void RightFight()
    {
        if (b_rightAttack)
        {
            b_rightAttack = false;
        }
        else
        {
            b_rightAttack = true;
        }
        Animal_nainiu.PlayAnim("Nainiu_Lookup");
    }

    void StopFight()
    {
        Fight_Left.StopAnim();
        Animal_nainiu.StopAnim();
    }

}
