// Small replacement for the colour picker asset: it keeps the colour that its target reports.
using UnityEngine;

public class ColorPicker : MonoBehaviour
{
    public Color reportedColor;

    public void NotifyColor(Color color) => reportedColor = color;
}
