/*
 * Stacks the Button children vertically, size apart and centred on zero, ordered by buttonTag.
 */
using System.Linq;
using UnityEngine;

public class ButtonHolder : MonoBehaviour
{
    [SerializeField]
    private float size;

    public void RelocateButtons()
    {
        var btns = gameObject.GetComponentsInChildren<System.Button>();
        if (size == 0f || btns == null || btns.Length == 0)
            return;

        btns = btns.OrderBy(x => x.buttonTag).ToArray();
        var overallHeigth = size * btns.Length;
        // With size 100 and three buttons, the total is 300 and startY is 100, so the buttons get
        // y values of 100, 0 and -100; x and z are kept.
        var startY = (overallHeigth - size) / 2;
        for (var i = 0; i < btns.Length; i++)
        {
            btns[i].gameObject.transform.localPosition = new Vector3(btns[i].gameObject.transform.localPosition.x,
                (startY - i * size), btns[i].gameObject.transform.localPosition.z);
        }
    }
}
