/*
 * Shows Number as a centered digit sprite whose textures come from "ImageNum/" plus TextureName,
 * applies the command's transform, skips the fade-in, and registers it under ObjectId.
 */
using UnityEngine;

public class BCCreateNumber : BattleCommand
{
    public string TextureName;
    public int Number;

    public override void Execute()
    {
        // The font size defaults to 35, and only "NormalAttack" lowers it to 25.
        int fSize = 35;
        if(TextureName == "NormalAttack")
        {
            fSize = 25;
        }
        else if (TextureName == "CriticalAttack")
        {
            fSize = 35;
        }
        NumberSprite number = ComUICtrl.CreateNumSprite(Timeline.Parent,
            Position, "ImageNum/"+TextureName, fSize, NumberSprite.Align.Center);

        number.transform.localScale = Scale;
        number.transform.Rotate(Rotation);

		number.name = TextureName + ObjectId.ToString();

        number.SetNumber(Number.ToString());
        number.SetFadeInTime(0.0f);
        Timeline.RegistObject(ObjectId, number.gameObject);
	}
}
