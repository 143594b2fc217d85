/*
 * Each frame this casts a ray from the main camera through the ControlFreak2 pointer position and
 * moves a marker object to the hit point. While the primary button is held, it spawns the selected
 * prefab and an explosion at that point, limited by a cooldown.
 */
using UnityEngine;
using ControlFreak2;
[System.Serializable]
public class Raycast : MonoBehaviour {
	public GameObject moveThis;
	public RaycastHit hit;
	public GameObject[] createThis;
	public GameObject explosion;
	public float cooldown;
	public float changeCooldown;
	/// <summary>
	/// Index into createThis, so it must stay within that array's bounds.
	/// </summary>
	public int selected = 0;

	// Use this for initialization
	public virtual void Start () {
	}
	
	// Update is called once per frame
	public virtual void Update () {
		if( cooldown > 0 ) { cooldown = cooldown-Time.deltaTime; }
		if( changeCooldown > 0 ) { changeCooldown = changeCooldown-Time.deltaTime; }


		Ray ray = Camera.main.ScreenPointToRay(CF2Input.mousePosition);
		if ( Physics.Raycast(ray, out hit)){
			moveThis.transform.position = hit.point;
			if (CF2Input.GetMouseButton(0)){
				if( cooldown > 0 ){ return;}
				Object.Instantiate(createThis[selected], moveThis.transform.position, moveThis.transform.rotation);
				Object.Instantiate(explosion, moveThis.transform.position, moveThis.transform.rotation);
				// Holding the button down spawns at most about ten pairs per second.
				cooldown = 0.1f;
			}
		}
	}
}
