using UnityEngine;

// Scene slot of SocialFeaturesHelper for a test user id; the code reads nothing from it.
public class TestUserID : MonoBehaviour
{
}
