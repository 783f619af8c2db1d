using UnityEngine;

/// <summary>
/// The scripts move along local x, so the rotation is what turns the object.
/// </summary>
public class DirectionControl : MonoBehaviour
{
    public string currentDirection = "right";

    public void changeDirection(string direction)
    {
        currentDirection = direction;
        transform.rotation = Quaternion.Euler(new Vector3(0, direction == "right" ? 0 : 180, 0));
    }
}
