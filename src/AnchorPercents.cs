/*
 * Holds four anchor values typed as percentages; Start divides each by 100, so 50 becomes 0.5.
 */
using UnityEngine;

public class AnchorPercents : MonoBehaviour {
	public GameObject Obj;
	public float V_x0;
	public float V_x1;
	public float V_y0;
	public float V_y1;
	public bool isSprite=true;
	public bool isSelfSprite=true;

	// Use this for initialization
	void Start () {
		V_x0 = V_x0/100;
		V_x1 = V_x1/100;
		V_y0 = V_y0/100;
		V_y1 = V_y1/100;
	}
}
