// Stand-in for the Google Cardboard SDK's Cardboard component, which can't be had here: only the
// switch between head-set (stereo) view and plain view, on at first; nothing is rendered.
using UnityEngine;

public class Cardboard : MonoBehaviour
{
    public bool VRModeEnabled = true;
}
