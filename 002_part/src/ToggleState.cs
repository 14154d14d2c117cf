/// <summary>
/// On/off setting kept in the user settings; the numbers are the states of the toggle
/// StateButton ("_1" off, "_2" on), so a stored value can be shown without conversion.
/// </summary>
public enum ToggleState
{
    Close = 1,
    Open = 2,
}
