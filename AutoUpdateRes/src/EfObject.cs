using UnityEngine;

/// <summary>
/// A spawned effect that lasts fDuration seconds; UIEffectObjSpawn ticks it and hides it when it
/// has ended.
/// </summary>
public class EfObject : MonoBehaviour
{
    public float fDuration = 1f;

    float fPassed = 0f;

    public void EffectStart()
    {
        fPassed = 0f;
    }

    public void EffectUpdate(float fDeltaTime)
    {
        fPassed += fDeltaTime;
    }

    public bool IsEnded()
    {
        return fPassed >= fDuration;
    }
}
