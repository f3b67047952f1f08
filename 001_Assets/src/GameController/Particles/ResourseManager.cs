/*
 * Caches sprites loaded by name from the Resources folder's Sprites path.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// sprites by name from Resources/Sprites, loaded once
/// </summary>
public static class ResourseManager
{
    private static readonly Dictionary<string, Sprite> _sprites = new Dictionary<string, Sprite>();

    public static Sprite GetSprite(string name)
    {
        // Null or empty names give null without touching the cache.
        if (string.IsNullOrEmpty(name))
        {
            return null;
        }
        Sprite sprite;
        // A cached null, whether missing or destroyed, triggers another load on each call.
        if (!_sprites.TryGetValue(name, out sprite) || sprite == null)
        {
            sprite = Resources.Load<Sprite>("Sprites/" + name);
            _sprites[name] = sprite;
        }
        return sprite;
    }
}
