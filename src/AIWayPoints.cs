/*
 * Keeps an ordered list of waypoint transforms, which can be reversed once at Start. In the editor
 * it draws them as cyan spheres joined by red lines, plus a closing line from the last point back
 * to the first.
 */
using UnityEngine;
using System.Collections.Generic;

public class AIWayPoints : MonoBehaviour {

	public bool check;

	public List<Transform> waypoints = new List<Transform> ();

	// Use this for initialization
	void Start () {

		if (check) {

			// Reverses the list in place, so anything reading waypoints after Start gets the order
			// backwards when check is set.
			waypoints.Reverse ();

		}
	}

	void OnDrawGizmos ()
	{

		for (int a = 0; a < waypoints.Count; a++) {

			Gizmos.color = new Color (0.0f, 1.0f, 1.0f, 0.3f);
			if (waypoints [a]) {
				Gizmos.DrawSphere (waypoints [a].transform.position, 0.25f);
			}

			if (a < (waypoints.Count - 1)) {

				if (waypoints [a] && waypoints [(a + 1)] && waypoints.Count > 0) {

					Gizmos.color = Color.red;
					if (a < (waypoints.Count - 1)) {

						Gizmos.DrawLine (waypoints [a].position, waypoints [(a + 1)].position);

					}

					// The closing line needs at least three points. It is redrawn on every pass
					// where a < Count-2, so four points draw it twice.
					if (a < (waypoints.Count - 2) && waypoints [(waypoints.Count - 1)] && waypoints [0]) {

						Gizmos.DrawLine (waypoints [(waypoints.Count - 1)].position, waypoints [0].position);

					}
				}
			}

		}
	}
}
