/*
 * Registers six products with a channel code, a price of zero and an empty name through
 * AppStoreHelper's addItemInfo. Purchasing, verification and the rest come from the base class.
 */
using LitJson;

public class FenveviaAppStoreHelper : AppStoreHelper
{
    /// <summary>
    /// Same channel codes as PritadexStoreHelper, but with zero prices and empty names.
    /// </summary>
    public override void Init()
    {
        MyDebug.Log("FenveviaAppStoreHelper.Init");

        // 000 is the integer zero, so every entry here has price 0.
        this.addItemInfo(Store.EProduct.P100007, "fenvevia.JHI120", 000, string.Empty);
        this.addItemInfo(Store.EProduct.P100008, "fenvevia.JHI300", 000, string.Empty);
        this.addItemInfo(Store.EProduct.P100009, "fenvevia.JHI630", 000, string.Empty);
        this.addItemInfo(Store.EProduct.P100010, "fenvevia.JHI1240", 000, string.Empty);
        this.addItemInfo(Store.EProduct.P100011, "fenvevia.JHI3280", 000, string.Empty);
        this.addItemInfo(Store.EProduct.P100012, "fenvevia.JHI6580", 000, string.Empty);
    }
}
