// Stand-in for Unity's UnityEngine.UI: not Unity. A Text holds its string; an Image's canvas
// renderer holds an alpha that CrossFadeAlpha moves to its target as the Engine clock runs.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class CanvasRenderer
    {
        float from, to, duration;
        double startTime;

        public float GetAlpha()
        {
            float done = duration <= 0 ? 1 : (float)(Engine.time - startTime) / duration;
            return from + (to - from) * System.Math.Clamp(done, 0, 1);
        }

        public void SetAlpha(float alpha) => CrossFade(alpha, 0);

        internal void CrossFade(float alpha, float seconds)
        {
            from = GetAlpha();
            to = alpha;
            startTime = Engine.time;
            duration = seconds;
        }
    }

    public class Image : Component
    {
        public readonly CanvasRenderer canvasRenderer = new CanvasRenderer();
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) => canvasRenderer.CrossFade(alpha, duration);
    }
}
