/// <summary>
/// States of a StateButton: the number is the texture suffix ("_1", "_2") that SetButtonState
/// loads, so 1 is the state a button starts in.
/// </summary>
public enum StateButtonState
{
    Enable = 1,
    Pressed = 2,
}
