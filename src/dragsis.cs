using UnityEngine;

/// <summary>
/// The sis piece of the shadow match: target tagged "sis", placed on "point2", sound tagged "siss".
/// </summary>
public class dragsis : dragmember
{
    public GameObject sister;
    public GameObject sisterbox;

    protected override string member => "sis";
    protected override int settext => 2;
    protected override GameObject placed => sister;
    protected override GameObject box => sisterbox;
}
