/*
 * keeps one prototype per ElementType and builds new logic elements by asking that prototype for a
 * sample. Create(CandyInfo) then sets the colour on the result. An unknown type is logged as an
 * error and gives null.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// makes logic elements by type from registered prototypes
/// </summary>
public class ElementFactory
{
    public readonly Transform Holder;
    private readonly Dictionary<ElementType, LogicElement> _prototypes = new Dictionary<ElementType, LogicElement>();

    public ElementFactory(Transform candiesHolder)
    {
        Holder = candiesHolder;
    }

    public void RegisterElement(LogicElement prototype)
    {
        // registering a second prototype for the same type replaces the first.
        _prototypes[prototype.ElementType] = prototype;
    }

    public LogicElement Create(ElementType type)
    {
        LogicElement prototype;
        if (!_prototypes.TryGetValue(type, out prototype))
        {
            Debug.LogError("no element of type " + type);
            return null;
        }
        return prototype.GetSample();
    }

    public LogicElement Create(CandyInfo info)
    {
        LogicElement element = Create(info.Type);
        if (element != null)
        {
            element.Info.Color = info.Color;
        }
        return element;
    }
}
