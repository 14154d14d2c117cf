/// <summary>
/// Holds one product's id, integer price, name and description.
/// </summary>
public class StoreItemInfo
{
    public string ProductId;
    public int Price;
    public string Name;
    public string Desc;
}
