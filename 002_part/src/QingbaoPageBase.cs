/// <summary>
/// Base of the news pages (情报: daily tasks, novice award, sharing, festival). Each says which
/// one it is through PageType; while one is shown the news banner of the main menu is shown too.
/// </summary>
public abstract class QingbaoPageBase : PageBase
{
    public enum EPageType
    {
        Richang,
        NoviceAward,
        FacebookShare,
        Chunjie,
    }

    protected abstract EPageType PageType { get; }

    public override void OnPageEnable()
    {
        base.OnPageEnable();

        if (MainMenuMeths.Inst.QingBaoBanner != null)
        {
            MainMenuMeths.Inst.QingBaoBanner.SetActive(true);
        }
    }
}
