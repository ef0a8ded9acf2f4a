// Replaces the iTween animation asset: only MoveTo and RotateTo, which move or turn an object to the
// target over that many seconds, frame by frame.
using UnityEngine;

public class iTween : MonoBehaviour
{
    Vector3 startPosition;
    Vector3 endPosition;
    Quaternion startRotation;
    Quaternion endRotation;
    bool moves;
    bool turns;
    float duration;
    float elapsed;

    public static void MoveTo(GameObject target, Vector3 position, float time)
    {
        var tween = target.AddComponent<iTween>();
        tween.moves = true;
        tween.startPosition = target.transform.position;
        tween.endPosition = position;
        tween.duration = time;
    }

    public static void RotateTo(GameObject target, Vector3 rotation, float time)
    {
        var tween = target.AddComponent<iTween>();
        tween.turns = true;
        tween.startRotation = target.transform.rotation;
        tween.endRotation = Quaternion.Euler(rotation);
        tween.duration = time;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        float t = duration > 0 ? elapsed / duration : 1;
        if (moves)
            transform.position = Vector3.Lerp(startPosition, endPosition, t);
        if (turns)
            transform.rotation = Quaternion.Slerp(startRotation, endRotation, t);
        if (t >= 1)
            enabled = false;
    }
}
