/*
 * Floats a drop up toward a point two units above its spawn position and destroys it 0.3 seconds
 * after Start.
 */
using UnityEngine;

public class ItemDrop : MonoBehaviour {

    public float moveSpeed;
    GameObject gameController;
    public float value;
    public float speed;
    Vector3 targetPoin;

    // Use this for initialization
    void Start () {
        gameController = GameObject.FindGameObjectWithTag("GameController");
        Destroy(gameObject,0.3f);
        targetPoin = new Vector3(transform.position.x,transform.position.y+2, transform.position.z);
    }
	
	// Update is called once per frame
	void Update () {
        // MoveTowards moves at most speed times deltaTime per frame, so a speed below about 6.7 (2
        // units over 0.3 seconds) destroys the drop before it arrives.
        transform.position = Vector3.MoveTowards(transform.position, targetPoin, Time.deltaTime * speed);
    }
}
