/// <summary>
/// VR_ON follows Cardboard's VRModeEnabled, which starts on.
/// </summary>
public class Constants
{
    public static bool VR_ON = true;
}
