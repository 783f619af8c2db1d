using UnityEngine;

/// <summary>
/// The player's ray, cast the way the player faces.
/// </summary>
public class DetectorCollision : MonoBehaviour
{
    public Vector2 rayOrigion;
    public float rayLength;

    public RaycastHit2D[] DetectedCollision()
    {
        return Physics2D.RaycastAll(rayOrigion, transform.rotation * Vector3.right, rayLength);
    }
}
