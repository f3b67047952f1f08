using System;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Abstract class for any effects which are working with alpha
/// </summary>
public abstract class AlphaEffect : Effect
{
    private SpriteRenderer[] _sprites;
    private TextMesh[] _textMeshes;
    private Text[] _text;
    private Image[] _images;

    /// <summary>
    /// Iterator for checking alpha value
    /// </summary>
    protected Color iterator = new Color(0, 0, 0, 0);

    /// <summary>
    /// Default constructor.
    /// </summary>
    /// <param name="info"></param>
    public AlphaEffect(EffectInfo info)
        : base(info)
    {
    }

    /// <summary>
    /// Find childs and independent objects
    /// </summary>
    protected virtual int Init()
    {
        Transform target;

        // if effect doesnt have target, then deal with itself
        if (Info.ApplyTo == null)
        {
            target = transform;
        }
        else
        {
            target = Info.ApplyTo;
        }

        _sprites = target.GetComponentsInChildren<SpriteRenderer>();
        _textMeshes = target.GetComponentsInChildren<TextMesh>();
        _text = target.GetComponentsInChildren<Text>();
        _images = target.GetComponentsInChildren<Image>();

        int count = 0;

        if (_sprites != null)
        {
            count += _sprites.Length;
        }

        if (_textMeshes != null)
        {
            count += _textMeshes.Length;
        }

        if (_text != null)
        {
            count += _text.Length;
        }

        if (_images != null)
        {
            count += _images.Length;
        }

        return count;
    }

    /// <summary>
    /// Set main alpha parameter
    /// </summary>
    /// <param name="value">new value</param>
    public virtual void SetAlpha(float value)
    {
        iterator.a = value;

        foreach (var s in _sprites)
        {
            s.color = new Color(s.color.r, s.color.g, s.color.b, value);
        }

        foreach (var tm in _textMeshes)
        {
            tm.color = new Color(tm.color.r, tm.color.g, tm.color.b, value);
        }

        foreach (var @text in _text)
        {
            @text.color = new Color(@text.color.r, @text.color.g, @text.color.b, value);
        }

        foreach (var image in _images)
        {
            image.color = new Color(image.color.r, image.color.g, image.color.b, value);
        }
    }

    public override void Stop()
    {
        base.Stop();

        _sprites = null;
        _textMeshes = null;
        _text = null;
        _images = null;
    }
}
