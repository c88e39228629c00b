// Stand-in for NGUI, the UI plug-in, which can't be had here: only the widgets and members that src/
// calls. A click on a button is the start's to deliver.
using UnityEngine;

public class UISprite : MonoBehaviour
{
    public string spriteName;
    public float fillAmount = 1f;
}

public class UILabel : MonoBehaviour
{
    public string text;
}

public class UISlider : MonoBehaviour
{
    public float value;
}

public class UIButton : MonoBehaviour
{
}

/// <summary>Moves its object's position to a target over a duration, frame by frame.</summary>
public class TweenPosition : MonoBehaviour
{
    Vector3 from;
    Vector3 to;
    float duration;
    float elapsed;

    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPosition tween = go.GetComponent<TweenPosition>() ?? go.AddComponent<TweenPosition>();
        tween.from = go.transform.position;
        tween.to = pos;
        tween.duration = duration;
        tween.elapsed = 0f;
        return tween;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        transform.position = Vector3.Lerp(from, to, elapsed / duration);
    }
}
