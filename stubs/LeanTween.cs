// Small replacement for the LeanTween library, which no registry serves: scale tweens only,
// each moved on by the engine stand-in's frames.
using System;
using UnityEngine;

public static class LeanTween
{
    public static LTDescr scale(GameObject gameObject, Vector2 to, float time)
    {
        return new LTDescr(gameObject, to, time);
    }
}

public class LTDescr(GameObject target, Vector2 to, float time) : MonoBehaviour
{
    private readonly Vector2 from = target.localScale;
    private float elapsed;
    private Action onComplete;

    public LTDescr setOnComplete(Action onComplete)
    {
        this.onComplete = onComplete;
        return this;
    }

    private void Update()
    {
        if (elapsed >= time)
        {
            return;
        }
        elapsed += Time.deltaTime;
        float part = elapsed / time;
        target.localScale = elapsed >= time ? to : new Vector2(from.x + (to.x - from.x) * part, from.y + (to.y - from.y) * part);
        if (elapsed >= time)
        {
            onComplete?.Invoke();
        }
    }
}
