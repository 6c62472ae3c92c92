using UnityEngine;

/// <summary>
/// The mom piece of the shadow match: target tagged "mom", placed on "point4", sound tagged "moms".
/// </summary>
public class dragmom : dragmember
{
    public GameObject mommy;
    public GameObject mommybox;

    protected override string member => "mom";
    protected override int settext => 4;
    protected override GameObject placed => mommy;
    protected override GameObject box => mommybox;
}
