using UnityEngine;

public class PlayerRelative : MonoBehaviour {

	public GameObject player;
	public GameObject PlayerRot;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.position = player.transform.position;
		// Copies only the yaw from PlayerRot; this object's own pitch and roll are kept.
		transform.eulerAngles = new Vector3(transform.eulerAngles.x, PlayerRot.transform.eulerAngles.y , transform.eulerAngles.z);
	}
}
