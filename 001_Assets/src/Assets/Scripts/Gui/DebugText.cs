/*
 * Shows debug messages for Timeout seconds. ShowText bumps a shared counter and, through the
 * instance saved in Awake, starts a coroutine that spawns the DebugText prefab, moves it lower for
 * each pending message, then destroys it and lowers the counter.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class DebugText : MonoBehaviour {
	const int Timeout = 10;
	const int StepY = 30;

	static DebugText _instance;
	static int _count;
	public static string SelectedGOname;

	void Awake()
	{
		_instance = this;
		SelectedGOname = "LoadingFormUI";
	}

	public static void ShowText(string text, string goname = "")
	{
		_count++;
		_instance.ShowTextCoroutine(text);
	}

	void ShowTextCoroutine(string text)
	{
		StartCoroutine(ShowNdestroy(text));
	}

	static IEnumerator ShowNdestroy(string text)
	{
		var obj = (GameObject)Instantiate(Resources.Load("DebugText", typeof(GameObject)));

		if(obj)
		{
			var go = obj.GetComponentInChildren<Text>().gameObject;
			var trans = go.GetComponent<RectTransform>();
			// The counter already includes this message, so the first one sits StepY (30) units
			// down and a third concurrent one sits 90.
			trans.position = new Vector3(trans.position.x, trans.position.y - _count * StepY, 0);

			obj.GetComponentInChildren<Text>().text = text;
			yield return new WaitForSeconds(Timeout);
			DestroyObject(obj);
		}
		yield return null;
		_count--;
	}
}
