using UnityEngine;

/// <summary>
/// Coin animation that starts at transStart, then flies as GoldAddAni1 does.
/// </summary>
public class GoldAddAni2 : GoldAddAni1
{
    public Transform transStart;

    protected override void Start()
    {
        transform.position = transStart.position;
        base.Start();
    }
}
