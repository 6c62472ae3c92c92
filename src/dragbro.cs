using UnityEngine;

/// <summary>
/// The bro piece of the shadow match: target tagged "bro", placed on "point3", sound tagged "bros".
/// </summary>
public class dragbro : dragmember
{
    public GameObject brother;
    public GameObject brotherbox;

    protected override string member => "bro";
    protected override int settext => 3;
    protected override GameObject placed => brother;
    protected override GameObject box => brotherbox;
}
