using UnityEngine;

/// <summary>
/// the shown part of a brick (component of the brick prefab): its sprite, place and collider
/// </summary>
[RequireComponent(typeof(SpriteRenderer), typeof(BoxCollider2D))]
public class DisplayBrick : MonoBehaviour
{
    public void SetSprite(string iconName)
    {
        var spriteRenderer = GetComponent<SpriteRenderer>();
        spriteRenderer.sprite = string.IsNullOrEmpty(iconName) ? null : ResourseManager.GetSprite(iconName);
        spriteRenderer.enabled = spriteRenderer.sprite != null;
        gameObject.name = string.IsNullOrEmpty(iconName) ? "brick" : iconName;
    }

    public void SetPosition(GamePosition position, float z)
    {
        transform.localPosition = position.ToVector3(z);
    }
}
