using UnityEngine;

/// <summary>
/// The helicopter's stick: it follows the pointer and stays where it is let go. scene3 steers
/// from where it stands and snaps it back itself.
/// </summary>
public class s3_Drag1 : DragHandler
{
}
