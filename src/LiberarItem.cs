/*
 * A single static integer, zero until set, shared program-wide.
 */
using UnityEngine;

public class LiberarItem : MonoBehaviour {

	public static int NivelPub;
}
