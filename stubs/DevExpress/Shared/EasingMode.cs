// Stand-in for the UI library: the easing of an animation (held by a transition).
namespace DevExpress.Data.Utils
{
    public enum EasingMode { EaseIn, EaseOut, EaseInOut }
}
