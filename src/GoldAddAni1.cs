using System;
using UnityEngine;

/// <summary>
/// Coin animation: flies from where it is to transTarget, then calls action and removes itself.
/// </summary>
public class GoldAddAni1 : MonoBehaviour
{
    public Transform transTarget;
    public Action action;
    public float duration = 1f;

    private Vector3 posStart;
    private float elapsed;

    protected virtual void Start()
    {
        posStart = transform.position;
    }

    void Update()
    {
        elapsed += Time.deltaTime;
        transform.position = Vector3.Lerp(posStart, transTarget.position, elapsed / duration);
        if (elapsed >= duration)
        {
            if (action != null)
            {
                action();
            }
            Destroy(gameObject);
        }
    }
}
