/*
 * Carries a single public integer, CityID, as a mutable field with no behavior.
 */
using System.Xml.Serialization;
public class AreaEventResult
{

    public int CityID;
}
