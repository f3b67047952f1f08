/*
 * Gives Som a MonoBehaviour host on which to run request coroutines.
 */
using System.Collections;
using UnityEngine;

namespace SocialMessaging
{
    public class SomTasks : MonoBehaviour
    {
        public void StartTask(IEnumerator task)
        {
            StartCoroutine(task);
        }
    }
}
