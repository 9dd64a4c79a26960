/*
 * Moves this object along x when it enters a trigger named 1Obstaculo through 8Obstaculo. The
 * offset depends on the name, and y and z never change.
 */
using UnityEngine;

public class PuzzlePlayer_script : MonoBehaviour {
	
	void Start () {
	
	}
	
	void Update () {
	
		
	}

	
	void OnTriggerEnter(Collider other) {
		
		if (other.name == "1Obstaculo")
				{
			
					// Every offset is a whole multiple of 5.72476: 11.44952 is two steps and
					// 17.17428 is three. For example, starting from x 0, hitting 1Obstaculo moves
					// the object to 5.72476.
					transform.position= new Vector3(transform.position.x+5.72476f,transform.position.y,transform.position.z);
				}
		if (other.name == "2Obstaculo")
				{
			
					transform.position= new Vector3(transform.position.x-11.44952f,transform.position.y,transform.position.z);
				}
		if (other.name == "3Obstaculo")
				{
			
					transform.position= new Vector3(transform.position.x-5.72476f,transform.position.y,transform.position.z);
				}
		if (other.name == "4Obstaculo")
				{
			
					// 4Obstaculo writes back the same position, so the object stays where it is.
					transform.position= new Vector3(transform.position.x,transform.position.y,transform.position.z);
				}
		if (other.name == "5Obstaculo")
				{
			
					transform.position= new Vector3(transform.position.x+17.17428f,transform.position.y,transform.position.z);
				}
		if (other.name == "6Obstaculo")
				{
			
					transform.position= new Vector3(transform.position.x+11.44952f,transform.position.y,transform.position.z);
				}
		if (other.name == "7Obstaculo")
				{
			
					transform.position= new Vector3(transform.position.x-5.72476f,transform.position.y,transform.position.z);
				}
		if (other.name == "8Obstaculo")
				{
			
					transform.position= new Vector3(transform.position.x+11.44952f,transform.position.y,transform.position.z);
				}
	}
	
}
