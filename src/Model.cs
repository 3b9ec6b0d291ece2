/*
 * An empty behaviour that only marks the Model object.
 */
using UnityEngine;

public class Model : MonoBehaviour {
}
