// Stand-in for the test object of the publisher's ad SDK: present only when Instance is set.
using UnityEngine;

public class VoodooTest : MonoBehaviour {
    public static VoodooTest Instance;
}
