/*
 * Serializable inclusive float interval; if min exceeds max, Contains is false for every value.
 */
using UnityEngine;

[System.Serializable]
public struct Range
{
    public float min;
    public float max;

    public bool Contains(float value)
    {
        return (value >= min) && (value <= max);
    }
}
