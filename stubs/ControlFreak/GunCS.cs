// Stand-in for the ControlFreak plug-in's demo gun (not the plug-in's code): BulletCS only holds
// one, so it is an empty behaviour.
using UnityEngine;

public class GunCS : MonoBehaviour
{
}
