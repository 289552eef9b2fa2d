using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The inventory bar, on the object named "Inventory". Picked-up entities sit in it side by side; a used
/// one leaves it at the end of the frame, so getEntity keeps its length while its entries are removed.
/// </summary>
public class Inventory : MonoBehaviour {

	public Entity activeEntity;
	public float slotWidth = 1f;
	List<Entity> entities = new List<Entity> ();

	public Entity[] getEntity {
		get { return entities.ToArray (); }
	}

	public void add (Entity entity) {
		entities.Add (entity);
		entity.transform.parent = gameObject.transform;
		layout ();
	}

	public void removeActiveEntity () {
		if (activeEntity != null) {
			activeEntity.remove ();
			activeEntity = null;
		}
	}

	void layout () {
		for (int i = 0; i < entities.Count; i++) {
			entities[i].transform.localPosition = new Vector3 (i * slotWidth, 0, -1);
		}
	}

	void LateUpdate () {
		if (entities.RemoveAll (e => e == null) > 0) {
			layout ();
		}
	}
}
