using UnityEngine;

// Scene slot of SocialFeaturesHelper for a test social set-up; the code reads nothing from it.
public class TestSocial : MonoBehaviour
{
}
