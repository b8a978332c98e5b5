using UnityEngine;

public class GarbageCollision : MonoBehaviour {

	void OnCollisionEnter(Collision coll){
		if(coll.gameObject.name == "arr(Clone)"){
			// Dropping the rigidbody before parenting makes the arrow stop and move with this
			// object.
			Destroy(coll.gameObject.rigidbody);
			coll.gameObject.transform.parent = gameObject.transform;
			
		}
	}
}
