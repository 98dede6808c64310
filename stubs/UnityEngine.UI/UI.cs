// Stand-in for Unity's uGUI components that the game's scripts fill: Text, Image and RawImage.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        float fill = 1;

        /// <summary>Kept between 0 and 1, as Unity does.</summary>
        public float fillAmount { get => fill; set => fill = System.Math.Clamp(value, 0f, 1f); }
    }

    public class RawImage : Behaviour
    {
        public Texture2D texture;
    }
}
