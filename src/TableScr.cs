/*
 * Runs an 8-line, 16-step sequencer with ten stored patterns. Start reads every cell from
 * PlayerPrefs, writes a default beat if pattern 0 is empty, and shows pattern 0. While playing,
 * FixedUpdate advances one step whenever a BPM-driven countdown runs out and has every line play
 * that step. Cell edits are written to PlayerPrefs at once, and switching patterns saves the grid
 * before loading the next one.
 */
using UnityEngine;

public class TableScr : MonoBehaviour
{
	bool isPlay;

	int V_pose = -1;
	int V_line_n, V_pat;
	float V_timer = 120;

	int[,,] V_save = new int[16, 8, 10];
	GameObject[] Obj_line = new GameObject[8];
	GameObject Obj_play_light;

	float V_timer_bpm = 120;

	// Use this for initialization
	void Start()
	{
		Obj_play_light = GameObject.Find("LighterAnchor");

		Obj_line[0] = transform.FindChild("Line1").gameObject;
		Obj_line[1] = transform.FindChild("Line2").gameObject;
		Obj_line[2] = transform.FindChild("Line3").gameObject;
		Obj_line[3] = transform.FindChild("Line4").gameObject;
		Obj_line[4] = transform.FindChild("Line5").gameObject;
		Obj_line[5] = transform.FindChild("Line6").gameObject;
		Obj_line[6] = transform.FindChild("Line7").gameObject;
		Obj_line[7] = transform.FindChild("Line8").gameObject;

		int V_n = 0;
		for (var j = 0; j < 8; j++)
		{
			for (var i = 0; i < 16; i++)
			{
				for (var k = 0; k < 10; k++)
				{
					string key = (i * 100 + j * 10 + k).ToString() + "save";
					V_save[i, j, k] = PlayerPrefs.GetInt(key);
					if (k == 0)
					{
						// Only pattern 0 (k == 0) is summed, so the default beat is written
						// whenever pattern 0 is empty, even if other patterns hold data.
						V_n = V_n + V_save[i, j, k];
					}
				}
			}
		}

		if (V_n == 0)
		{
			V_save[0, 1, 0] = 1;
			V_save[2, 1, 0] = 2;
			V_save[4, 1, 0] = 1;
			V_save[6, 1, 0] = 2;
			V_save[8, 1, 0] = 1;
			V_save[10, 1, 0] = 2;
			V_save[12, 1, 0] = 1;
			V_save[14, 1, 0] = 2;

			V_save[1, 2, 0] = 1;
			V_save[5, 2, 0] = 1;
			V_save[9, 2, 0] = 1;
			V_save[13, 2, 0] = 1;

			V_save[2, 3, 0] = 1;
			V_save[10, 3, 0] = 1;
			V_save[12, 3, 0] = 1;

			V_save[4, 4, 0] = 1;
			V_save[4, 4, 0] = 2;
		}

		PatternLoad(V_pat);
		// Saving reads the states back from the cells, so PlayerPrefs gets what the cells hold
		// after SetStat's range rule, not the raw defaults.
		PatternSave(V_pat);
	}

	// Update is called once per frame
	void FixedUpdate()
	{
		if (isPlay == true)
		{
			// At 120 BPM the countdown falls by 4 from 60, so a step lasts 15 ticks; 40 BPM gives
			// 45 ticks and 180 BPM gives 10.
			V_timer -= V_timer_bpm / 30;
			if (V_timer <= 0)
			{
				V_timer = 60;
				V_pose = V_pose + 1;
                GameObject.Find("LighterAnchor").GetComponent<UISprite>().depth = 12;
				if (V_pose >= 16)
				{
					V_pose = 0;
				}

				for (var i = 0; i < 8; i++)
				{
					Obj_line[i].GetComponent<Linescr>().SndPlay(V_pose);
				}

				Obj_play_light.transform.localPosition = new Vector3(GameObject.Find("Number" + (V_pose + 1)).transform.localPosition.x, Obj_play_light.transform.localPosition.y, Obj_play_light.transform.localPosition.z);


			}
		}
		else
		{
            Obj_play_light.transform.localPosition = new Vector3(-500, Obj_play_light.transform.localPosition.y, Obj_play_light.transform.localPosition.z);
			// Resetting to -1 makes the next start begin at step 0.
			V_pose = -1;
            GameObject.Find("LighterAnchor").GetComponent<UISprite>().depth = -30;
		}
		for (var i = 0; i < 8; i++)
		{
			// V_line_n is 1-based and starts at 0, which matches no line; the highlight shows only
			// on the selected line, and only while stopped.
			if (i != V_line_n - 1 || isPlay == true)
				Obj_line[i].transform.FindChild("LineLight").GetComponent<UISprite>().alpha = 0;
			else
				Obj_line[i].transform.FindChild("LineLight").GetComponent<UISprite>().alpha = 0.5f;
		}
	}
	public void SetPlay(bool isP)
	{
		isPlay = isP;
	}
	public void EraseThisLine()
	{
		for (var i = 0; i < 16; i++)
		{
			// Requires a selected line from 1 to 8, because it indexes Obj_line[V_line_n - 1].
			Obj_line[V_line_n - 1].GetComponent<Linescr>().SetButStat(i, 0);
			string key = (i * 100 + (V_line_n - 1) * 10 + V_pat).ToString() + "save";
			PlayerPrefs.SetInt(key, Obj_line[V_line_n - 1].GetComponent<Linescr>().GetButStat(i));
		}

	}
	public void PressKey(int V_n)
	{
		Obj_line[V_line_n - 1].GetComponent<Linescr>().PlusButStat(V_n);
		// The key uses the current pattern, so the edit persists without waiting for PatternSave.
		string key = (V_n * 100 + (V_line_n - 1) * 10 + V_pat).ToString() + "save";
		PlayerPrefs.SetInt(key, Obj_line[V_line_n - 1].GetComponent<Linescr>().GetButStat(V_n));
	}
	
	public void ModLine(int n)
	{
		V_line_n = n;
	}
	public void ModBpm(int n)
	{
		// Clamped to the range 40 to 180, so 175 + 10 gives 180.
		V_timer_bpm += n;
		if (V_timer_bpm > 180)
			V_timer_bpm = 180;
		else if (V_timer_bpm < 40)
			V_timer_bpm = 40;
		GameObject.Find("LabelBPM").GetComponent<UILabel>().text = "BPM: " + V_timer_bpm;
	}
	public void ModPat(int n)
	{
		// Saving before V_pat changes stores the cells under the pattern being left.
		PatternSave(V_pat);
		V_pat = V_pat + n;
		// Wraps over ten patterns: 9 + 1 gives 0, and 0 - 1 gives 9.
		if (V_pat >= 10)
			V_pat = V_pat - 10;
		else if (V_pat < 0)
			V_pat = V_pat + 10;
		PatternLoad(V_pat);
		GameObject.Find("LabelPAT").GetComponent<UILabel>().text = "" + V_pat;
	}
	public string GetLineStr()
	{
		return (V_line_n + 1).ToString();
	}
	
	public string GetBpmStr()
	{
		return (V_timer_bpm).ToString();
	}
	public string GetPatStr()
	{
		return (V_pat + 1).ToString();
	}

	void PatternSave(int V_p)
	{
		for (var j = 0; j < 8; j++)
		{
			for (var i = 0; i < 16; i++)
			{
				V_save[i, j, V_p] = Obj_line[j].GetComponent<Linescr>().GetButStat(i);
				string key = (i * 100 + j * 10 + V_p).ToString() + "save";
				PlayerPrefs.SetInt(key, V_save[i, j, V_p]);
			}
		}
	}
	void PatternLoad(int V_p)
	{
		for (var j = 0; j < 8; j++)
		{
			for (var i = 0; i < 16; i++)
			{
				Obj_line[j].GetComponent<Linescr>().SetButStat(i, V_save[i, j, V_p]);
			}
		}
	}
}
