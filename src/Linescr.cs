/*
 * Drives one sequencer row. It finds its sixteen step cells by child name and clones a sound
 * template three times under itself. TableScr calls SndPlay with each step index, and a non-zero
 * cell state chooses the clip. Players are used in turn, so a new hit does not reuse the one just
 * started. The remaining methods read, set or advance a cell's state for editing and saving.
 */
using UnityEngine;

public class Linescr : MonoBehaviour
{
	private const int V_num = 3;

	public GameObject[] Obj_clone = new GameObject[V_num];
	public GameObject Obj_snd_to_clone;

	public AudioClip[] V_clip = new AudioClip[V_num];

	int V_this;
	GameObject[] V_butt = new GameObject[16];

	// Use this for initialization
	void Start()
	{
		V_butt[0] = transform.FindChild("Butt1").gameObject;
		V_butt[1] = transform.FindChild("Butt2").gameObject;
		V_butt[2] = transform.FindChild("Butt3").gameObject;
		V_butt[3] = transform.FindChild("Butt4").gameObject;
		V_butt[4] = transform.FindChild("Butt5").gameObject;
		V_butt[5] = transform.FindChild("Butt6").gameObject;
		V_butt[6] = transform.FindChild("Butt7").gameObject;
		V_butt[7] = transform.FindChild("Butt8").gameObject;
		V_butt[8] = transform.FindChild("Butt9").gameObject;
		V_butt[9] = transform.FindChild("Butt10").gameObject;
		V_butt[10] = transform.FindChild("Butt11").gameObject;
		V_butt[11] = transform.FindChild("Butt12").gameObject;
		V_butt[12] = transform.FindChild("Butt13").gameObject;
		V_butt[13] = transform.FindChild("Butt14").gameObject;
		V_butt[14] = transform.FindChild("Butt15").gameObject;
		V_butt[15] = transform.FindChild("Butt16").gameObject;

		for (var V = 0; V < V_num; V++)
		{
			Obj_clone[V] = Instantiate(Obj_snd_to_clone, Vector3.zero, Quaternion.identity) as GameObject;
			Obj_clone[V].transform.parent = gameObject.transform;
		}
	}

	// Update is called once per frame
	void Update()
	{

	}
	public void SndPlay(int V_n)
	{
		if (V_butt[V_n].GetComponent<ButtScr>().GetStat() != 0)
		{
			// Cell state 1 selects V_clip[0] and state 2 selects V_clip[1]; state 0 was filtered
			// out above.
			Obj_clone[V_this].GetComponent<SounderScr>().ScrPlay(V_clip[(V_butt[V_n].GetComponent<ButtScr>().GetStat()) - 1]);

			// Rotates through the clones 0, 1, 2 and back to 0; the index moves only when a sound
			// actually plays.
			V_this++;
			if (V_this >= V_num) { V_this = 0; }
		}
	}

	public void PlusButStat(int V_n)
	{
		V_butt[V_n].GetComponent<ButtScr>().SetStat(V_butt[V_n].GetComponent<ButtScr>().GetStat() + 1);
	}

	public int GetButStat(int V_n)
	{
		return V_butt[V_n].GetComponent<ButtScr>().GetStat();
	}

	public void SetButStat(int V_n, int stat)
	{
		V_butt[V_n].GetComponent<ButtScr>().SetStat(stat);
	}
}
