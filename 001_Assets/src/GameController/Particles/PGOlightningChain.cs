/*
 * Spawns one pooled lightning segment stretched and rotated to span two world points. Place
 * centres the object between the points and passes the material and color to the inherited Place.
 * The Create override applies the material and picks a color-specific sprite, and Place then
 * scales and rotates the object to fit.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PGOlightningChain : PGO
{
    public static PGOlightningChain Instance { get; protected set; }

    void Awake() { if (Instance == null) Instance = this; }

    protected override GameObject Create(Vector3 pos, PoolElementType eType, float destroyTimout = -1, Transform parentTransform = null,
        Dictionary<string, object> extraArgs = null)
    {
        // The eType argument is ignored and the LightningChain pool type is always used.
        var go = base.Create(pos, PoolElementType.LightningChain, destroyTimout, parentTransform, extraArgs);

        if (go == null)
        {
            return null;
        }

        var image = go.GetComponentInChildren<Image>();
        var mat = (extraArgs != null && extraArgs.ContainsKey("material")) ? extraArgs["material"] as Material : null;
        // extraArgs may hold null values for both keys, so each value is checked after the cast.
        var color = (extraArgs != null && extraArgs.ContainsKey("color")) ? extraArgs["color"] as CandyColor? : null;

        if (image != null)
        {
            if (mat != null)
            {
                image.material = mat;
            }
            
            if (color != null)
            {
                // With no entry for this color, the prefab's own sprite is kept.
                var chainSprite = GameController.I.LightningChainSprites.Find(e => e.color == color && color != null);
                if (chainSprite != null)
                {
                    image.sprite = chainSprite.sprite;
                }
            }
        }

        return go;
    }
    
    // EXTERNAL USAGE
    public static void PlaceIt(Vector3 pos1, Vector3 pos2, float time, Material mat = null, CandyColor? color = null)
    {
        Instance.Place(pos1, pos2, time, mat, color);
    }

    // ADVANCED USAGE
    public void Place(Vector3 pos1, Vector3 pos2, float time, Material mat = null, CandyColor? color = null)
    {
        PGOposition2V3 action = (p1, p2, t, f, p, e) => (p1 + p2) * 0.5f;
        var extraArgs = new Dictionary<string, object> { { "material", mat }, { "color", color } };

        var go = Place(action, pos1, pos2, PoolElementType.LightningChain, time, extraArgs: extraArgs);

        if (go == null)
        {
            return;
        }
        
        var height = go.GetComponentInChildren<Image>().GetComponent<RectTransform>().sizeDelta.y;
        var deltaHeight = (pos2 - pos1).magnitude;
        // Y scale is the span divided by the image height, e.g. height 20 and a 60-unit span give
        // 3. Rotating up onto the span direction lays the stretched image along it.
        go.transform.localScale = new Vector3(go.transform.localScale.x, deltaHeight/height, 1f);
        go.transform.rotation = Quaternion.FromToRotation(Vector3.up, pos2 - pos1);
    }
}
